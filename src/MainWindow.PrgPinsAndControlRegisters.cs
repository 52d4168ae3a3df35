/*
 * Forwards user edits on the window's pin, alarm, mode and control-register controls to msaManager
 * as register writes, one event handler per control. Every handler follows the same three steps:
 * PauseMonitor, then exactly one msaManager call (or one of two, chosen by isACO or the
 * initialized flag), then ResumeMonitor. Checkbox, ellipse and combo-box handlers pick register
 * names prefixed A or B by reading the shared isACO flag at event time. Radio-button handlers turn
 * each button into a fixed group and index pair. button19_Click reads the same registers back
 * through the same buttons, in the same index order.
 */
using CFP.MSA;
using Ennumerations = CFP.MSA.Ennumerations;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// ellipse98, ellipse100, ellipse102 and ellipse104 toggle BIT9 of A240, A241, A242 and
        /// A243. The register number steps by one for every step of two in the ellipse number. The
        /// shape is passed by ref, so EnableRegisterCheckbox receives the window's own field rather
        /// than a local.
        /// </summary>
        private void ellipse98_Click(object sender, RoutedEventArgs e)
        {
            // The PauseMonitor and ResumeMonitor pair limits the pause to the single register call
            // between them. Every handler in this file keeps that bracket, so a new handler should
            // too.
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", Ennumerations.BITS.BIT9, ref ellipse98);
            ResumeMonitor();
        }

        private void ellipse100_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", Ennumerations.BITS.BIT9, ref ellipse100);
            ResumeMonitor();
        }

        private void ellipse102_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", Ennumerations.BITS.BIT9, ref ellipse102);
            ResumeMonitor();
        }

        private void ellipse104_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", Ennumerations.BITS.BIT9, ref ellipse104);
            ResumeMonitor();
        }

        /// <summary>
        /// ellipse149, ellipse151, ellipse153 and ellipse155 repeat the A240 to A243 pattern on
        /// BIT2. For example, ellipse153 is (153 - 149) / 2 = 2 steps in, so it targets A242.
        /// </summary>
        private void ellipse149_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", Ennumerations.BITS.BIT2, ref ellipse149);
            ResumeMonitor();
        }

        private void ellipse151_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", Ennumerations.BITS.BIT2, ref ellipse151);
            ResumeMonitor();
        }

        private void ellipse153_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", Ennumerations.BITS.BIT2, ref ellipse153);
            ResumeMonitor();
        }

        private void ellipse155_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", Ennumerations.BITS.BIT2, ref ellipse155);
            ResumeMonitor();
        }

        /// <summary>
        /// The BIT1 column has five ellipses, 150 to 158, and reaches A244. The BIT9 and BIT2
        /// columns stop at A243. For example, ellipse158 is (158 - 150) / 2 = 4 steps in, giving
        /// A244.
        /// </summary>
        private void ellipse150_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", Ennumerations.BITS.BIT1, ref ellipse150);
            ResumeMonitor();
        }

        private void ellipse152_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", Ennumerations.BITS.BIT1, ref ellipse152);
            ResumeMonitor();
        }

        private void ellipse154_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", Ennumerations.BITS.BIT1, ref ellipse154);
            ResumeMonitor();
        }

        private void ellipse156_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", Ennumerations.BITS.BIT1, ref ellipse156);
            ResumeMonitor();
        }

        /// <summary>
        /// ellipse158 is the only control in this file that writes to A244.
        /// </summary>
        private void ellipse158_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", Ennumerations.BITS.BIT1, ref ellipse158);
            ResumeMonitor();
        }

        /// <summary>
        /// The first argument of PRG_CNTLFunctionSelect is the group (1 to 3) and the second is the
        /// function index (0 to 3). radioButton1 to radioButton4 cover group 1 as indices 0 to 3.
        /// WPF raises Checked whenever IsChecked becomes true, including when code sets it, so a
        /// programmatic check also sends this write.
        /// </summary>
        private void radioButton1_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(1, 0);
            ResumeMonitor();
        }

        private void radioButton2_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(1, 1);
            ResumeMonitor();
        }

        private void radioButton3_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(1, 2);
            ResumeMonitor();
        }

        private void radioButton4_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(1, 3);
            ResumeMonitor();
        }

        /// <summary>
        /// Group 2 uses radioButton10, 11, 12 and then radioButton17 for index 3, so the button
        /// numbers are not contiguous. button19_Click passes these four in this same order, and
        /// both places must stay aligned.
        /// </summary>
        private void radioButton10_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(2, 0);
            ResumeMonitor();
        }

        private void radioButton11_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(2, 1);
            ResumeMonitor();
        }

        private void radioButton12_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(2, 2);
            ResumeMonitor();
        }

        private void radioButton17_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(2, 3);
            ResumeMonitor();
        }

        /// <summary>
        /// radioButton18 to radioButton21 give group 3 indices 0 to 3, so the index is the button
        /// number minus 18.
        /// </summary>
        private void radioButton18_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(3, 0);
            ResumeMonitor();
        }

        private void radioButton19_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(3, 1);
            ResumeMonitor();
        }

        private void radioButton20_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(3, 2);
            ResumeMonitor();
        }

        private void radioButton21_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_CNTLFunctionSelect(3, 3);
            ResumeMonitor();
        }

        /// <summary>
        /// PRG_ALRMSourceSelect takes a group (1 to 3) and a source index (0 to 9). In group 1,
        /// indices 0 to 3 come from radioButton13 to radioButton16. Indices 4 to 8 come from
        /// radioButton5 to radioButton9, and index 9 comes from radioButton44 further down.
        /// </summary>
        private void radioButton13_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 0);
            ResumeMonitor();
        }

        private void radioButton14_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 1);
            ResumeMonitor();
        }

        private void radioButton15_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 2);
            ResumeMonitor();
        }

        private void radioButton16_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 3);
            ResumeMonitor();
        }

        /// <summary>
        /// radioButton5 continues group 1 at index 4, right after radioButton16 at index 3. For
        /// example, radioButton7 is 7 - 5 + 4 = index 6.
        /// </summary>
        private void radioButton5_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 4);
            ResumeMonitor();
        }

        private void radioButton6_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 5);
            ResumeMonitor();
        }

        private void radioButton7_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 6);
            ResumeMonitor();
        }

        private void radioButton8_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 7);
            ResumeMonitor();
        }

        private void radioButton9_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 8);
            ResumeMonitor();
        }

        /// <summary>
        /// Group 2 alarm buttons run contiguously from radioButton22 to radioButton30, so the index
        /// is the number minus 22. For example, radioButton26 gives index 4. Index 9 for this group
        /// is radioButton45.
        /// </summary>
        private void radioButton22_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 0);
            ResumeMonitor();
        }

        private void radioButton23_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 1);
            ResumeMonitor();
        }

        private void radioButton24_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 2);
            ResumeMonitor();
        }

        private void radioButton25_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 3);
            ResumeMonitor();
        }

        /// <summary>
        /// radioButton26 is the fifth group-2 button and the fifth ref that button19_Click passes
        /// for group 2.
        /// </summary>
        private void radioButton26_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 4);
            ResumeMonitor();
        }

        private void radioButton27_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 5);
            ResumeMonitor();
        }

        private void radioButton28_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 6);
            ResumeMonitor();
        }

        private void radioButton29_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 7);
            ResumeMonitor();
        }

        private void radioButton30_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 8);
            ResumeMonitor();
        }

        /// <summary>
        /// Group 3 alarm buttons run from radioButton31 to radioButton39, so the index is the
        /// number minus 31. For example, radioButton35 gives index 4. Index 9 is radioButton46.
        /// </summary>
        private void radioButton31_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 0);
            ResumeMonitor();
        }

        private void radioButton32_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 1);
            ResumeMonitor();
        }

        private void radioButton33_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 2);
            ResumeMonitor();
        }

        private void radioButton34_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 3);
            ResumeMonitor();
        }

        private void radioButton35_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 4);
            ResumeMonitor();
        }

        private void radioButton36_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 5);
            ResumeMonitor();
        }

        private void radioButton37_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 6);
            ResumeMonitor();
        }

        private void radioButton38_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 7);
            ResumeMonitor();
        }

        private void radioButton39_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 8);
            ResumeMonitor();
        }

        /// <summary>
        /// Mode 0 is wired to Checked, while modes 1 to 3 use Click. In WPF, Checked also fires
        /// when IsChecked is set from code, but Click fires only on user input. If a readback sets
        /// radioButton40's IsChecked from code, mode 0 is written; doing the same to buttons 41 to
        /// 43 writes nothing.
        /// </summary>
        private void radioButton40_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.OperatingModeSelect(0);
            ResumeMonitor();
        }

        /// <summary>
        /// Click is raised even when the button is already checked, so clicking it again sends
        /// OperatingModeSelect(1) again.
        /// </summary>
        private void radioButton41_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.OperatingModeSelect(1);
            ResumeMonitor();
        }

        /// <summary>
        /// Mode 2. Like radioButton41, this button resends its write on every user click.
        /// </summary>
        private void radioButton42_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.OperatingModeSelect(2);
            ResumeMonitor();
        }

        /// <summary>
        /// Mode 3 is the highest OperatingModeSelect value set from this window. button19_Click
        /// passes radioButton43 as the fourth mode button.
        /// </summary>
        private void radioButton43_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.OperatingModeSelect(3);
            ResumeMonitor();
        }

        /// <summary>
        /// Index 9 is the tenth source for group 1. GetPRG_ALRM receives radioButton44 as its last
        /// ref, after radioButton9 at index 8.
        /// </summary>
        private void radioButton44_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(1, 9);
            ResumeMonitor();
        }

        /// <summary>
        /// Index 9 for group 2. It is the last ref in the group-2 GetPRG_ALRM call.
        /// </summary>
        private void radioButton45_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(2, 9);
            ResumeMonitor();
        }

        /// <summary>
        /// Index 9 for group 3. It is the last ref in the group-3 GetPRG_ALRM call.
        /// </summary>
        private void radioButton46_Checked(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.PRG_ALRMSourceSelect(3, 9);
            ResumeMonitor();
        }

        /// <summary>
        /// Refreshes every pin and mode radio button from the device under a single pause, instead
        /// of pausing once per group. The ref position of each button equals the index its handler
        /// writes. For example, in the group-1 alarm call radioButton5 is fifth and writes index 4,
        /// and radioButton44 is tenth and writes index 9.
        /// </summary>
        private void button19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // The three control groups are read in order 1, 2, 3, with four buttons each for
            // function indices 0 to 3. Group 2 passes radioButton17 last to match its index 3.
            msaManager.GetPRG_CNTL(1, ref radioButton1, ref radioButton2, ref radioButton3, ref radioButton4);
            msaManager.GetPRG_CNTL(2, ref radioButton10, ref radioButton11, ref radioButton12, ref radioButton17);
            msaManager.GetPRG_CNTL(3, ref radioButton18, ref radioButton19, ref radioButton20, ref radioButton21);
            // Each alarm group passes ten buttons for source indices 0 to 9. Group 1's list mixes
            // 13 to 16, then 5 to 9, then 44, which follows the mapping in its Checked handlers.
            msaManager.GetPRG_ALRM(1, ref radioButton13, ref radioButton14, ref radioButton15, ref radioButton16, ref radioButton5, ref radioButton6, ref radioButton7, ref radioButton8, ref radioButton9, ref radioButton44);
            msaManager.GetPRG_ALRM(2, ref radioButton22, ref radioButton23, ref radioButton24, ref radioButton25, ref radioButton26, ref radioButton27, ref radioButton28, ref radioButton29, ref radioButton30, ref radioButton45);
            msaManager.GetPRG_ALRM(3, ref radioButton31, ref radioButton32, ref radioButton33, ref radioButton34, ref radioButton35, ref radioButton36, ref radioButton37, ref radioButton38, ref radioButton39, ref radioButton46);
            // Mode buttons go in index order, radioButton40 to radioButton43 for modes 0 to 3.
            msaManager.GetOperationMode(ref radioButton40, ref radioButton41, ref radioButton42, ref radioButton43);
            ResumeMonitor();
        }

        /// <summary>
        /// checkBox27 to checkBox33 each own one bit of A010, or of B010 when isACO is true. The
        /// bits are 15, 14, 13, 10, 11, 12 and 9 in control order, so checkBox30 to checkBox32
        /// count up while checkBox27 to checkBox29 count down.
        /// </summary>
        private void checkBox27_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // isACO is read at each click, so changing it redirects only later writes. Bits
            // already written to the other register stay as they were.
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT15, ref checkBox27);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT15, ref checkBox27);
            ResumeMonitor();
        }

        private void checkBox28_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT14, ref checkBox28);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT14, ref checkBox28);
            ResumeMonitor();
        }

        private void checkBox29_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT13, ref checkBox29);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT13, ref checkBox29);
            ResumeMonitor();
        }

        /// <summary>
        /// checkBox30 takes BIT10, the lowest of the three ascending bits (10, 11, 12) that
        /// checkBox30 to checkBox32 cover.
        /// </summary>
        private void checkBox30_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT10, ref checkBox30);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT10, ref checkBox30);
            ResumeMonitor();
        }

        private void checkBox31_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT11, ref checkBox31);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT11, ref checkBox31);
            ResumeMonitor();
        }

        private void checkBox32_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT12, ref checkBox32);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT12, ref checkBox32);
            ResumeMonitor();
        }

        /// <summary>
        /// checkBox33 takes BIT9, the lowest bit of the A010 and B010 group set from this window.
        /// </summary>
        private void checkBox33_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A010", Ennumerations.BITS.BIT9, ref checkBox33);
            else
                msaManager.EnableRegisterCheckbox("B010", Ennumerations.BITS.BIT9, ref checkBox33);
            ResumeMonitor();
        }

        /// <summary>
        /// The handler named checkBox17 updates the control checkBoxTX_DIS_17. Handler names and
        /// control names differ from here on, so match by the ref argument. checkBox17 to
        /// checkBox20 set bits 0 to 3 of A013, or of B013 when isACO is true.
        /// </summary>
        private void checkBox17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();

            // The braces only wrap the single A013 call. The else branch works the same as in the
            // other handlers.
            if (!isACO)
            {
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT0, ref checkBoxTX_DIS_17);
            }
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT0, ref checkBoxTX_DIS_17);
            ResumeMonitor();
        }

        private void checkBox18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            {
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT1, ref checkBoxTX_DIS_18);
              }
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT1, ref checkBoxTX_DIS_18);
            ResumeMonitor();
        }

        private void checkBox19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT2, ref checkBoxTX_DIS_19);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT2, ref checkBoxTX_DIS_19);
            ResumeMonitor();
        }

        /// <summary>
        /// checkBox20 takes BIT3, the last of the ascending bits 0 to 3. The Copy handlers then
        /// take the remaining bits from 15 downward.
        /// </summary>
        private void checkBox20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT3, ref checkBoxTX_DIS_20);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT3, ref checkBoxTX_DIS_20);
            ResumeMonitor();
        }

        /// <summary>
        /// For checkBox20_CopyN, with plain Copy counted as N = 0, the bit is 15 - N and the
        /// control is checkBoxTX_DIS_(21 + N). Together with checkBox17 to checkBox20, these
        /// sixteen handlers cover bits 0 to 15 of A013 or B013 once each.
        /// </summary>
        private void checkBox20_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT15, ref checkBoxTX_DIS_21);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT15, ref checkBoxTX_DIS_21);
            ResumeMonitor();
        }

        private void checkBox20_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT14, ref checkBoxTX_DIS_22);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT14, ref checkBoxTX_DIS_22);
            ResumeMonitor();
        }

        private void checkBox20_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT13, ref checkBoxTX_DIS_23);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT13, ref checkBoxTX_DIS_23);
            ResumeMonitor();
        }

        private void checkBox20_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT12, ref checkBoxTX_DIS_24);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT12, ref checkBoxTX_DIS_24);
            ResumeMonitor();
        }

        private void checkBox20_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT11, ref checkBoxTX_DIS_25);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT11, ref checkBoxTX_DIS_25);
            ResumeMonitor();
        }

        private void checkBox20_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT10, ref checkBoxTX_DIS_26);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT10, ref checkBoxTX_DIS_26);
            ResumeMonitor();
        }

        private void checkBox20_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT9, ref checkBoxTX_DIS_27);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT9, ref checkBoxTX_DIS_27);
            ResumeMonitor();
        }

        /// <summary>
        /// Worked case: Copy7 gives bit 15 - 7 = 8 and control checkBoxTX_DIS_28, as written.
        /// </summary>
        private void checkBox20_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT8, ref checkBoxTX_DIS_28);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT8, ref checkBoxTX_DIS_28);
            ResumeMonitor();
        }

        private void checkBox20_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
             if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT7, ref checkBoxTX_DIS_29);
             else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT7, ref checkBoxTX_DIS_29);
            ResumeMonitor();
        }

        private void checkBox20_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT6, ref checkBoxTX_DIS_30);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT6, ref checkBoxTX_DIS_30);
            ResumeMonitor();
        }

        private void checkBox20_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();

            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT5, ref checkBoxTX_DIS_31);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT5, ref checkBoxTX_DIS_31);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy11 gives bit 15 - 11 = 4, which closes the gap above checkBox20's BIT3.
        /// </summary>
        private void checkBox20_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A013", Ennumerations.BITS.BIT4, ref checkBoxTX_DIS_32);
            else
                msaManager.EnableRegisterCheckbox("B013", Ennumerations.BITS.BIT4, ref checkBoxTX_DIS_32);
            ResumeMonitor();
        }

        /// <summary>
        /// The combo-box handlers pass SelectedIndex as the value for a bit or field. They act only
        /// once initialized is true. WPF raises SelectionChanged when XAML applies an initial
        /// selection, and this guard stops such events from writing. The Click handlers above need
        /// no guard, because Click comes only from user input.
        /// </summary>
        private void comboBox7_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                // SelectedIndex is -1 when the selection is cleared, and that value is passed to
                // GeneralControl unchanged.
                if (!isACO)
                    msaManager.GeneralControl("A011", Ennumerations.BITS.BIT8, comboBox7.SelectedIndex);
                else
                    msaManager.GeneralControl("B011", Ennumerations.BITS.BIT8, comboBox7.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// RateSelect gets only the register name and the index, not a bit. The field layout within
        /// A011 or B011 is decided inside RateSelect.
        /// </summary>
        private void comboBox2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.RateSelect("A011", comboBox2.SelectedIndex);
                else
                    msaManager.RateSelect("B011", comboBox2.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox1 drives BIT0 of A011 or B011. Together with comboBox7 (BIT8), comboBox8 (BIT9),
        /// comboBox9 (BIT10), comboBox10 (BIT11) and comboBox13 (BIT14), it sets those six
        /// positions of this register.
        /// </summary>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
               
                if (!isACO)
                    msaManager.GeneralControl("A011", Ennumerations.BITS.BIT0, comboBox1.SelectedIndex);
                else
                    msaManager.GeneralControl("B011", Ennumerations.BITS.BIT0, comboBox1.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Unlike the other handlers, the ACO choice is made by calling a separate method rather
        /// than by changing the register prefix. TX_MCLK and TX_MCLK_ACO both take the raw
        /// SelectedIndex.
        /// </summary>
        private void comboBox5_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.TX_MCLK(comboBox5.SelectedIndex);
                else
                    msaManager.TX_MCLK_ACO(comboBox5.SelectedIndex);
                ResumeMonitor();
            }
        }

        private void comboBox8_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A011", Ennumerations.BITS.BIT9, comboBox8.SelectedIndex);
                else
                    msaManager.GeneralControl("B011", Ennumerations.BITS.BIT9, comboBox8.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox9 drives BIT10 of A011 or B011, next to comboBox8's BIT9.
        /// </summary>
        private void comboBox9_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A011", Ennumerations.BITS.BIT10, comboBox9.SelectedIndex);
                else
                    msaManager.GeneralControl("B011", Ennumerations.BITS.BIT10, comboBox9.SelectedIndex);
                ResumeMonitor();
            }
        }

        private void comboBox10_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A011", Ennumerations.BITS.BIT11, comboBox10.SelectedIndex);
                else
                    msaManager.GeneralControl("B011", Ennumerations.BITS.BIT11, comboBox10.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox13 drives BIT14 of A011 or B011, the highest A011 or B011 bit set from this
        /// window.
        /// </summary>
        private void comboBox13_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A011", Ennumerations.BITS.BIT14, comboBox13.SelectedIndex);
                else
                    msaManager.GeneralControl("B011", Ennumerations.BITS.BIT14, comboBox13.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox16 drives BIT15 of A012 or B012. The A012 group set here uses bits 15, 8, 10,
        /// 11, 14 and 0, across comboBox16, 19, 20, 21, 24 and 3.
        /// </summary>
        private void comboBox16_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT15, comboBox16.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT15, comboBox16.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Like comboBox5, this handler chooses between RX_MCLK and RX_MCLK_ACO instead of passing
        /// an A- or B-prefixed register name.
        /// </summary>
        private void comboBox17_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.RX_MCLK(comboBox17.SelectedIndex);
                else
                    msaManager.RX_MCLK_ACO(comboBox17.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox19 drives BIT8 of A012 or B012, the same bit position that comboBox7 uses in
        /// A011 or B011.
        /// </summary>
        private void comboBox19_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT8, comboBox19.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT8, comboBox19.SelectedIndex);
                ResumeMonitor();
            }
        }

        private void comboBox20_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT10, comboBox20.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT10, comboBox20.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox21 drives BIT11 of A012 or B012, next to comboBox20's BIT10.
        /// </summary>
        private void comboBox21_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT11, comboBox21.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT11, comboBox21.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox24 drives BIT14 of A012 or B012, matching comboBox13's position in A011 or B011.
        /// </summary>
        private void comboBox24_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT14, comboBox24.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT14, comboBox24.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// comboBox3 drives BIT0 of A012 or B012, the lowest bit of that register set from this
        /// window.
        /// </summary>
        private void comboBox3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT0, comboBox3.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT0, comboBox3.SelectedIndex);
                ResumeMonitor();
            }
        }
    }
}
