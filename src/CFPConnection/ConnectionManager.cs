/*
 * Passes port, MDIO, vendor-IO, firmware and current-sense requests to the host board at a given
 * index of HostBoard.Boards. It serves only indices that Connect has added to its open set.
 * Connect checks the index against the board list as it is at that moment, and Disconnect only
 * removes the index from the set. Every access first calls IsConnected and answers -1 or false
 * when the index is not open. A failed connect, or a failed port or MDIO transfer, is reported to
 * the main window's status list through Checked and Report when a list has been assigned; with no
 * list assigned, the failure is only returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CFP.CFPWrapper;

namespace CFP.CFPConnection
{
    /// <summary>
    /// Connection to the MSA host boards through the USB wrapper; keeps which instances are open
    /// </summary>
    public class ConnectionManager
    {
        /// <summary>
        /// Holds the indices accepted by Connect. Because it is a set, connecting twice keeps one
        /// entry, and disconnecting an index that is not open returns false.
        /// </summary>
        private readonly HashSet<ushort> openInstances = new HashSet<ushort>();
        private object statusList; // the main window's ListBox, kept untyped so that this class loads without WPF

        /// <summary>
        /// The main window's status list, where failed transfers are reported
        /// </summary>
        public System.Windows.Controls.ListBox lb_MainWindow
        {
            get { return (System.Windows.Controls.ListBox)statusList; }
            set { statusList = value; }
        }

        public uint GetDeviceCount()
        {
            return (uint)HostBoard.Boards.Count;
        }

        public bool Connect(ushort instance)
        {
            // The bound is the current board count. With two boards, instances 0 and 1 pass, while
            // instance 2 is reported and refused.
            if (instance >= HostBoard.Boards.Count)
            {
                Report("USB instance " + instance + " not found");
                return false;
            }
            openInstances.Add(instance);
            return true;
        }

        public bool Disconnect(ushort instance)
        {
            return openInstances.Remove(instance);
        }

        public bool IsConnected(ushort instance)
        {
            return openInstances.Contains(instance);
        }

        public bool SetPort(ushort instance, int port, int value)
        {
            if (!IsConnected(instance))
                return false;
            // The board accepts ports 0-8 only. Checked passes the board's answer straight
            // through, so the caller gets false for an out-of-range port and a line is reported.
            return Checked(HostBoard.Boards[instance].SetPort(port, value), "Setting port " + port);
        }

        public int GetPort(ushort instance, int port)
        {
            if (!IsConnected(instance))
                return -1;
            int value = HostBoard.Boards[instance].GetPort(port);
            // -1 is what the board answers for a port outside 0-8. It is reported but still
            // returned, so callers must test for it themselves.
            Checked(value != -1, "Reading port " + port);
            return value;
        }

        public int ReadMDIO(ushort instance, ushort deviceAddress, ushort register)
        {
            if (!IsConnected(instance))
                return -1;
            int value = HostBoard.Boards[instance].ReadMDIO(deviceAddress, register);
            // Here -1 comes from a device address above 31. "X4" prints the register as four hex
            // digits, so 0xA016 is reported as "A016".
            Checked(value != -1, "Reading MDIO register " + register.ToString("X4"));
            return value;
        }

        public bool WriteMDIO(ushort instance, ushort deviceAddress, ushort register, ushort data)
        {
            if (!IsConnected(instance))
                return false;
            return Checked(HostBoard.Boards[instance].WriteMDIO(deviceAddress, register, data), "Writing MDIO register " + register.ToString("X4"));
        }

        public bool SetVendor_IO(ushort instance, byte value)
        {
            if (!IsConnected(instance))
                return false;
            // The mode is stored directly on the board, so there is no transfer that can fail and
            // nothing is reported.
            HostBoard.Boards[instance].VendorIOMode = value;
            return true;
        }

        public bool Ping(ushort instance, ref CFP.CFPWrapper.Ennumerations.FWInfo info)
        {
            if (!IsConnected(instance))
                return false;
            // FWInfo is a struct, so info receives the board's values. When the instance is not
            // connected, the caller's info is left as it was.
            info = HostBoard.Boards[instance].Firmware;
            return true;
        }

        public bool Current_Monitor(ushort instance, ref byte current)
        {
            if (!IsConnected(instance))
                return false;
            // This is the board's raw current-sense byte, 0-255, with no conversion applied.
            current = HostBoard.Boards[instance].CurrentSense;
            return true;
        }

        /// <summary>
        /// Returns its input so that callers can return the transfer result and report a failure in
        /// one expression.
        /// </summary>
        private bool Checked(bool succeeded, string transfer)
        {
            if (!succeeded)
                Report(transfer + " failed");
            return succeeded;
        }

        private void Report(string message)
        {
            // Without an assigned list, messages are dropped. This keeps the class usable where no
            // window exists.
            if (statusList != null)
                ReportOnList(message);
        }

        // touches WPF only when a list was handed over, so that the class runs without it
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReportOnList(string message)
        {
            System.Windows.Controls.ListBox list = lb_MainWindow;
            // BeginInvoke queues the insertion on the list's own dispatcher, so Report may be
            // called from any thread. Inserting at index 0 keeps the newest message at the top.
            list.Dispatcher.BeginInvoke(new Action(() => list.Items.Insert(0, message)));
        }
    }
}
