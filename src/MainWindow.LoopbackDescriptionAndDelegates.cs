/*
 * Fills the description column of the loopback memory-content grid with a fixed label for each
 * row, and provides helpers that move control updates onto the window's UI thread. The helpers
 * come in pairs. One overload receives an object array and writes straight to a WPF control. The
 * other packs its arguments into an array and hands it to Dispatcher.Invoke together with a
 * SetAction… member. ValMeasurement and FlagAsserted put their arguments into the ValParameters
 * and FlagParameters fields, while ThermalControl and ChangeStatus build a new array on every
 * call. Because Dispatcher.Invoke is synchronous, a caller on a worker thread waits until the UI
 * thread has applied the change.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

using System.Windows.Interop;
using System.Windows.Threading;

using WinForms = System.Windows.Forms;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using System.Windows.Forms.Integration;


namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        #region Property



        #endregion

        #region Local Method

        /// <summary>
        /// Writes a text label into column index 4 for rows 0–383 and 640–1151, then sizes the
        /// columns to fit. The grid must already have at least five columns and 1152 rows; a
        /// smaller grid makes the DataGridView indexer throw partway through. A field that spans
        /// several rows gets the same label on each of its rows, so rows 18 and 19 both read
        /// "Minimum Wavelength per Active Fiber". Rows 384–639 are never written and keep whatever
        /// they held before.
        /// </summary>
        public void FillMSADescription_LB()
        {

            // Row indexes here run one per row in a first block of 128 rows (0–127). That block
            // ends with the "CFP NVR 1 Checksum" label at row 127.
            dgv_MemoryContent_LB.DataGridView[4, 0].Value = "Module Identifier";
            dgv_MemoryContent_LB.DataGridView[4, 1].Value = "Extended Identifier";
            dgv_MemoryContent_LB.DataGridView[4, 2].Value = "Connector Type Code";
            dgv_MemoryContent_LB.DataGridView[4, 3].Value = "Ethernet Application Code";
            dgv_MemoryContent_LB.DataGridView[4, 4].Value = "Fiber Channel Application Code";
            dgv_MemoryContent_LB.DataGridView[4, 5].Value = "Copper Link Application Code";
            dgv_MemoryContent_LB.DataGridView[4, 6].Value = "SONET/SDH Application Code";
            dgv_MemoryContent_LB.DataGridView[4, 7].Value = "OTN Application Code";
            dgv_MemoryContent_LB.DataGridView[4, 8].Value = "Additional Capable Rates Supported";
            dgv_MemoryContent_LB.DataGridView[4, 9].Value = "Number of Lanes Supported";
            dgv_MemoryContent_LB.DataGridView[4, 10].Value = "Media Properties";
            dgv_MemoryContent_LB.DataGridView[4, 11].Value = "Maximum Network Lane Bit Rate";
            dgv_MemoryContent_LB.DataGridView[4, 12].Value = "Maximum Host Lane Bit Rate";
            dgv_MemoryContent_LB.DataGridView[4, 13].Value = "Maximum Single Mode Optical Fiber Length";
            dgv_MemoryContent_LB.DataGridView[4, 14].Value = "Maximum Multi-Mode Optical Fiber Length";
            dgv_MemoryContent_LB.DataGridView[4, 15].Value = "Maximum Copper Cable Length";
            dgv_MemoryContent_LB.DataGridView[4, 16].Value = "Transmitter Spectral Characteristics 1";
            dgv_MemoryContent_LB.DataGridView[4, 17].Value = "Transmitter Spectral Characteristics 2";
            dgv_MemoryContent_LB.DataGridView[4, 18].Value = "Minimum Wavelength per Active Fiber";
            dgv_MemoryContent_LB.DataGridView[4, 19].Value = "Minimum Wavelength per Active Fiber";
            dgv_MemoryContent_LB.DataGridView[4, 20].Value = "Maximum Wavelength per Active Fiber";
            dgv_MemoryContent_LB.DataGridView[4, 21].Value = "Maximum Wavelength per Active Fiber";
            dgv_MemoryContent_LB.DataGridView[4, 22].Value = "Maximum per Lane Optical Width";
            dgv_MemoryContent_LB.DataGridView[4, 23].Value = "Maximum per Lane Optical Width";
            dgv_MemoryContent_LB.DataGridView[4, 24].Value = "Device Technology 1";
            dgv_MemoryContent_LB.DataGridView[4, 25].Value = "Device Technology 2";
            dgv_MemoryContent_LB.DataGridView[4, 26].Value = "Signal Code";
            dgv_MemoryContent_LB.DataGridView[4, 27].Value = "Maximum Total Optical Output Power per Connector";
            dgv_MemoryContent_LB.DataGridView[4, 28].Value = "Maximum Optical Input Power per Network Lane";
            dgv_MemoryContent_LB.DataGridView[4, 29].Value = "Maximum Power Consumption";
            dgv_MemoryContent_LB.DataGridView[4, 30].Value = "Maximum Power Consumption in Low Power Mode";
            dgv_MemoryContent_LB.DataGridView[4, 31].Value = "Maximum Operating Case Temp Range";
            dgv_MemoryContent_LB.DataGridView[4, 32].Value = "Minimum Operating Case Temp Range";
            // The loop bound is exclusive, so this covers rows 33 to 48, which is sixteen rows
            // sharing one label.
            for (int i = 33; i < 49; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Vendor Name";
            // Rows 49, 50 and 51 form one three-row field, so all three get the same label.
            dgv_MemoryContent_LB.DataGridView[4, 49].Value="Vendor OUI";
            dgv_MemoryContent_LB.DataGridView[4, 50].Value = "Vendor OUI";
            dgv_MemoryContent_LB.DataGridView[4, 51].Value = "Vendor OUI";
            // Rows 52–67 (sixteen rows) are labelled as part number, and the next loop continues
            // at 68 with no gap.
            for (int i = 52; i < 68; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Vendor Part Number";
            // Rows 68–83, again sixteen rows.
            for (int i = 68; i < 84; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Vendor Serial Number";
            // Eight rows, 84–91.
            for (int i = 84; i < 92; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Date Code";
            // Two rows, 92 and 93, share this label before the ten-row block that starts at 94.
            dgv_MemoryContent_LB.DataGridView[4, 92].Value = "Lot Code";
            dgv_MemoryContent_LB.DataGridView[4, 93].Value = "Lot Code";
            // Rows 94 to 103, which is ten rows.
            for (int i = 94; i < 104; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "CLEI Code";
            // Rows 104–122 are single or paired labels written one by one, with no loop.
            dgv_MemoryContent_LB.DataGridView[4,104].Value="CFP MSA Hardware Specification Revision Number";
            dgv_MemoryContent_LB.DataGridView[4,105].Value="CFP MSA Management Interface Specification Revision Number";
            dgv_MemoryContent_LB.DataGridView[4,106].Value="Module Hardware Version Number";
            dgv_MemoryContent_LB.DataGridView[4,107].Value="Module Hardware Version Number";
            dgv_MemoryContent_LB.DataGridView[4,108].Value="Module Firmware Version Number";
            dgv_MemoryContent_LB.DataGridView[4,109].Value="Module Firmware Version Number";
            dgv_MemoryContent_LB.DataGridView[4,110].Value="Digital Diagnostic Monitoring Type";
            dgv_MemoryContent_LB.DataGridView[4,111].Value="Digital Diagnostic Monitoring Capability 1";
            dgv_MemoryContent_LB.DataGridView[4,112].Value="Digital Diagnostic Monitoring Capability 2";
            dgv_MemoryContent_LB.DataGridView[4,113].Value="Module Enhanced Options";
            dgv_MemoryContent_LB.DataGridView[4,114].Value="Maximum High-Power-up Time";
            dgv_MemoryContent_LB.DataGridView[4,115].Value="Maximum TX-Turn-on Time";
            dgv_MemoryContent_LB.DataGridView[4,116].Value="Host Lane Signal Spec";
            dgv_MemoryContent_LB.DataGridView[4,117].Value="Heat Sink Type";
            dgv_MemoryContent_LB.DataGridView[4,118].Value="Maximum TX-Turn-off Time";
            dgv_MemoryContent_LB.DataGridView[4,119].Value="Maximum High-Power-down Time";
            dgv_MemoryContent_LB.DataGridView[4,120].Value="Module Enhanced Options 2";
            dgv_MemoryContent_LB.DataGridView[4,121].Value="Transmitter Monitor Clock Options";
            dgv_MemoryContent_LB.DataGridView[4,122].Value="Receiver Monitor Clock Options";
            dgv_MemoryContent_LB.DataGridView[4,123].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,124].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,125].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,126].Value="Reserved";
            // Row 127 is the last row of the first 128-row block. The second block (128–255)
            // starts on the next line and ends with its own checksum label at row 255.
            dgv_MemoryContent_LB.DataGridView[4,127].Value="CFP NVR 1 Checksum";
            // From here to row 199, each threshold takes two consecutive rows with the same label.
            // For example, rows 128 and 129 both read "Transceiver Temp High Alarm Threshold".
            dgv_MemoryContent_LB.DataGridView[4,128].Value="Transceiver Temp High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,129].Value="Transceiver Temp High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,130].Value="Transceiver Temp High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,131].Value="Transceiver Temp High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,132].Value="Transceiver Temp Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,133].Value="Transceiver Temp Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,134].Value="Transceiver Temp Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,135].Value="Transceiver Temp Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,136].Value="VCC High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,137].Value="VCC High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,138].Value="VCC High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,139].Value="VCC High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,140].Value="VCC Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,141].Value="VCC Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,142].Value="VCC Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,143].Value="VCC Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,144].Value="SOA Bias Current High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,145].Value="SOA Bias Current High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,146].Value="SOA Bias Current High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,147].Value="SOA Bias Current High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,148].Value="SOA Bias Current Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,149].Value="SOA Bias Current Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,150].Value="SOA Bias Current Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,151].Value="SOA Bias Current Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,152].Value="Auxiliary 1 Monitor High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,153].Value="Auxiliary 1 Monitor High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,154].Value="Auxiliary 1 Monitor High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,155].Value="Auxiliary 1 Monitor High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,156].Value="Auxiliary 1 Monitor Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,157].Value="Auxiliary 1 Monitor Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,158].Value="Auxiliary 1 Monitor Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,159].Value="Auxiliary 1 Monitor Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,160].Value="Auxiliary 2 Monitor High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,161].Value="Auxiliary 2 Monitor High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,162].Value="Auxiliary 2 Monitor High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,163].Value="Auxiliary 2 Monitor High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,164].Value="Auxiliary 2 Monitor Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,165].Value="Auxiliary 2 Monitor Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,166].Value="Auxiliary 2 Monitor Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,167].Value="Auxiliary 2 Monitor Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,168].Value="Laser Bias Current High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,169].Value="Laser Bias Current High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,170].Value="Laser Bias Current High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,171].Value="Laser Bias Current High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,172].Value="Laser Bias Current Low WarningThreshold";
            dgv_MemoryContent_LB.DataGridView[4,173].Value="Laser Bias Current Low WarningThreshold";
            dgv_MemoryContent_LB.DataGridView[4,174].Value="Laser Bias Current Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,175].Value="Laser Bias Current Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,176].Value="Laser Output Power High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,177].Value="Laser Output Power High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,178].Value="Laser Output Power High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,179].Value="Laser Output Power High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,180].Value="Laser Output Power Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,181].Value="Laser Output Power Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,182].Value="Laser Output Power Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,183].Value="Laser Output Power Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,184].Value="Laser Temperature High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,185].Value="Laser Temperature High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,186].Value="Laser Temperature High WarningThreshold";
            dgv_MemoryContent_LB.DataGridView[4,187].Value="Laser Temperature High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,188].Value="Laser Temperature Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,189].Value="Laser Temperature Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,190].Value="Laser Temperature Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,191].Value="Laser Temperature Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,192].Value="Receive Optical Power High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,193].Value="Receive Optical Power High Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,194].Value="Receive Optical Power High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,195].Value="Receive Optical Power High Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,196].Value="Receive Optical Power Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,197].Value="Receive Optical Power Low Warning Threshold";
            dgv_MemoryContent_LB.DataGridView[4,198].Value="Receive Optical Power Low Alarm Threshold";
            dgv_MemoryContent_LB.DataGridView[4,199].Value="Receive Optical Power Low Alarm Threshold";
            // Rows 200 to 254 (55 rows) are all set to "Reserved", leaving row 255 for the
            // checksum label.
            for (int i = 200; i < 255; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Reserved";
            // This closes the 128–255 block. The next loops cover 256–383 in four 32-row groups.
            dgv_MemoryContent_LB.DataGridView[4, 255].Value = "CFP NVR 2 Checksum";
            // Each of the four 32-row groups (256–287, 288–319, 320–351, 352–383) holds two rows
            // per network lane for sixteen lanes. The label names the lane range rather than a
            // single lane.
            for (int i = 256; i < 288; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "RX Sensitivity Spec for networklanes 0 ~ 15";
            for (int i = 288; i < 320; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "TX Power Spec for network lanes 0 ~ 15";
            for (int i = 320; i < 352; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Measured ER for network lanes 0 ~ 15";
            for (int i = 352; i < 384; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Path Penalty for network lanes 0 ~ 15";
            // Indexing jumps from 383 to 640 here. That is why rows 384–639 stay untouched.
            dgv_MemoryContent_LB.DataGridView[4,640].Value="Vendor/User optional use, not specified by MSA";
            dgv_MemoryContent_LB.DataGridView[4,641].Value="Vendor/User optional use, not specified by MSA";
            dgv_MemoryContent_LB.DataGridView[4,642].Value="Vendor/User optional use, not specified by MSA";
            dgv_MemoryContent_LB.DataGridView[4,643].Value="Vendor/User optional use, not specified by MSA";
            // Rows 644–651 are single-row control and select labels, written one per row.
            dgv_MemoryContent_LB.DataGridView[4,644].Value="NVR Access Control";
            dgv_MemoryContent_LB.DataGridView[4,645].Value="PRG_CNTL3 Function Select";
            dgv_MemoryContent_LB.DataGridView[4,646].Value="PRG_CNTL2 Function Select";
            dgv_MemoryContent_LB.DataGridView[4,647].Value="PRG_CNTL1 Function Select";
            dgv_MemoryContent_LB.DataGridView[4,648].Value="PRG_ALRM3 Source Select";
            dgv_MemoryContent_LB.DataGridView[4,649].Value="PRG_ALRM2 Source Select";
            dgv_MemoryContent_LB.DataGridView[4,650].Value="PRG_ALRM1 Source Select";
            dgv_MemoryContent_LB.DataGridView[4,651].Value="Module Bi-/Uni-Directional Operating Mode Select";
            dgv_MemoryContent_LB.DataGridView[4,652].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,653].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,654].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,655].Value="Reserved";
            // Rows 656–697 are one label per row, with "Reserved" filling the gaps between named
            // entries.
            dgv_MemoryContent_LB.DataGridView[4,656].Value="Module General Control";
            dgv_MemoryContent_LB.DataGridView[4,657].Value="Network Lane TX Control";
            dgv_MemoryContent_LB.DataGridView[4,658].Value="Network Lane RX Control";
            dgv_MemoryContent_LB.DataGridView[4,659].Value="Individual Network Lane TX_DIS Control";
            dgv_MemoryContent_LB.DataGridView[4,660].Value="Host Lane Control";
            dgv_MemoryContent_LB.DataGridView[4,661].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,662].Value="Module State";
            dgv_MemoryContent_LB.DataGridView[4,663].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,664].Value="Global Alarm Summary";
            dgv_MemoryContent_LB.DataGridView[4,665].Value="Network Lane Alarm and Warning Summary";
            dgv_MemoryContent_LB.DataGridView[4,666].Value="Network Lane Fault and Status Summary";
            dgv_MemoryContent_LB.DataGridView[4,667].Value="Host Lane Fault and Status Summary";
            dgv_MemoryContent_LB.DataGridView[4,668].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,669].Value="Module General Status";
            dgv_MemoryContent_LB.DataGridView[4,670].Value="Module Fault Status";
            dgv_MemoryContent_LB.DataGridView[4,671].Value="Module Alarms and Warnings 1";
            dgv_MemoryContent_LB.DataGridView[4,672].Value="Module Alarms and Warnings 2";
            dgv_MemoryContent_LB.DataGridView[4,673].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,674].Value="Module State Latch";
            dgv_MemoryContent_LB.DataGridView[4,675].Value="Module General Status Latch";
            dgv_MemoryContent_LB.DataGridView[4,676].Value="Module Fault Status Latch";
            dgv_MemoryContent_LB.DataGridView[4,677].Value="Module Alarms and Warnings 1 Latch";
            dgv_MemoryContent_LB.DataGridView[4,678].Value="Module Alarms and Warnings 2 Latch";
            dgv_MemoryContent_LB.DataGridView[4,679].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,680].Value="Module State Enable";
            dgv_MemoryContent_LB.DataGridView[4,681].Value="Module General Status Enable";
            dgv_MemoryContent_LB.DataGridView[4,682].Value="Module Fault Status Enable";
            dgv_MemoryContent_LB.DataGridView[4,683].Value="Module Alarm and Warnings 1 Enable";
            dgv_MemoryContent_LB.DataGridView[4,684].Value="Module Alarms and Warnings 2 Enable";
            dgv_MemoryContent_LB.DataGridView[4,685].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,686].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,687].Value="Module Temp Monitor A/D Value";
            dgv_MemoryContent_LB.DataGridView[4,688].Value="Module Power supply 3.3 V Monitor A/D Value";
            dgv_MemoryContent_LB.DataGridView[4,689].Value="SOA Bias Current A/D Value";
            dgv_MemoryContent_LB.DataGridView[4,690].Value="Module Auxiliary 1 Monitor A/D Value";
            dgv_MemoryContent_LB.DataGridView[4,691].Value="Module Auxiliary 2 Monitor A/D Value";
            dgv_MemoryContent_LB.DataGridView[4,692].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,693].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,694].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,695].Value="Reserved";
            dgv_MemoryContent_LB.DataGridView[4,696].Value="Network Lane PRBS Data Bit Count";
            dgv_MemoryContent_LB.DataGridView[4,697].Value="Host Lane PRBS Data Bit Count";
            // Rows 698 to 767 (70 rows) are "Reserved", so the per-lane blocks below start on a
            // multiple of 16 at 768.
            for (int i = 698; i < 768; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Reserved";
            // Each 16-row loop from here gives one row per network lane with an identical label.
            // The lane number is not written into the text, so row 768 and row 783 look the same.
            for (int i = 768; i < 784; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Alarm and Warning";
            for (int i = 784; i < 800; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Fault and Status";
            for (int i = 800; i < 816; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Alarm and Warning Latch";
            for (int i = 816; i < 832; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Fault and Status Latch";
            for (int i = 832; i < 848; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Alarm and Warning Enable";
            for (int i = 848; i < 864; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Fault and Status Enable";
            // Rows 864–895 (32 rows) are "Reserved" between the enable blocks and the
            // FEC/PRBS/monitor blocks.
            for (int i = 864; i < 896; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Reserved";
            for (int i = 896; i < 912; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n FEC Controls";
            for (int i = 912; i < 928; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n PRBS Rx Error Count";
            for (int i = 928; i < 944; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Laser Bias Current monitor A/D value";
            for (int i = 944; i < 960; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Laser Output Power monitor A/D value";
            for (int i = 960; i < 976; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Laser Temp Monitor A/D value";
            for (int i = 976; i < 992; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Network Lane n Receiver Input Power monitor A/D value";
            // Rows 992–1023 (32 rows) are "Reserved" before the host-lane blocks begin at 1024.
            for (int i = 992; i < 1024; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Reserved";
            // Host-lane blocks also use sixteen rows each, one per host lane, from 1024 to 1103.
            for (int i = 1024; i < 1040; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Host Lane m Fault and Status";
            for (int i = 1040; i < 1056; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Host Lane m Fault and Status Latch";
            for (int i = 1056; i < 1072; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Host Lane m Fault and Status Enable";
            for (int i = 1072; i < 1088; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Host Lane m PRBS TX Error Count";
            for (int i = 1088; i < 1104; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Host Lane m Control";
            // The last row written is 1151, which sets the minimum row count the grid must have.
            for (int i = 1104; i < 1152; i++)
                dgv_MemoryContent_LB.DataGridView[4, i].Value = "Reserved";
            // Auto-sizing runs only after every label is in place. In AllCells mode each column is
            // widened to fit its longest cell, including these labels.
            dgv_MemoryContent_LB.DataGridView.AutoSizeColumnsMode = WinForms.DataGridViewAutoSizeColumnsMode.AllCells;
        }


        #endregion

        #region Delegate Method

        /// <summary>
        /// Meant to run on the UI thread, since it assigns TextBox.Text directly. Slot 0 must hold
        /// a TextBox and slot 1 a string; a value of another type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public void ValMeasurement(object[] objects)
        {
            TextBox tx = (TextBox)objects[0];
            tx.Text = (string)objects[1];
        }

        /// <summary>
        /// Puts the arguments into slots 0 and 1 of the ValParameters field rather than a new
        /// array, then waits for the UI thread to run the delegate.
        /// </summary>
        public void ValMeasurement(TextBox tx, string text)
        {
            ValParameters[0] = tx;
            ValParameters[1] = text;

            // This Dispatcher.Invoke overload passes the whole array as a single argument. The
            // delegate it calls must therefore take one object[] parameter. Normal priority queues
            // it behind higher-priority dispatcher work such as input and rendering.
            Dispatcher.Invoke(DispatcherPriority.Normal, SetActionValMeasurement, ValParameters);
        }

        /// <summary>
        /// Slot 1 is unboxed as Int32, so it must hold a boxed int exactly. A boxed long or double
        /// throws InvalidCastException. The int is widened to double for Slider.Value.
        /// </summary>
        public void ThermalControl(object[] objects)
        {
            Slider slider = (Slider)objects[0];
            // Slider coerces Value into its Minimum–Maximum range. With a maximum of 100, a value
            // of 120 ends up as 100.
            slider.Value = (Int32)objects[1];
        }

        public void ThermalControl(Slider slider, Int32 value)
        {
            // A fresh array is built on each call. Passing value as an Int32 means it is boxed as
            // int, which matches the unbox in the other overload.
            object[] objects = { slider, value };
            Dispatcher.Invoke(DispatcherPriority.Normal, SetActionThermalControl, objects);
        }

        /// <summary>
        /// Runs on the UI thread and sets an LED ellipse's fill from an integer code: 0 gives
        /// Ellipse_Off, 1 gives Ellipse_On, and any other value (for example 2 or -1) gives
        /// Ellipse_Disabled.
        /// </summary>
        public void ChangeLedStatus(object[] objects)
        {
            // Get ellipse and on/off information from parameters                
            Ellipse ellipse = (Ellipse)objects[0];
            // Unboxing requires a boxed int. ChangeStatus supplies one because its status
            // parameter is int.
            int status = (int)objects[1];

            // When autolog is true, sw must already refer to an open writer. The line is written
            // before the fill changes.
            if (autolog)
            {
                sw.WriteLine("ChangeLedStatus(" + ellipse + "," + status + ")");
                // Flushing after each line pushes the entry to the underlying stream straight away
                // instead of leaving it in the writer's buffer.
                sw.Flush();
            }

            // The default branch catches every value other than 0 and 1, so an unexpected code
            // still produces a visible fill.
            switch (status)
            {
                case 0:
                    ellipse.Fill = Ellipse_Off;
                    break;
                case 1:
                    ellipse.Fill = Ellipse_On;
                    break;
                default:
                    ellipse.Fill = Ellipse_Disabled;
                    break;
            }
        }
        /// <summary>
        /// Maps a boolean to a fill: true gives Ellipse_Off and false gives Ellipse_Disabled.
        /// Ellipse_On is never used here, so an asserted flag looks the same as status 0 in
        /// ChangeLedStatus.
        /// </summary>
        public void FlagAssertedLed(object[] objects)
        {
            // Get ellipse and on/off information from parameters                
            Ellipse ellipse = (Ellipse)objects[0];
            // Slot 1 must hold a boxed bool; FlagAsserted supplies one from its bool parameter.
            bool status = (bool)objects[1];

            if (status)
                ellipse.Fill = Ellipse_Off;
            else
                ellipse.Fill = Ellipse_Disabled;
        }

        // SET OUT FUNCTION

        public void ChangeStatus(ref Ellipse ellipse, int status)
        {
            // The ellipse is taken by ref but never reassigned, so the caller's variable stays
            // unchanged. The caller must still pass an assignable variable, not an expression.
            object[] objects = { ellipse, status };

            // Blocks until the UI thread has run SetActionChangeLedStatus with this array. The
            // autolog write therefore also happens before this call returns.
            Dispatcher.Invoke(DispatcherPriority.Normal, SetActionChangeLedStatus, objects);
        }
        /// <summary>
        /// Like ChangeStatus, but it fills the FlagParameters field's slots 0 and 1 instead of
        /// creating a new array.
        /// </summary>
        public void FlagAsserted(ref Ellipse ellipse, bool status)
        {
            FlagParameters[0] = ellipse;
            FlagParameters[1] = status;

            // The FlagParameters array is passed as the single argument to
            // SetActionFlagAssertedLed, and the call waits for the UI thread to finish it.
            Dispatcher.Invoke(DispatcherPriority.Normal, SetActionFlagAssertedLed, FlagParameters);
        }

        #endregion

    }//End of class MainWindow

}// End of namespace
