/*
 * Checks, through xunit facts, the answers that MSAManager and LB_ConnectionManager give when they
 * work against HostBoard and LoopbackBoard objects whose ports and registers the tests also set
 * and read directly. Each test's constructor clears the three board environment variables and
 * rebuilds the static board objects, so no port or register value carries over from one test to
 * the next. Parallel runs are disabled because those statics and the environment belong to the
 * whole process. Most facts call Initialize to connect and bring the module to Ready, then write
 * registers or ports and compare the values read back. They also check the -1 or false answers
 * given when disconnected or out of range.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using CFP.CFPConnection;
using CFP.CFPWrapper;
using CFP.CFPWrapper.Ennumerations;
using CFP.MSA;
using CFP.MSA.Ennumerations;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CFPHost.Tests
{
    // Each test replays what a window handler asks of MSAManager (or LB_ConnectionManager), built as the window builds it,
    // against freshly plugged simulated boards.
    public class JobTests
    {
        /// <summary>
        /// Receives whatever MSAManager writes to sw. Log reads it back for the autolog test.
        /// </summary>
        private readonly MemoryStream log = new MemoryStream();
        private StreamWriter sw;
        private readonly MSAManager msa;

        public JobTests()
        {
            // Clearing the variables restores the defaults: one board, current 0, temperature 0.
            Environment.SetEnvironmentVariable("CFP_HOST_BOARDS", null);
            Environment.SetEnvironmentVariable("CFP_HOST_CURRENT", null);
            Environment.SetEnvironmentVariable("CFP_LB_TEMPERATURE", null);
            // Without rebuilding, the static boards would keep the ports and registers written by
            // earlier tests.
            HostBoard.Boards = HostBoard.Attach();
            LoopbackBoard.Board = new LoopbackBoard();
            sw = new StreamWriter(log, Encoding.ASCII);
            msa = new MSAManager(ref sw);
        }

        private HostBoard Board
        {
            // This is the first board. Tests alter its ports directly to set up conditions the
            // manager then reads.
            get { return HostBoard.Boards[0]; }
        }

        // as btn_Initialize_Click: device address 1, connected, module out of reset and low power
        private void Initialize()
        {
            msa.DeviceAddress = 1;
            Assert.True(msa.Connect());
            // 0x1F leaves port 4 bit 5 (MOD_RSTn) low and bit 4 (MOD_LOPWR) high, so the module
            // reads Reset. Bit 3 (TX_DIS) also stays set.
            msa.SetPort(4, 0x1F);
            // Per the ControlPins test, MOD_RSTn(false) sets bit 5, leaving the module in
            // Low-Power.
            msa.MOD_RSTn(false);
            // Clearing bit 4 gives port 4 = 0x2F, and A016 then reads Ready (0x0020).
            msa.MOD_LOPWR(false);
        }

        private string Log()
        {
            // StreamWriter buffers text, so it must be flushed before the MemoryStream holds the
            // written bytes.
            sw.Flush();
            return Encoding.ASCII.GetString(log.ToArray());
        }

        [Fact]
        public void Boards_CountFollowsTheSettingAndOnlyPluggedInstancesConnect()
        {
            Environment.SetEnvironmentVariable("CFP_HOST_BOARDS", "2");
            // Attach reads CFP_HOST_BOARDS again, so the list now holds instances 0 and 1.
            HostBoard.Boards = HostBoard.Attach();

            Assert.Equal(2, msa.GetDeviceCount());
            msa.MSAUsbInstance = 1;
            Assert.True(msa.Connect());
            Assert.True(msa.IsConnected());
            msa.MSAUsbInstance = 2;
            // Instance 2 is one past the two boards, so the connect is refused and nothing is left
            // open.
            Assert.False(msa.Connect());
            Assert.False(msa.IsConnected());
        }

        [Fact]
        public void Initialize_BringsTheModuleToReadyAndDisconnectEndsAccess()
        {
            msa.DeviceAddress = 1;
            FWInfo info = new FWInfo();
            // Before Connect, Ping must fail and leave info untouched.
            Assert.False(msa.Ping(ref info));
            Assert.True(msa.Connect());
            Assert.True(msa.Ping(ref info));
            Assert.Equal(Board.Firmware.FWRev, info.FWRev);
            Assert.Equal(Board.Firmware.DateAndTime, info.DateAndTime);

            Assert.True(msa.SetPort(4, 0x1F));
            Assert.True(msa.SetPort(3, 0));
            Assert.True(msa.IsModulePresent());
            // Port 4 bit 5 is low, so A016 reads 0x0001 (Reset).
            Assert.Equal(0x0001, msa.ReadMDIO("A016"));
            Assert.True(msa.MOD_RSTn(false));
            Assert.True(msa.GLB_ALRM());
            // Bit 5 is now set and bit 4 is still set, so the state is 0x0004 (Low-Power).
            Assert.Equal(0x0004, msa.ReadMDIO("A016"));
            Assert.True(msa.MOD_LOPWR(false));
            Assert.True(msa.GLB_ALRM());
            Assert.True(msa.TX_DIS(false));
            // With bit 4 cleared the state is 0x0020 (Ready). The ACO copy at B016 is computed
            // from the same port bits.
            Assert.Equal(32, msa.ReadMDIO("A016"));
            Assert.Equal(32, msa.ReadMDIO("B016"));

            // With port 1 bit 0 set, the test expects the module to be reported absent.
            Board.Ports[1] |= 0x01;
            Assert.False(msa.IsModulePresent());

            Assert.True(msa.MOD_LOPWR(true));
            Assert.True(msa.Disconnect());
            // After Disconnect, every access answers -1 or false, even though the board keeps its
            // state.
            Assert.Equal(-1, msa.ReadMDIO("A016"));
            Assert.Equal(-1, msa.GetPort(4));
            Assert.False(msa.SetPort(4, 0));
        }

        [Fact]
        public void Monitor_ReadsAlarmsAndMeasurementsWithTheirConversions()
        {
            Initialize();
            for (int i = 0; i < 16; i++)
            {
                msa.WriteMDIO(0xA200 + i, (ushort)(0x0100 + i));
                msa.WriteMDIO(0xA210 + i, (ushort)(0x0200 + i));
                msa.WriteMDIO(0xA2A0 + i, (ushort)(100 + i));
                msa.WriteMDIO(0xA2B0 + i, (ushort)(1000 + 10 * i));
                // Even lanes hold 40 * 256, which is 40 degrees. Odd lanes hold 0xFB00, which as a
                // signed 16-bit value is -1280, or -5 degrees.
                msa.WriteMDIO(0xA2C0 + i, (ushort)(i % 2 == 0 ? 40 * 256 : 0x10000 - 5 * 256));
                msa.WriteMDIO(0xA2D0 + i, (ushort)(2000 + 10 * i));
            }
            msa.WriteMDIO(0xA01D, 0x2000);
            msa.WriteMDIO(0xA01E, 0x00F0);
            msa.WriteMDIO(0xA01F, 0x0A0A);
            // 0xF600 as a signed 16-bit value is -2560, which gives -10 degrees.
            msa.WriteMDIO(0xA02F, 0xF600);
            // 33000 read back as a module Vcc of 3300 shows the expected divide-by-10 conversion.
            msa.WriteMDIO(0xA030, 33000);
            // 1500 read back as an SOA bias of 3000 shows the expected doubling.
            msa.WriteMDIO(0xA031, 1500);
            // Bit 0 stays clear so the module stays present. Bit 5 is what the interlock and
            // PRG_ALRM checks below expect to find.
            Board.Ports[1] = 0x20;

            ushort[] alarms = null, faults = null, tx = null, rx = null;
            int[] bias = null, temps = null;
            ushort word = 0, vcc = 0, prg = 0;
            int modTemp = 0, soa = 0;
            bool interlock = false;
            Assert.True(msa.ReadNetworkLaneAlarmWarningRegisters(ref alarms));
            Assert.True(msa.ReadNetworkLaneFaultStatusRegisters(ref faults));
            Assert.True(msa.MeasureA2DBias(ref bias));
            Assert.True(msa.MeasureOutputPower(ref tx));
            Assert.True(msa.MeasureTemp(ref temps));
            Assert.True(msa.MeasureInputPower(ref rx));
            Assert.Equal(0x010F, alarms[15]);
            Assert.Equal(0x0203, faults[3]);
            // Lane 5 of A2A0 holds 105, and the expected bias is 2 * 105 = 210.
            Assert.Equal(2 * 105, bias[5]);
            // Lane 7 of A2B0 holds 1070, and the expected output power is 1070 / 10 = 107. Input
            // power uses the same divisor: lane 9 holds 2090 and gives 209.
            Assert.Equal(100 + 7, tx[7]);
            Assert.Equal(40, temps[0]);
            Assert.Equal(-5, temps[1]);
            Assert.Equal(200 + 9, rx[9]);
            Assert.True(msa.ReadModuleHW_InterlockStatus(ref interlock));
            Assert.True(interlock);
            Assert.True(msa.ReadModuleFaultStatus(ref word));
            Assert.Equal(0x00F0, word);
            Assert.True(msa.ReadModuleAlarmsWarnings1(ref word));
            Assert.Equal(0x0A0A, word);
            Assert.True(msa.MeasureModTemp(ref modTemp));
            Assert.Equal(-10, modTemp);
            Assert.True(msa.MeasureModVcc(ref vcc));
            Assert.Equal(3300, vcc);
            Assert.True(msa.MeasureModSOABiasCurrent(ref soa));
            Assert.Equal(3000, soa);
            Assert.True(msa.ReadPRG_ALRM(ref prg));
            Assert.True(msa.IsBitSet16(prg, BITS.BIT5));

            // ACO mode reads the B registers
            msa.WriteMDIO(0xB030, 32000);
            msa.WriteMDIO(0xB031, 7);
            msa.WriteMDIO(0xB02F, 25 * 256);
            msa.WriteMDIO(0xB323, 50);
            msa.WriteMDIO(0xB35F, 90);
            msa.WriteMDIO(0xB3C2, 1234);
            Assert.True(msa.B030MeasuredModVcc(ref vcc));
            // The B registers get the same conversions. B030 32000 gives 3200, B031 7 gives 14,
            // and B02F 25 * 256 gives 25 degrees.
            Assert.Equal(3200, vcc);
            Assert.True(msa.B031MeasuredModSOA(ref soa));
            Assert.Equal(14, soa);
            Assert.True(msa.B02FMeasuredModTemp(ref modTemp));
            Assert.Equal(25, modTemp);
            Assert.True(msa.B32TxBias(ref bias));
            // B323 is lane 3 of the B320 bias block, so 50 doubles to 100. Likewise B35F is lane
            // 15 of B350 (90 / 10 = 9), and B3C2 is lane 2 of B3C0 (1234 * 2 = 2468).
            Assert.Equal(100, bias[3]);
            Assert.True(msa.MeasureOutputPowerB350(ref tx));
            Assert.Equal(9, tx[15]);
            Assert.True(msa.B3CMeasureModBias(ref bias));
            Assert.Equal(2468, bias[2]);

            msa.Disconnect();
            Assert.False(msa.MeasureModVcc(ref vcc));
            Assert.False(msa.ReadNetworkLaneAlarmWarningRegisters(ref alarms));
        }

        [Fact]
        public void PortTestAndMdio_RoundTripTypedHexValues()
        {
            Initialize();
            // button10 then button9
            Assert.True(msa.SetPort(2, int.Parse("A5", NumberStyles.HexNumber)));
            Assert.Equal("A5", msa.GetPort(2).ToString("X2"));
            // The board has ports 0-8 only, so port 9 reads -1.
            Assert.Equal(-1, msa.GetPort(9));
            // button11: port address on port 6
            Assert.True(msa.SetPort(6, int.Parse("3", NumberStyles.HexNumber) << 1));
            Assert.Equal(6, msa.GetPort(6));
            // button13 then button12, with a stray character in the register text
            ushort device = (ushort)byte.Parse(msa.HexString("1"), NumberStyles.HexNumber);
            // The read at 0x9010 expects HexString to drop the 'z' from "9z10".
            ushort register = ushort.Parse(msa.HexString("9z10"), NumberStyles.HexNumber);
            Assert.True(msa.WriteMDIO(device, register, ushort.Parse("BEEF", NumberStyles.HexNumber)));
            Assert.Equal("BEEF", ((ushort)msa.ReadMDIO(device, (ushort)0x9010)).ToString("X"));
            // Device address 0x20 is 32, above the board's limit of 31, so the read gives -1 and
            // the write gives false.
            Assert.Equal(-1, msa.ReadMDIO((ushort)0x20, register));
            Assert.False(msa.WriteMDIO((ushort)0x20, register, (ushort)1));
        }

        [Fact]
        public void ControlPins_SetAndClearOnlyTheirPortFourBits()
        {
            msa.DeviceAddress = 1;
            // Before Connect, the pin call must fail.
            Assert.False(msa.MOD_RSTn(false));
            Assert.True(msa.Connect());
            msa.SetPort(4, 0xC7);
            Assert.True(msa.MOD_RSTn(false));
            Assert.Equal(0xE7, msa.GetPort(4));
            Assert.True(msa.MOD_LOPWR(true));
            Assert.Equal(0xF7, msa.GetPort(4));
            // button15 reads the module's view of MOD_LOPWR in bit 4 and of TX_DIS in bit 5
            ushort states = 0;
            Assert.True(msa.ReadMDIORegister("A010", ref states));
            // Port 4 is 0xF7. Bit 4 (MOD_LOPWR) appears as 0x0010, and bit 3 (TX_DIS) is clear, so
            // A010 bit 5 stays 0.
            Assert.Equal(0x0010, states);
            Assert.True(msa.TX_DIS(true));
            Assert.Equal(0xFF, msa.GetPort(4));
            Assert.True(msa.ReadMDIORegister("B010", ref states));
            // Port 4 is now 0xFF, so bit 3 shifted left by 2 adds 0x0020, giving 0x0030.
            Assert.Equal(0x0030, states);
            Assert.True(msa.MOD_RSTn(true));
            Assert.True(msa.MOD_LOPWR(false));
            Assert.True(msa.TX_DIS(false));
            // Releasing all three pins restores the starting 0xC7.
            Assert.Equal(0xC7, msa.GetPort(4));
        }

        [Fact]
        public void ControlRegisters_WriteOnlyTheirBitsAndRefuseOutOfRangeValues()
        {
            Initialize();
            msa.WriteMDIO(0xA011, 0xFFFF);
            msa.WriteMDIO(0xA012, 0x0000);
            msa.WriteMDIO(0xA014, 0xFFFF);

            Assert.True(msa.RateSelect("A011", 2));
            // Value 2 turns 0xFFFF into 0xFFF5, so only bits 1 and 3 change.
            Assert.Equal(0xFFF5, msa.ReadMDIO(0xA011));
            Assert.False(msa.RateSelect("A011", 4));
            // A refused value must leave the register as it was.
            Assert.Equal(0xFFF5, msa.ReadMDIO(0xA011));
            Assert.True(msa.TX_MCLK(3));
            // TX_MCLK(3) clears bit 6 only: 0xFFF5 becomes 0xFFB5.
            Assert.Equal(0xFFB5, msa.ReadMDIO(0xA011));
            Assert.False(msa.TX_MCLK(6));

            Assert.True(msa.GeneralControl("A012", BITS.BIT4, 1));
            Assert.True(msa.RX_MCLK(5));
            // Bit 4 from GeneralControl plus 0x00E0 from RX_MCLK(5) gives 0x00F0.
            Assert.Equal(0x00F0, msa.ReadMDIO(0xA012));
            Assert.True(msa.GeneralControl("A012", BITS.BIT4, 0));
            Assert.Equal(0x00E0, msa.ReadMDIO(0xA012));
            Assert.False(msa.GeneralControl("A012", BITS.BIT9, 2));
            Assert.Equal(0x00E0, msa.ReadMDIO(0xA012));

            Assert.True(msa.TX_PRBS_A014(1));
            // TX_PRBS_A014(1) clears bits 12-13 (0xFFFF becomes 0xCFFF). RX_PRBS_A014(4) then
            // clears bit 4.
            Assert.Equal(0xCFFF, msa.ReadMDIO(0xA014));
            Assert.True(msa.RX_PRBS_A014(4));
            Assert.Equal(0xCFEF, msa.ReadMDIO(0xA014));
            Assert.False(msa.TX_PRBS_A014(5));
            Assert.False(msa.RX_PRBS_A014(-1));
            Assert.Equal(0xCFEF, msa.ReadMDIO(0xA014));
        }

        [Fact]
        public void PrgPins_WriteTheirFunctionRegistersAndRefuseOutOfRange()
        {
            Initialize();
            Assert.True(msa.PRG_CNTLFunctionSelect(1, 2));
            Assert.True(msa.PRG_CNTLFunctionSelect(2, 3));
            Assert.True(msa.PRG_CNTLFunctionSelect(3, 1));
            Assert.True(msa.PRG_ALRMSourceSelect(1, 9));
            Assert.True(msa.PRG_ALRMSourceSelect(2, 5));
            Assert.True(msa.PRG_ALRMSourceSelect(3, 0));
            Assert.True(msa.OperatingModeSelect(2));
            // The pin number picks the register. PRG_CNTL pin n writes 0xA008 - n, PRG_ALRM pin n
            // writes 0xA00B - n, and the operating mode goes to 0xA00B.
            Assert.Equal(new[] { 1, 3, 2, 0, 5, 9, 2 },
                new[] { msa.ReadMDIO(0xA005), msa.ReadMDIO(0xA006), msa.ReadMDIO(0xA007), msa.ReadMDIO(0xA008), msa.ReadMDIO(0xA009), msa.ReadMDIO(0xA00A), msa.ReadMDIO(0xA00B) });

            Assert.False(msa.PRG_CNTLFunctionSelect(4, 0));
            Assert.False(msa.PRG_CNTLFunctionSelect(1, 4));
            Assert.False(msa.PRG_ALRMSourceSelect(0, 1));
            Assert.False(msa.PRG_ALRMSourceSelect(1, 10));
            Assert.False(msa.OperatingModeSelect(4));
            // The refused calls must leave the earlier values in place.
            Assert.Equal(2, msa.ReadMDIO(0xA007));
            Assert.Equal(9, msa.ReadMDIO(0xA00A));
            Assert.Equal(2, msa.ReadMDIO(0xA00B));
        }

        [Fact]
        public void PrbsBer_EnablesThenStopsThePatternAndDecodesTheCounts()
        {
            Initialize();
            msa.WriteMDIO(0xA011, 0x3000);
            msa.WriteMDIO(0xA012, 0xFFFF);
            msa.WriteMDIO(0xA015, 0xFFFF);
            // button16
            msa.SelectPRBSPATTERN();
            // SelectPRBSPATTERN leaves A011 at 0x4000, clears bits 12-13 of A012, and clears bits
            // 14-15 of A015.
            Assert.Equal(0x4000, msa.ReadMDIO(0xA011));
            Assert.Equal(0xCFFF, msa.ReadMDIO(0xA012));
            Assert.Equal(0x3FFF, msa.ReadMDIO(0xA015));
            msa.DeassertPRBSEnable();
            Assert.Equal(0x0000, msa.ReadMDIO(0xA011));
            // Deasserting clears A011 entirely and bit 14 of A012 as well.
            Assert.Equal(0x8FFF, msa.ReadMDIO(0xA012));

            msa.WriteMDIO(0xA038, (5 << 10) | 3);
            msa.WriteMDIO(0xA039, (2 << 10) | 7);
            msa.WriteMDIO(0xA293, (1 << 10) | 6);
            double sumBit = msa.NetworkLaneBitCount();
            // The numbers fit a low 10-bit mantissa times 2 to the power of the upper bits: 3 *
            // 2^5 = 96, 7 * 2^2 = 28, 6 * 2^1 = 12.
            Assert.Equal(96, sumBit);
            Assert.Equal(28, msa.HostLaneBitCount());
            Assert.Equal(12, msa.NetworkLaneErrorCount("A293"));
            // 12 errors over 96 bits gives a ratio of 0.125.
            Assert.Equal(0.125, msa.NetworkLaneErrorCount("A293") / sumBit);
        }

        [Fact]
        public void MemoryMap_FiveRangesRoundTripAndSoftResetSetsA010Bit15()
        {
            Initialize();
            // the grid's row to register mapping of b_RefreshLoadSave_Click and b_WriteMSAtoHW_Click
            int[] firstRegisters = { 0 + 0x8000, 384 + 1664 + 0x8000, 640 + 1664 + 5888 + 0x8000, 768 + 1664 + 5888 + 384 + 0x8000, 1024 + 1664 + 5888 + 384 + 256 + 0x8000 };
            // The cumulative row offsets come out at 0x800, 0x2000, 0x2200 and 0x2400 above
            // 0x8000.
            Assert.Equal(new[] { 0x8000, 0x8800, 0xA000, 0xA200, 0xA400 }, firstRegisters);
            for (int range = 0; range < 5; range++)
            {
                // Offset 127 is the last word of each range's first 128 rows.
                Assert.True(msa.WriteMDIO_WS(firstRegisters[range] + 127, (ushort)(0x1100 + range)));
                Assert.Equal(0x1100 + range, msa.ReadMDIO(firstRegisters[range] + 127));
            }

            msa.WriteMDIO(0xA010, 0x0003);
            Assert.True(msa.SoftModuleReset());
            // bit 5 is the TX_DIS pin that Initialize leaves asserted
            Assert.Equal(0x8023, msa.ReadMDIO(0xA010));
        }

        [Fact]
        public void SerialNumber_IsWrittenWithItsChecksumAndSurvivesTheResetToggle()
        {
            Initialize();
            for (int i = 0; i < 127; i++)
                msa.WriteMDIO(0x8000 + i, (ushort)i);

            // btn_submit_Click with "42"
            byte[] ascii = Encoding.ASCII.GetBytes("00042");
            for (int i = 0; i < 5; i++)
                Assert.True(msa.WriteMDIO(1, (ushort)(0x804D + i), ushort.Parse(ascii[i].ToString("X"), NumberStyles.HexNumber)));
            int crc = 0;
            for (int i = 0; i < 127; i++)
                crc += msa.ReadMDIO(0x8000 + i);
            // The checksum is the low byte of the sum of words 0x8000-0x807E, taken after the
            // serial digits are written.
            int checksum = crc & 0xFF;
            Assert.True(msa.WriteMDIO("807F", (ushort)checksum));
            msa.WriteMDIO("A004", 0x0020);
            // A016 is derived from port 4, not from A004, so it reads Ready because of Initialize.
            Assert.Equal(0x0020, msa.ReadMDIO("A016"));

            int port = msa.GetPort(0x04);
            // The 0xDF mask clears bit 5 (MOD_RSTn), which puts the module in Reset.
            Assert.True(msa.SetPort(0x04, port & 0xDF));
            Assert.Equal(0x0001, msa.ReadMDIO("A016"));
            Assert.True(msa.SetPort(0x04, port | 0x20));
            Assert.Equal(0x0020, msa.ReadMDIO("A016"));

            // 0x8050 is the fourth character of "00042", the ASCII '4'. The reset toggle does not
            // clear the register space.
            Assert.Equal(0x34, msa.ReadMDIO(0x8050));
            Assert.Equal(checksum, msa.ReadMDIO("807F"));
        }

        [Fact]
        public void Loopback_RoundTripsPortsEepromPwmAndTemperatureOnlyWhileConnected()
        {
            Environment.SetEnvironmentVariable("CFP_LB_TEMPERATURE", "31");
            // The board reads CFP_LB_TEMPERATURE only in its constructor, so it has to be rebuilt
            // after the variable is set.
            LoopbackBoard.Board = new LoopbackBoard();
            LB_ConnectionManager lb = new LB_ConnectionManager(0);
            ushort value = 0;
            Assert.False(lb.IsConnected());
            Assert.Equal(-1, lb.GetPort(0));
            Assert.False(lb.SetPort(0, 1));
            Assert.False(lb.EEPROM_Write(0x8400, 1));
            Assert.False(lb.EEPROM_Read(0x8400, ref value));
            Assert.False(lb.Set_PWM_x(1, 10));
            Assert.False(lb.Get_Temp(ref value));
            // Only instance 0 can connect.
            Assert.False(new LB_ConnectionManager(1).Connect());

            Assert.True(lb.Connect());
            Assert.True(lb.SetPort(3, int.Parse("1F", NumberStyles.HexNumber)));
            Assert.Equal("1F", lb.GetPort(3).ToString("X2"));
            Assert.True(lb.EEPROM_Write(0x8400, 0x1234));
            Assert.True(lb.EEPROM_Read(0x8400, ref value));
            Assert.Equal(0x1234, value);
            lb.EEPROM_Write1(0x8400, (byte)7);
            Assert.Equal(7, lb.EEPROM_Read1(0x8400));
            Assert.True(lb.Set_PWM_x(3, 200));
            // Channel 3 is stored at index 2.
            Assert.Equal(200, LoopbackBoard.Board.PWM[2]);
            Assert.False(lb.Set_PWM_x(4, 1));
            Assert.True(lb.Get_Temp(ref value));
            // 31 * 256 divided by 256 gives back the 31 degrees that were set.
            Assert.Equal(31, value / 256);

            Assert.True(lb.Disconnect());
            // Once disconnected, EEPROM_Read1 gives 0 even though the EEPROM still holds 7.
            Assert.Equal(0, lb.EEPROM_Read1(0x8400));
            Assert.False(lb.Get_Temp(ref value));
        }

        [Fact]
        public void VendorIo_SetsTheModeAndPortSevenAndEightBits()
        {
            Assert.False(msa.SetVendor_IO(1));
            Initialize();
            Assert.True(msa.SetVendor_IO(1));
            Assert.Equal(1, Board.VendorIOMode);
            Assert.True(msa.SetVendor_IO(0));
            Assert.Equal(0, Board.VendorIOMode);

            // radioButton48, radioButton60, radioButton62 then radioButton47
            msa.SetPort(7, (byte)(msa.GetPort(7) | 0x01));
            msa.SetPort(7, (byte)(msa.GetPort(7) | 0x80));
            msa.SetPort(8, (byte)(msa.GetPort(8) | 0x01));
            // The 0xFE mask clears port 7 bit 0, which undoes the first step and leaves bit 7 set.
            msa.SetPort(7, (byte)(msa.GetPort(7) & 0xfE));
            // button40 refresh
            Assert.False(msa.IsBitSet(msa.GetPort(7), BITS.BIT0));
            Assert.True(msa.IsBitSet(msa.GetPort(7), BITS.BIT7));
            Assert.True(msa.IsBitSet(msa.GetPort(8), BITS.BIT0));
        }

        [Fact]
        public void CurrentMonitor_GivesTheBoardByteAndZeroWhenNotConnected()
        {
            Environment.SetEnvironmentVariable("CFP_HOST_CURRENT", "128");
            // Attach builds new boards, and each one reads CFP_HOST_CURRENT as it is constructed.
            HostBoard.Boards = HostBoard.Attach();
            Assert.Equal(0, msa.Current_Monitor());
            Initialize();
            Assert.Equal(128, msa.Current_Monitor());
            // 128 * 3.58 / 255 = 1.797, which rounds to "1.80".
            Assert.Equal("1.80", ((float)(msa.Current_Monitor() * 3.58f / 255f)).ToString("N2", CultureInfo.InvariantCulture));
        }

        [Fact]
        public void AutoLog_WritesTheManagerLinesOnlyWhenOn()
        {
            Initialize();
            msa.IsModulePresent();
            // With autolog off, nothing is written.
            Assert.Equal("", Log());
            msa.autolog = true;
            msa.IsModulePresent();
            Board.Ports[1] = 0x01;
            msa.IsModulePresent();
            // The second line reads false because port 1 bit 0 was set. The newline is normalized
            // so the comparison does not depend on the platform.
            Assert.Equal("MSAManager - IsModulePresent() - returned true\r\nMSAManager - IsModulePresent() - returned false\r\n", Log().Replace(Environment.NewLine, "\r\n"));
        }
    }
}
