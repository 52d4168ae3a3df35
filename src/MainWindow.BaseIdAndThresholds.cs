/*
 * Reads a module's 128-byte base ID block over MDIO through msaManager and decodes each byte
 * offset into the text blocks of the ID page. It also lets the user edit threshold values in
 * paired text boxes and sliders and write them back as scaled register values. Both paths use
 * msaManager and wrap their bus traffic in PauseMonitor and ResumeMonitor. On the read path the
 * raw words are masked to bytes, summed into a checksum kept in GlbChecksum, then decoded field by
 * field with bit masks, lookup switches or linear scaling. On the write path each text value is
 * multiplied into fixed point, truncated to a ushort and split into high and low byte registers,
 * with errors reported in lb_DisplayStatus.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CFP.MSA;
using CFP.MSA.Ennumerations;
using System.Windows.Forms;


namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region BaseID Commands
        /// <summary>
        /// Click handler for the base ID page: reads registers 0x8000..0x807F, keeps each
        /// register's low byte and fills the ID_* text blocks from them by offset. When msaManager
        /// reports no connection, nothing is read and only the status list changes.
        /// </summary>
        private void button18_Click(object sender, RoutedEventArgs e)
        {

            #region BaseID
            // The connection is checked once, up front; the reads below are not individually
            // guarded.
            if (msaManager.IsConnected())
            {
                int bitPos;
                string strValue;
                // calculatedValue first holds the checksum sum and is later reused as a per-field
                // zero test for the vendor strings, so it is reset before each of those fields.
                int calculatedValue = 0;
                // BaseID is indexed by offset from 0x8000, so BaseID[n] always means the byte from
                // register 0x8000 + n in the decoding below.
                int[] BaseID = new int[128];

                // Only the 128 reads run between PauseMonitor and ResumeMonitor; all decoding and
                // UI updates happen after the monitor has been resumed.
                PauseMonitor();
                // loopCount is a byte, but 0x8000 + loopCount is computed as int, so the addresses
                // run from 0x8000 to 0x807F.
                for (byte loopCount = 0; loopCount < 128; loopCount++)
                {
                    BaseID[loopCount] = msaManager.ReadMDIO((0x8000 + loopCount));
                }
                ResumeMonitor();
                for (int loopCount = 0; loopCount < 128; loopCount++)
                {
                    // Only the low 8 bits of each register are kept, e.g. a read of 0x1203 becomes
                    // 0x03. Every decode below relies on values lying in 0..255, including the
                    // (byte) casts used for the temperatures.
                    BaseID[loopCount] = BaseID[loopCount] & 0xFF;
                }
                // The sum covers offsets 0..126 and leaves out 127, the stored checksum byte that
                // is displayed at the end of this handler for comparison.
                for (int loopCount = 0; loopCount < 127; loopCount++)
                {
                    calculatedValue = calculatedValue + BaseID[loopCount];
                }
                // Only the low byte of the sum is kept, e.g. a sum of 0x1A3C gives 0x3C. It is
                // stored in the GlbChecksum field, and button41 is enabled once a read has
                // produced it.
                GlbChecksum = calculatedValue & 0xFF;
               
                button41.IsEnabled = true;
                // Shows the full sum in four hex digits next to its low byte, e.g. "0x1A3C =>
                // 0x3C".
                ID_CalculatedChecksum.Text = "0x" + calculatedValue.ToString("X4")+" => 0x"+(calculatedValue&0xFF).ToString("X2");
                // Byte 0 is matched exactly; 15 and any value above 20 fall to "N/A".
                switch (BaseID[0])
                {
                    case 0: strValue = "Unknown or unspecified"; break;
                    case 1: strValue = "GBIC"; break;
                    case 2: strValue = "Module/connector soldered to motherboard"; break;
                    case 3: strValue = "SFP"; break;
                    case 4: strValue = "300 pin XSBI"; break;
                    case 5: strValue = "XENPAK"; break;
                    case 6: strValue = "XFP"; break;
                    case 7: strValue = "XFF"; break;
                    case 8: strValue = "XFP-E"; break;
                    case 9: strValue = "XPAK"; break;
                    case 10: strValue = "X2"; break;
                    case 11: strValue = "DWDM-SFP"; break;
                    case 12: strValue = "QSFP"; break;
                    case 13: strValue = "QSFP+"; break;
                    case 14: strValue = "CFP"; break;

                    case 16: strValue = "168-pin 5”x7” MSA-100GLH"; break;
                    case 17: strValue = "CFP2"; break;
                    case 18: strValue = "CFP4"; break;
                    case 19: strValue = "168-pin 4”x5” MSA-100GLH"; break;
                    case 20: strValue = "CFP2-ACO"; break;

                   default: strValue = "N/A"; break;
                }
                ID_ModuleIdentifier.Text = strValue;
                // Byte 1 packs four fields: bit 0 is the CLEI flag, bits 1-3 the WDM type, bits
                // 4-5 the lane ratio and bits 6-7 the power class. For 0x4B, bit 0 is set, so
                // "CLEI code present" is shown.
                if (msaManager.IsBitSet(BaseID[1], BITS.BIT0))
                    ID_CLEI.Text = "CLEI code present";
                else
                   ID_CLEI.Text = "NO CLEI code present";

                // For 0x4B, (0x4B & 0x0E) >> 1 = 5, which selects "DWDM on 50G-grid". The
                // three-bit field can only be 0..7, so every value has a case.
                bitPos = (BaseID[1] & 0x0E) >> 1;
                switch (bitPos)
                {
                    case 0: strValue = "Non-WDM"; break;
                    case 1: strValue = "CWDM"; break;
                    case 2: strValue = "LANWDM"; break;
                    case 3: strValue = "DWDM on 200G-grid"; break;
                    case 4: strValue = "DWDM on 100G-grid"; break;
                    case 5: strValue = "DWDM on 50G-grid"; break;
                    case 6: strValue = "DWDM on 25G-grid"; break;
                    case 7: strValue = "Other type WDM"; break;
                    default: strValue = "N/A"; break;
                }
                ID_WDMType.Text = strValue;
                // Two-bit lane ratio field: 3 has no named case and shows "N/A". For 0x4B the
                // field is 0.
                bitPos = (BaseID[1] & 0x30)>>4;
                switch (bitPos)
                {
                    case 0: strValue = "Host lane=1:n Mux type\u0016"; break;
                    case 1: strValue = "Host lane=n:m Gear Box type\u0081"; break;
                    case 2: strValue = "Host lane=n:n Parallel type\u0081"; break;
                    default: strValue = "N/A"; break;
                }
                ID_LaneRatioType.Text = strValue;
                // Two-bit power class field with a case for all four values. For 0x4B it is 1,
                // shown as " 2 (≤3 W)".
                bitPos = (BaseID[1] & 0xC0) >> 6;
                switch (bitPos)
                {
                    case 0: strValue = " 1 (≤1.5 W)"; break;
                    case 1: strValue = " 2 (≤3 W)"; break;
                    case 2: strValue = " 3 (≤4.5 W)"; break;
                    case 3: strValue = " >3 (>4.5 W)"; break;
                    default: strValue = "N/A"; break;
                }
                ID_PowerClass.Text = strValue;

                // Connector codes are matched exactly, so gaps such as 2..6 and anything above 9
                // show "N/A".
                switch (BaseID[2])
                {
                    case 0: strValue = "Undefined"; break;
                    case 1: strValue = "SC"; break;
                    case 7: strValue = "LC"; break;
                    case 8: strValue = "MT-RJ"; break;
                    case 9: strValue = "MPO"; break;
                    default: strValue = "N/A"; break;
                }
                ID_ConnectorType.Text = strValue;

                // Ethernet application codes 10..12, 16, 17 and anything above 18 have no case and
                // show "N/A".
                switch (BaseID[3])
                {
                    case 0: strValue = "Undefined Type"; break;
                    case 1: strValue = "100GE SMF 10km, 100GE-LR4"; break;
                    case 2: strValue = "100GE SMF 40km, 100GE-ER4\u0011"; break;
                    case 3: strValue = "100GE MMF 100m OM3, 100GE-SR10\u0011"; break;
                    case 4: strValue = "For future useþ\u001E"; break;
                    case 5: strValue = "40GE SMF 10km, 40GE-LR4"; break;
                    case 6: strValue = "40GE SMF 40km, 40G-ER4"; break;
                    case 7: strValue = "40GE MMF 100m OM3, 40GE-SR4"; break;
                    case 8: strValue = "40GE SMF 80km, 40GE-ZR4"; break;
                    case 9: strValue = "100GE SMF 80km, 100GE-ZR4"; break;
                    case 13: strValue = "40GE-CR4 Copper\u001E"; break;
                    case 14: strValue = "100GE-CR10 Copper"; break;
                    case 15: strValue = "40G BASE-FR"; break;
                    case 18: strValue = "100GE-CR4 Copper"; break;
                    default: strValue = "N/A"; break;
                }
                ID_EthernetApplication.Text = strValue;

                // Only zero is named for bytes 4 and 5; any nonzero code shows "N/A".
                switch (BaseID[4])
                {
                    case 0: strValue = "Undefined type"; break;
                    default: strValue = "N/A"; break;
                }
                ID_FiberChannel.Text = strValue;

                switch (BaseID[5])
                {
                    case 0: strValue = "Undefined type"; break;
                    default: strValue = "N/A"; break;
                }
                ID_CopperLink.Text = strValue;

                // Byte 6 names codes 0..3 and byte 7 below names codes 0..8; any higher code shows
                // "N/A".
                switch (BaseID[6])
                {
                    case 0: strValue = "Undefined type"; break;
                    case 1: strValue = "VSR2000-3R2"; break;
                    case 2: strValue = "VSR2000-3R3"; break;
                    case 3: strValue = "VSR2000-3R5"; break;
 
                    default: strValue = "N/A"; break;
                }
                ID_SONET.Text = strValue;

                switch (BaseID[7])
                {
                    case 0: strValue = "Undefined type"; break;
                    case 1: strValue = "VSR2000-3R2F"; break;
                    case 2: strValue = "VSR2000-3R3F"; break;
                    case 3: strValue = "VSR2000-3R5F"; break;
                    case 4: strValue = "VSR2000-3L2F"; break;
                    case 5: strValue = "VSR2000-3L3F"; break;
                    case 6: strValue = "VSR2000-3L5F"; break;
                    case 7: strValue = "C4S1-2D1 (OTL3.4)"; break;
                    case 8: strValue = "4I1-9D1F (OTL4.4)"; break;

                    default: strValue = "N/A"; break;
                }
                ID_OTNApplication.Text = strValue;

                // 0xFF marks the whole byte as "N/A". Otherwise each of bits 0..4 adds one rate
                // with a " ; " separator, e.g. 0x09 gives "39.8 Gbps ; 103.125 Gbps ; ". Bit 0
                // assigns instead of appending, which starts the list. Bits 5..7 are not tested.
                bitPos = BaseID[8];
                if (bitPos == 0xFF)
                   strValue = "N/A";
                else
                {
                    strValue = "";
                    if (msaManager.IsBitSet(bitPos, BITS.BIT0))
                        strValue = "39.8 Gbps ; ";
                    if (msaManager.IsBitSet(bitPos, BITS.BIT1))
                        strValue += "43 Gbps ; ";
                    if (msaManager.IsBitSet(bitPos, BITS.BIT2))
                        strValue += "41.25 Gbps ; ";                    
                    if (msaManager.IsBitSet(bitPos, BITS.BIT3))
                        strValue += "103.125 Gbps ; ";
                    if (msaManager.IsBitSet(bitPos, BITS.BIT4))
                        strValue += "111.8 Gbps ; ";

                }
                ID_CapableRates.Text = strValue;
                // Byte 9 holds the host lane count in its low nibble and the network lane count in
                // its high nibble, and counts above 10 show "N/A". For 0x4A the host count is 10
                // and the network count is 4.
                bitPos = (BaseID[9] & 0x0F);
                if (bitPos <= 10)
                    ID_NbrHostLanes.Text = bitPos.ToString();
                else
                    ID_NbrHostLanes.Text = "N/A";

                bitPos = (BaseID[9] & 0xF0) >> 4;
                if (bitPos <= 10)
                    ID_NbrNetLanes.Text = bitPos.ToString();
                else
                    ID_NbrNetLanes.Text = "N/A";

                // The low nibble of byte 10 is a lane-count code, where 0 stands for 16 lanes;
                // only 0, 1, 4, 10 and 12 are named.
                bitPos = (BaseID[10] & 0x0F);
                switch (bitPos)
                {
                    case 0: strValue = "16 TX Lanes and 16 RX Lanes"; break;
                    case 1: strValue = "1 TX Lane and 1 RX Lane"; break;
                    case 4: strValue = "4 TX Lanes and 4 RX Lanes"; break;
                    case 10: strValue = "10 TX Lanes and 10 RX Lanes"; break;
                    case 12: strValue = "12 TX Lanes and 12 RX Lanes"; break;
                    default: strValue = "N/A"; break;
                }
                ID_ActiveFiber.Text = strValue;

                // Bit 4 alone is isolated, so the value is 0 or 1 and both have a case.
                bitPos = (BaseID[10] & 0x10) >> 4;
                switch (bitPos)
                {
                    case 0: strValue = "Without optical MUX/DEMUX"; break;
                    case 1: strValue = "With optical MUX/DEMUX"; break;
                    default: strValue = "N/A"; break;
                }
                ID_OptMuxDemux.Text = strValue;

                // Bit 5 alone: zero gives the first text and any set bit gives "BiDi".
                bitPos = (BaseID[10] & 0x20) >> 5;
                switch (bitPos)
                {
                    case 0: strValue = "Noraml"; break;
                    default: strValue ="BiDi"; break;
                }
                ID_Directionality.Text = strValue;                
                
                // Bits 6-7 give the media type, and all four values have a case.
                bitPos = (BaseID[10] & 0xC0) >> 6;
                switch (bitPos)
                {
                    case 0: strValue = "SMF"; break;
                    case 1: strValue = "MMF(OM3)"; break;
                    case 2: strValue = "Reserved"; break;
                    case 3: strValue = "Copper"; break;
                    default: strValue = "N/A"; break;
                }
                ID_MediaType.Text = strValue;

                // The bit-rate bytes 11 and 12 are in steps of 0.2 Gbps, e.g. 128 gives 25.6 Gbps.
                strValue = (BaseID[11] * 0.2).ToString()+" Gbps";
                ID_MaxNetLaneBR.Text = strValue;

                strValue = (BaseID[12] * 0.2).ToString() + " Gbps";
                ID_MaxHostLaneBR.Text = strValue;

                // Byte 13 is read as kilometres directly, byte 14 in units of 10 m (e.g. 10 gives
                // "100 m") and byte 15 as metres directly.
                strValue = BaseID[13].ToString() + " Km";
                ID_MaxSMFiberLength.Text = strValue;

                strValue = (BaseID[14] * 10).ToString() + " m";
                ID_MaxMMFiberLength.Text = strValue;

                strValue = BaseID[15].ToString() + " m";
                ID_MaxCopperLength.Text = strValue;

                // These two boxes always get fixed text; bytes 16 and 17 are not decoded.
                ID_NbActiveTransFiber.Text = "Undefined";
                ID_NbWavPerActiveTransFiber.Text = "Undefined";
                
                // Bytes 18 and 19 form a big-endian 16-bit value in steps of 0.025 nm, e.g. 0xBE
                // and 0x28 give 48680 × 0.025 ≈ 1217 nm. The maximum wavelength at bytes 20-21
                // uses the same layout.
                bitPos = BaseID[18] << 8;
                bitPos |= BaseID[19];
                strValue = (bitPos * 0.025).ToString() + " nm";
                ID_MinWavelengthPerFiber.Text = strValue;

                bitPos = BaseID[20] << 8;
                bitPos |= BaseID[21];
                strValue = (bitPos * 0.025).ToString() + " nm";
                ID_MaxWavelengthPerFiber.Text = strValue;

                // Bytes 22-23 use the same big-endian layout but are shown unscaled, in pm.
                bitPos = BaseID[22] << 8;
                bitPos |= BaseID[23];
                strValue = (bitPos).ToString() + " pm";
                ID_MaxOpticalWidth.Text = strValue;

                // Byte 24 splits into the laser source in its low nibble and the modulation
                // technology in its high nibble. Source codes above 5 and modulation codes above 4
                // show "N/A".
                bitPos = (BaseID[24]&0x0F);
                switch (bitPos)
                {
                    case 0: strValue = "VCSEL"; break;
                    case 1: strValue = "FP"; break;
                    case 2: strValue = "DFB"; break;
                    case 3: strValue = "DBR"; break;
                    case 4: strValue = "Copper"; break;
                    case 5: strValue = "External Cavity"; break;
                    default: strValue = "N/A"; break;
                }
                ID_LaserSourceTech.Text = strValue;

                bitPos = ((BaseID[24]&0xF0)>>4);
                switch (bitPos)
                {
                    case 0: strValue = "DML"; break;
                    case 1: strValue = "EML"; break;
                    case 2: strValue = "InP-MZ"; break;
                    case 3: strValue = "LN-MZ"; break;
                    case 4: strValue = "Copper"; break;
                    default: strValue = "N/A"; break;
                }
                ID_TransmitterModulationTech.Text = strValue;
                // Byte 25 carries CDR/EDC in bit 1, the detector type in bits 2-3 and single flags
                // in bits 4..7; bit 0 is not decoded.
                if (msaManager.IsBitSet(BaseID[25], BITS.BIT1))
                    strValue = "CDR with EDC";
                else
                    strValue = "CDR Without EDC";
                ID_CDREDC.Text = strValue;

                // For byte 25 = 0x28, (0x28 & 0x0C) >> 2 = 2, which selects "APD detector", and
                // bit 5 then reports a tunable transmitter.
                bitPos = ((BaseID[25] & 0x0C)>>2);
                switch (bitPos)
                {
                    case 0: strValue = "Undefined"; break;
                    case 1: strValue = "PIN detector"; break;
                    case 2: strValue = "APD detector"; break;
                    case 3: strValue = "Optical Amplifier + PIN detector"; break;
                    default: strValue = "N/A"; break;
                }
                ID_DetectorType.Text = strValue;

                if (msaManager.IsBitSet(BaseID[25], BITS.BIT4))
                    strValue = "Detector side VOA implement";
                else
                    strValue = "Detector side VOA not implement";
                ID_VOAImplemented.Text = strValue;
                if (msaManager.IsBitSet(BaseID[25], BITS.BIT5))
                    strValue = "Transmitter Tunable";
                else
                    strValue = "Transmitter not Tunable";
                ID_Tunability.Text = strValue;

                if (msaManager.IsBitSet(BaseID[25], BITS.BIT6))
                    strValue = "Cooled or Semi-cooled transmitter";
                else
                    strValue = "Un-cooled transmitter device";
                ID_CooledTrans.Text = strValue;
                if (msaManager.IsBitSet(BaseID[25], BITS.BIT7))
                    strValue = "Active wavelength control";
                else
                    strValue = "No wavelength control";
                ID_WavelengthControl.Text = strValue;

                // Bits 2-5 of byte 26 form a code from 0 to 15. Codes 6..10, 14 and 15 show "N/A",
                // and bits 0-1 are not decoded.
                bitPos = (BaseID[26]&0x3C)>>2;
                switch (bitPos)
                {
                    case 0: strValue = "Non-PSK"; break;
                    case 1: strValue = "ODB"; break;
                    case 2: strValue = "DPSK"; break;
                    case 3: strValue = "QPSK"; break;
                    case 4: strValue = "DQPSK"; break;
                    case 5: strValue = "DPQPSK"; break;
                    case 11: strValue = "16QAM"; break;
                    case 12: strValue = "64QAM"; break;
                    case 13: strValue = "256QAM"; break;
                    default: strValue = "N/A"; break;
                }
                ID_SignalCoding.Text = strValue;

                // Bits 6-7 of byte 26: value 3 has no case and shows "N/A".
                bitPos = (BaseID[26] & 0xC0) >> 6;
                switch (bitPos)
                {
                    case 0: strValue = "Undefined"; break;
                    case 1: strValue = "NRZ"; break;
                    case 2: strValue = "RZ"; break;
                    default: strValue = "N/A"; break;
                }
                ID_Modulation.Text = strValue;

                // The power bytes scale linearly: bytes 27 and 28 in 100 uW steps, byte 29 in 200
                // mW steps and byte 30 in 20 mW steps. For example, byte 29 = 15 shows "3000 mW".
                strValue = (BaseID[27] * 100).ToString() + " uW";
                ID_MaxOptOutPwr.Text = strValue;

                strValue = (BaseID[28] * 100).ToString() + " uW";
                ID_MaxInPwrPerLane.Text = strValue;

                strValue = (BaseID[29] * 200).ToString() + " mW";
                ID_MaxPwrCons.Text = strValue;

                strValue = (BaseID[30] * 20).ToString() + " mW";
                ID_MaxPwrConsLowPwr.Text = strValue;

                // 0x80 is shown as "Undefined". Any other byte goes through Calculate2sComplement8
                // and is labelled °C. The (byte) cast loses nothing because of the earlier 0xFF
                // mask.
                strValue = (BaseID[31] ==0x80)? "Undefined" : msaManager.Calculate2sComplement8((byte)BaseID[31]).ToString() + " °C";
                ID_MaxOpCaseTemp.Text = strValue;

                strValue = (BaseID[32]== 0x80) ? "Undefined" : msaManager.Calculate2sComplement8((byte)BaseID[32]).ToString() + " °C";
                ID_MinOpCaseTemp.Text = strValue;

                // Offsets 33..48 give 16 characters, one per byte through Convert.ToChar, with any
                // padding bytes kept. Unlike the fields that follow, an all-zero vendor name is
                // not replaced with "Unspecified".
                strValue = "";
                for (byte i = 33; i < 49; i++)
                    strValue += Convert.ToChar(BaseID[i]);
                ID_VendorName.Text = strValue;
                strValue = "";
                // Each following text field is built the same way: its bytes are appended as chars
                // and also summed, and because the bytes are never negative, a sum of zero means
                // every byte was 0, which shows "Unspecified". The ranges are OUI 49-51, part
                // number 52-67, serial 68-83, date code 84-91, lot code 92-93 and CLEI 94-103.
                calculatedValue = 0;
                for (byte i = 49; i < 52; i++)
                {
                    strValue += Convert.ToChar(BaseID[i]);
                    calculatedValue += BaseID[i];
                }
                // For the OUI, three zero bytes give "Unspecified", while any single nonzero byte
                // keeps the raw three-character string.
                if (calculatedValue == 0)
                   strValue = "Unspecified";
                ID_VendorOUI.Text = strValue;

                strValue = "";
                calculatedValue = 0;
                for (byte i = 52; i < 68; i++)
                {
                   strValue += Convert.ToChar(BaseID[i]);
                   calculatedValue += BaseID[i];
                }
                if (calculatedValue == 0)
                   strValue = "Unspecified";
                ID_VendorPN.Text = strValue;

                strValue = "";
                calculatedValue = 0;
                for (byte i = 68; i < 84; i++)
                {
                    strValue += Convert.ToChar(BaseID[i]);
                    calculatedValue += BaseID[i];
                }
                if (calculatedValue == 0)
                   strValue = "Unspecified";
                ID_VendorSN.Text = strValue;

                strValue = "";
                calculatedValue = 0;
                for (byte i = 84; i < 92; i++)
                {
                    strValue += Convert.ToChar(BaseID[i]);
                    calculatedValue += BaseID[i];
                }

                if (calculatedValue == 0)
                   strValue = "Unspecified";
                ID_VendorDateCode.Text = strValue;
                strValue = "";
                calculatedValue = 0;
                for (byte i = 92; i < 94; i++)
                {
                    strValue += Convert.ToChar(BaseID[i]);
                    calculatedValue += BaseID[i];
                }
                if (calculatedValue == 0)
                   strValue = "Unspecified";
                ID_VendorLotCode.Text = strValue;

                strValue = "";
                calculatedValue = 0;
                for (byte i = 94; i < 104; i++)
                {
                    strValue += Convert.ToChar(BaseID[i]);
                    calculatedValue += BaseID[i];
                }
                if (calculatedValue == 0)
                   strValue = "Unspecified";
                ID_CLEICode.Text = strValue;

                // Bytes 104 and 105 are tenths shown with exactly one decimal, e.g. 14 gives "1.4"
                // and 0 gives "0.0".
                strValue = ((float)BaseID[104] / 10).ToString("F1");
                ID_MSAHW.Text = strValue;

                strValue = ((float)BaseID[105] / 10).ToString("F1");
                ID_MSAMI.Text = strValue;

                // The major and minor bytes are joined with a dot, e.g. 2 and 5 give "2.5". Only
                // when both are zero is "Unspecified" shown, so 0 and 3 still give "0.3". The
                // firmware version at 108-109 follows the same rule.
                strValue = BaseID[106].ToString() + "." + BaseID[107].ToString();
                if (BaseID[106] == 0 & BaseID[107] == 0)
                   strValue = "Unspecified";
                ID_ModuleHWVersion.Text = strValue;

                strValue = BaseID[108].ToString() + "." + BaseID[109].ToString();
                if (BaseID[108] == 0 & BaseID[109] == 0)
                   strValue = "Unspecified";
                ID_ModuleFWVersion.Text = strValue;

                // Bits 2 and 3 of byte 110 choose how TX and RX power are reported, and a clear
                // bit means OMA.
                if (msaManager.IsBitSet(BaseID[110], BITS.BIT2))
                    strValue = "Average Power";
                else
                    strValue = "OMA";
                ID_TXPwrMeasType.Text = strValue;

                if (msaManager.IsBitSet(BaseID[110], BITS.BIT3))
                    strValue = "Average Power";
                else
                    strValue = "OMA";
                ID_RXPwrMeasType.Text = strValue;
                // Bytes 111, 112 and 113 are capability bitmaps, and each tested bit maps to
                // "Supported" or "Not supported". Byte 111 uses bits 0-2, byte 112 bits 0-3 and
                // byte 113 all eight bits.
                if (msaManager.IsBitSet(BaseID[111], BITS.BIT0))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_TempMonitor.Text = strValue;
                if (msaManager.IsBitSet(BaseID[111], BITS.BIT1))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_VccMonitor.Text = strValue;
                if (msaManager.IsBitSet(BaseID[111], BITS.BIT2))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_SOABiasCurrentMonitor.Text = strValue;
                if (msaManager.IsBitSet(BaseID[112], BITS.BIT0))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_LaserTempMonitor.Text = strValue;
                if (msaManager.IsBitSet(BaseID[112], BITS.BIT1))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_NetLaneLaserCurrentMonitor.Text = strValue;
                if (msaManager.IsBitSet(BaseID[112], BITS.BIT2))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_NetLaneTXPwrMonitor.Text = strValue;
                if (msaManager.IsBitSet(BaseID[112], BITS.BIT3))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_NetLaneRXPwrMonitor.Text = strValue;

                // Byte 113, bit by bit from 0 to 7: unidirectional, phase control, VCC threshold,
                // network PRBS, network loopback, host emphasis, host PRBS and host loopback.
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT0))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_Unidirectional.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT1))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_PhaseControl.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT2))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_TresholdVCC.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT3))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_NetLanePRBS.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT4))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_NetLaneLoopBack.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT5))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_HostLaneEmphasis.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT6))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_HostLanePRBS.Text = strValue;
                if (msaManager.IsBitSet(BaseID[113], BITS.BIT7))
                    strValue = "Supported";
                else
                    strValue = "Not supported";
                ID_HostLaneLoopBack.Text = strValue;

                // Bytes 114 and 115 are in seconds, with 0 shown as "1 sec", so these boxes never
                // read "0 sec".
                strValue = BaseID[114].ToString() + " sec";
                if (BaseID[114] == 0)
                    strValue = "1 sec";
                ID_MaxHighPwrUpTime.Text = strValue;
                strValue = BaseID[115].ToString() + " sec";
                if (BaseID[115] == 0)
                   strValue = "1 sec";
                ID_MaxTXTurnOnTime.Text = strValue;

                // Host lane signal codes 1..3 are named, 0 is "Unspecified", and any other code
                // shows "N/A".
                switch (BaseID[116])
                {
                    case 0: strValue = "Unspecified"; break;
                    case 1: strValue = "CAUI"; break;
                    case 2: strValue = "XLAUI"; break;
                    case 3: strValue = "SFI5.2"; break;

                    default: strValue="N/A"; break;
                }
                ID_HostLaneSignalSpec.Text = strValue;
                // Only bit 0 of byte 117 is read; bytes 118..126 only enter the checksum sum.
                if (msaManager.IsBitSet(BaseID[117], BITS.BIT0))
                    strValue = "Integrated heat sink";
                else
                    strValue = "Flat top";
                ID_HeatSinkType.Text = strValue;

                // Byte 127 is shown in decimal and hex, e.g. 60 shows "60 (0x3C)", so it can be
                // compared by eye with the low byte in ID_CalculatedChecksum.
                strValue = (BaseID[127]).ToString();
                ID_CFPNVR1CheckSum.Text = strValue + " (0x" + BaseID[127].ToString("X2") + ")";
 
            }
            else
            {
                // The list is cleared first, so this message becomes its only entry. The threshold
                // handlers below instead insert at the top and keep older entries.
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Add("Error reading Base ID registers");
            }
            #endregion
        }


        #region Threshold Registers
        /// <summary>
        /// Pairing rule for every slider and text box below: the slider's ValueChanged writes its
        /// value into the box, and the box's TextChanged parses the text back into the slider. WPF
        /// raises ValueChanged only when the value actually changes, so one edit makes a single
        /// round trip instead of repeating.
        /// </summary>
        private void slider2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox42.Text = slider2.Value.ToString();
        }

        /// <summary>
        /// TryParse sets x to 0 when the text is not a number, so a partial entry such as "-" moves
        /// slider2 to 0 (WPF coerces it into the slider's Minimum..Maximum). If that changes the
        /// value, slider2 rewrites the box with the number. Both directions use the current
        /// culture, so ToString output parses back the same way.
        /// </summary>
        private void textBox42_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox42.Text, out x);
            slider2.Value = x;
        }
        /// <summary>
        /// textBox43 pairs with slider3, textBox44 with slider7 and textBox45 with slider8, all
        /// following the same rule as textBox42 and slider2.
        /// </summary>
        private void textBox43_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox43.Text, out x);
            slider3.Value = x;
        }

        private void textBox44_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox44.Text, out x);
            slider7.Value = x;
        }
        private void textBox45_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox45.Text, out x);
            slider8.Value = x;
        }
        private void slider3_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox43.Text = slider3.Value.ToString();
        }
        private void slider7_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox44.Text = slider7.Value.ToString();
        }
        private void slider8_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox45.Text = slider8.Value.ToString();
        }
        /// <summary>
        /// Converts the four boxes to fixed point with a factor of 256 and writes each value as a
        /// high-byte register, a low-byte register and a full 16-bit register. For example, 1.5
        /// becomes 384 = 0x0180, so the high register gets 0x01, the low register 0x80 and the full
        /// register 0x0180.
        /// </summary>
        private void button20_Click(object sender, RoutedEventArgs e)
        {
            #region button20
            try
            {
                ushort th2, th5, th4, th8;
                // Double.Parse throws on non-numeric text before PauseMonitor runs, so the catch
                // reports the error without the monitor ever having been paused. The cast
                // truncates toward zero, e.g. 1.999 × 256 = 511.744 becomes 511. The product must
                // lie in 0..65535 to fit a ushort.
                th2 = (ushort)(Double.Parse(textBox42.Text) * 256);
                th5 = (ushort)(Double.Parse(textBox44.Text) * 256);
                th4 = (ushort)(Double.Parse(textBox43.Text) * 256);
                th8 = (ushort)(Double.Parse(textBox45.Text) * 256);
                PauseMonitor();
                try
                {
                    // The write order follows the addresses, not the variable names: th2
                    // (textBox42) goes to 8080/8081 and 8410, th4 (textBox43) to 8082/8083 and
                    // 8411, th8 (textBox45) to 8084/8085 and 8412, and th5 (textBox44) to
                    // 8086/8087 and 8413. Addresses are passed as hex strings.
                    msaManager.WriteMDIO("8080", (ushort)((th2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8081", (ushort)(th2 & 0xFF));
                    msaManager.WriteMDIO("8410", th2);
                    msaManager.WriteMDIO("8082", (ushort)((th4 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8083", (ushort)(th4 & 0xFF));
                    msaManager.WriteMDIO("8411", th4);
                    msaManager.WriteMDIO("8084", (ushort)((th8 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8085", (ushort)(th8 & 0xFF));
                    msaManager.WriteMDIO("8412", th8);
                    msaManager.WriteMDIO("8086", (ushort)((th5 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8087", (ushort)(th5 & 0xFF));
                    msaManager.WriteMDIO("8413", th5);
                }
                finally
                {
                    // finally resumes the monitor even when a write throws. The exception then
                    // reaches the outer catch, which inserts a status line at index 0.
                    ResumeMonitor();
                }
            }
            catch
            {
                lb_DisplayStatus.Items.Insert(0, "Error updating Threshold registers");
            }
            #endregion
        }

        /// <summary>
        /// textBox46..49 pair with slider9..12 in order, following the same TryParse rule as the
        /// pairs above.
        /// </summary>
        private void textBox46_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox46.Text, out x);
            slider9.Value = x;
        }
        private void textBox47_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox47.Text, out x);
            slider10.Value = x;
        }
        private void textBox48_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox48.Text, out x);
            slider11.Value = x;
        }
        private void textBox49_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox49.Text, out x);
            slider12.Value = x;
        }
        /// <summary>
        /// Reverse direction for the same four pairs: each slider writes its value into its
        /// matching box.
        /// </summary>
        private void slider9_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox46.Text = slider9.Value.ToString();
        }
        private void slider10_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox47.Text = slider10.Value.ToString();
        }
        private void slider11_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
             textBox48.Text = slider11.Value.ToString();
        }
        private void slider12_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox49.Text = slider12.Value.ToString();
        }
        /// <summary>
        /// Same pattern as button20_Click with a factor of 10 and only byte-pair registers, with no
        /// 16-bit copies. For example, 35.5 becomes 355 = 0x0163, so the high register gets 0x01
        /// and the low register 0x63. Parse errors are caught before PauseMonitor is called.
        /// </summary>
        private void button21_Click(object sender, RoutedEventArgs e)
        {
            #region button21
            try
            {
                ushort temp2, temp5, temp4, temp8;
                temp2 = (ushort)(Double.Parse(textBox46.Text) * 10);
                temp5 = (ushort)(Double.Parse(textBox48.Text) * 10);
                temp4 = (ushort)(Double.Parse(textBox47.Text) * 10);
                temp8 = (ushort)(Double.Parse(textBox49.Text) * 10);
                PauseMonitor();
                try
                {
                    // temp2 (textBox46) goes to 8088/8089, temp4 (textBox47) to 808A/808B, temp8
                    // (textBox49) to 808C/808D and temp5 (textBox48) to 808E/808F, each high byte
                    // first.
                    msaManager.WriteMDIO("8088", (ushort)((temp2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8089", (ushort)(temp2 & 0xFF));
                    msaManager.WriteMDIO("808A", (ushort)((temp4 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("808B", (ushort)(temp4 & 0xFF));
                    msaManager.WriteMDIO("808C", (ushort)((temp8 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("808D", (ushort)(temp8 & 0xFF));
                    msaManager.WriteMDIO("808E", (ushort)((temp5 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("808F", (ushort)(temp5 & 0xFF));
                }
                finally
                {
                    ResumeMonitor();
                }
            }
            catch
            {
                lb_DisplayStatus.Items.Insert(0, "Error updating Threshold registers");
            }
            #endregion
        }


        /// <summary>
        /// textBox50..53 pair with slider13..16 in order; non-numeric text moves the slider to 0 or
        /// its coerced minimum.
        /// </summary>
        private void textBox50_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox50.Text, out x);
            slider13.Value = x;
        }
        private void textBox51_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox51.Text, out x);
            slider14.Value = x;
        }
        private void textBox52_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox52.Text, out x);
            slider15.Value = x;
        }
        private void textBox53_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox53.Text, out x);
            slider16.Value = x;
        }
        private void slider13_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox50.Text = slider13.Value.ToString();
        }
        private void slider14_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox51.Text = slider14.Value.ToString();
        }
        private void slider15_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox52.Text = slider15.Value.ToString();
        }
        private void slider16_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox53.Text = slider16.Value.ToString();
        }
        /// <summary>
        /// Same pattern with a factor of 2000, writing only byte pairs 8090..8097. For example, 3.5
        /// becomes 7000 = 0x1B58, so the high register gets 0x1B and the low register 0x58. Inputs
        /// above 32.7675 give products beyond 65535 and do not fit the ushort.
        /// </summary>
        private void button22_Click(object sender, RoutedEventArgs e)
        {
            #region button22
            try
            {
                ushort vcc2, vcc5, vcc4, vcc8;
                vcc2 = (ushort)(Double.Parse(textBox50.Text) * 2000);
                vcc5 = (ushort)(Double.Parse(textBox52.Text) * 2000);
                vcc4 = (ushort)(Double.Parse(textBox51.Text) * 2000);
                vcc8 = (ushort)(Double.Parse(textBox53.Text) * 2000);
                PauseMonitor();
                try
                {
                    // vcc2 (textBox50) goes to 8090/8091, vcc4 (textBox51) to 8092/8093, vcc8
                    // (textBox53) to 8094/8095 and vcc5 (textBox52) to 8096/8097.
                    msaManager.WriteMDIO("8090", (ushort)((vcc2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8091", (ushort)(vcc2 & 0xFF));
                    msaManager.WriteMDIO("8092", (ushort)((vcc4 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8093", (ushort)(vcc4 & 0xFF));
                    msaManager.WriteMDIO("8094", (ushort)((vcc8 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8095", (ushort)(vcc8 & 0xFF));
                    msaManager.WriteMDIO("8096", (ushort)((vcc5 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("8097", (ushort)(vcc5 & 0xFF));
                }
                finally
                {
                    ResumeMonitor();
                }
            }
            catch
            {
                lb_DisplayStatus.Items.Insert(0, "Error updating Threshold registers");
            }
            #endregion
        }



        /// <summary>
        /// textBox54..57 pair with slider17..20 in order under the same two-way rule; no handler in
        /// this file writes their values to registers.
        /// </summary>
        private void textBox54_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox54.Text, out x);
            slider17.Value = x;
        }
        private void textBox55_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox55.Text, out x);
            slider18.Value = x;
        }
        private void textBox56_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox56.Text, out x);
            slider19.Value = x;
        }
        private void textBox57_TextChanged(object sender, TextChangedEventArgs e)
        {
            double x;
            Double.TryParse(textBox57.Text, out x);
            slider20.Value = x;
        }
        /// <summary>
        /// Reverse direction for the last four pairs: each slider copies its value into its
        /// matching box.
        /// </summary>
        private void slider17_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
             textBox54.Text = slider17.Value.ToString();
        }
        private void slider18_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox55.Text = slider18.Value.ToString();
        }
        private void slider19_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox56.Text = slider19.Value.ToString();
        }
        private void slider20_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox57.Text = slider20.Value.ToString();
        }
        #endregion
        #endregion
    }
}
