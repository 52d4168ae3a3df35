// Stand-in for the board vendor's USB wrapper (CFP.CFPWrapper): simulated MSA host boards, in-process.
// Each board keeps its port latches, current-sense byte, vendor-IO mode, firmware info and the plugged
// module's 16-bit MDIO register space; every value read is what was written or what that state gives.
// The number of boards comes from the environment variable CFP_HOST_BOARDS (default 1), the current-sense byte
// from CFP_HOST_CURRENT (0-255, default 0).
using System;
using System.Collections.Generic;
using CFP.CFPWrapper.Ennumerations;

namespace CFP.CFPWrapper
{
    public class HostBoard : PortLatches
    {
        public const ushort ModuleState = 0xA016;
        public const ushort ModuleStateACO = 0xB016;
        public const ushort PinStates = 0xA010;
        public const ushort PinStatesACO = 0xB010;

        public static List<HostBoard> Boards = Attach();

        public readonly ushort[] Registers = new ushort[0x10000];
        public byte CurrentSense;
        public byte VendorIOMode;
        public FWInfo Firmware;

        public HostBoard(ushort instance)
        {
            Firmware.DateAndTime = "simulated board " + instance;
            Firmware.FWRev = 1;
            Firmware.FWDeviceID = instance;
            byte.TryParse(Environment.GetEnvironmentVariable("CFP_HOST_CURRENT"), out CurrentSense);
        }

        /// <summary>
        /// The boards plugged in, as many as CFP_HOST_BOARDS says
        /// </summary>
        public static List<HostBoard> Attach()
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("CFP_HOST_BOARDS"), out count))
                count = 1;
            List<HostBoard> boards = new List<HostBoard>();
            for (ushort i = 0; i < count; i++)
                boards.Add(new HostBoard(i));
            return boards;
        }

        public int ReadMDIO(ushort deviceAddress, ushort register)
        {
            if (deviceAddress > 31)
                return -1;
            if (register == ModuleState || register == ModuleStateACO)
            {
                // MSA module state: Reset while MOD_RSTn (port 4 bit 5) is low, Low-Power while MOD_LOPWR (bit 4) is high, else Ready
                if ((Ports[4] & 0x20) == 0)
                    return 0x0001;
                return (Ports[4] & 0x10) != 0 ? 0x0004 : 0x0020;
            }
            // the module's view of its pins: MOD_LOPWR (port 4 bit 4) in bit 4, TX_DIS (port 4 bit 3) in bit 5
            if (register == PinStates || register == PinStatesACO)
                return (Registers[register] & 0xFFCF) | (Ports[4] & 0x10) | ((Ports[4] & 0x08) << 2);
            return Registers[register];
        }

        public bool WriteMDIO(ushort deviceAddress, ushort register, ushort data)
        {
            if (deviceAddress > 31)
                return false;
            Registers[register] = data;
            return true;
        }
    }
}
