/*
 * Handles clicks on a grid of checkbox and ellipse controls, each tied to one bit of one register
 * address, by handing the clicked control's field, a four-character address string and a BITS
 * member to msaManager.EnableRegisterCheckbox. Every handler keeps the same order: PauseMonitor,
 * then the single register call, then ResumeMonitor, so that call always runs between a pause and
 * a resume shared with the rest of this partial class. Most handlers use a fixed address. Handlers
 * in three alarm groups pick an A24x or a B1Ex address from the shared isACO field, and the bit
 * stays the same either way. The regions group controls by register, or by one bit repeated across
 * a run of four registers.
 */
using System.Windows;
using System.Windows.Controls;
using CFP.MSA.Ennumerations;
using Microsoft.Win32;

namespace CFP
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        #region REG_A028

        /// <summary>
        /// Each handler names its control field directly instead of going through sender. The ref
        /// argument passes the checkBox6 field itself rather than a copy of its value, so
        /// EnableRegisterCheckbox can read it and can also assign to it.
        /// </summary>
        private void checkBox6_Click(object sender, RoutedEventArgs e)
        {
            // PauseMonitor comes first so that whatever it stops stays stopped for the whole
            // register call below, not just part of it.
            PauseMonitor();
            // checkBox6 through checkBox14 map in order onto BIT0 through BIT8 of "A028". For
            // example, checkBox6 is BIT0, checkBox10 is BIT4 and checkBox14 is BIT8.
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT0, ref checkBox6);
            // ResumeMonitor sits after the call and not in a finally block, so it runs only when
            // EnableRegisterCheckbox returns normally. If the call throws, the method leaves
            // before reaching this line.
            ResumeMonitor();
        }

        private void checkBox7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // The second control of the A028 row, one bit above checkBox6.
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT1, ref checkBox7);
            ResumeMonitor();
        }

        private void checkBox8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT2, ref checkBox8);
            ResumeMonitor();
        }

        private void checkBox9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT3, ref checkBox9);
            ResumeMonitor();
        }

        private void checkBox10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // checkBox10 lands in the middle of the run at BIT4. Its name number minus six always
            // gives its bit in this region.
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT4, ref checkBox10);
            ResumeMonitor();
        }

        private void checkBox11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT5, ref checkBox11);
            ResumeMonitor();
        }

        private void checkBox12_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT6, ref checkBox12);
            ResumeMonitor();
        }

        private void checkBox13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT7, ref checkBox13);
            ResumeMonitor();
        }

        private void checkBox14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // checkBox14 ends the A028 run. No handler in this file passes "A028" with a bit above
            // BIT8.
            msaManager.EnableRegisterCheckbox("A028", BITS.BIT8, ref checkBox14);
            ResumeMonitor();
        }

        #endregion

        #region REG_A029

        /// <summary>
        /// ellipse248 shares "A029" with checkBox1 to checkBox5. A ref argument must match its
        /// parameter type exactly, so ellipse fields and checkbox fields both fit
        /// EnableRegisterCheckbox, either through one shared type or through separate overloads.
        /// </summary>
        private void ellipse248_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A029", BITS.BIT15, ref ellipse248);
            ResumeMonitor();
        }

        private void checkBox1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // checkBox1 takes BIT13, skipping BIT14. The A029 handlers use BIT15, BIT13, and BIT7
            // down to BIT4, so no control in this file maps to BIT14 or to BIT12 through BIT8 of
            // A029.
            msaManager.EnableRegisterCheckbox("A029", BITS.BIT13, ref checkBox1);
            ResumeMonitor();
        }

        private void checkBox2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // From checkBox2 on, the bit drops by one per control: checkBox2 is BIT7, checkBox3
            // BIT6, checkBox4 BIT5 and checkBox5 BIT4. This runs in the opposite direction to the
            // A028 row.
            msaManager.EnableRegisterCheckbox("A029", BITS.BIT7, ref checkBox2);
            ResumeMonitor();
        }

        private void checkBox3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A029", BITS.BIT6, ref checkBox3);
            ResumeMonitor();
        }

        private void checkBox4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // checkBox4 sits at BIT5, between checkBox3 at BIT6 and checkBox5 at BIT4.
            msaManager.EnableRegisterCheckbox("A029", BITS.BIT5, ref checkBox4);
            ResumeMonitor();
        }

        private void checkBox5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // checkBox5 is the last A029 handler, at BIT4.
            msaManager.EnableRegisterCheckbox("A029", BITS.BIT4, ref checkBox5);
            ResumeMonitor();
        }

        #endregion

        #region REG_A02A

        /// <summary>
        /// The three "A02A" handlers use only BIT6, BIT5 and BIT1. ellipse245 is BIT6, ellipse246
        /// is BIT5 and ellipse247 is BIT1, so the name numbers do not track the bit numbers.
        /// </summary>
        private void ellipse245_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02A", BITS.BIT6, ref ellipse245);
            ResumeMonitor();
        }

        private void ellipse246_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02A", BITS.BIT5, ref ellipse246);
            ResumeMonitor();
        }

        private void ellipse247_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse247 jumps from BIT5 straight down to BIT1. No handler here passes BIT4, BIT3,
            // BIT2 or BIT0 with "A02A".
            msaManager.EnableRegisterCheckbox("A02A", BITS.BIT1, ref ellipse247);
            ResumeMonitor();
        }

        #endregion

        #region REG_A02B

        /// <summary>
        /// Twelve handlers cover BIT11 down to BIT0 of "A02B", one bit each. The ellipse numbers
        /// run 83, 169, 170, 84, 85, 171 and so on, so read a control's bit from its call, not from
        /// its name.
        /// </summary>
        private void ellipse83_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT11, ref ellipse83);
            ResumeMonitor();
        }

        private void ellipse169_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse169 takes BIT10, the second step of the countdown.
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT10, ref ellipse169);
            ResumeMonitor();
        }

        private void ellipse170_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT9, ref ellipse170);
            ResumeMonitor();
        }

        private void ellipse84_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT8, ref ellipse84);
            ResumeMonitor();
        }

        private void ellipse85_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse85 is BIT7. The numbered ellipses 83 to 88 and 169 to 174 interleave in this
            // countdown.
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT7, ref ellipse85);
            ResumeMonitor();
        }

        private void ellipse171_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT6, ref ellipse171);
            ResumeMonitor();
        }

        private void ellipse172_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse172 is BIT5, following ellipse171 at BIT6.
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT5, ref ellipse172);
            ResumeMonitor();
        }

        private void ellipse86_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT4, ref ellipse86);
            ResumeMonitor();
        }

        private void ellipse87_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT3, ref ellipse87);
            ResumeMonitor();
        }

        private void ellipse173_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse173 is BIT2 and ellipse174 below it is BIT1, so both of the last
            // high-numbered controls sit near the bottom of the register.
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT2, ref ellipse173);
            ResumeMonitor();
        }

        private void ellipse174_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT1, ref ellipse174);
            ResumeMonitor();
        }

        private void ellipse88_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse88 closes the A02B block at BIT0, the lowest bit of the countdown that began
            // at BIT11 with ellipse83.
            msaManager.EnableRegisterCheckbox("A02B", BITS.BIT0, ref ellipse88);
            ResumeMonitor();
        }
        #endregion

        #region LANES_25_0G

        /// <summary>
        /// Each lane region uses four registers, "A250" to "A253", one per control in the group,
        /// and keeps a single bit fixed across all four. Here the bit is BIT15.
        /// </summary>
        private void ellipse175_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT15, ref ellipse175);
            ResumeMonitor();
        }

        private void ellipse176_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Within each lane group the register advances by one per control, so ellipse176 is
            // the "A251" entry of the BIT15 column.
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT15, ref ellipse176);
            ResumeMonitor();
        }


        private void ellipse177_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT15, ref ellipse177);
            ResumeMonitor();
        }

        private void ellipse178_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse178 is the "A253" end of the BIT15 column.
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT15, ref ellipse178);
            ResumeMonitor();
        }

        #endregion

        #region LANES_100G_A124

        /// <summary>
        /// This group uses the same four registers as the one above, but at BIT14. So ellipse175
        /// and ellipse185 both target "A250", at different bits.
        /// </summary>
        private void ellipse185_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT14, ref ellipse185);
            ResumeMonitor();
        }

        private void ellipse186_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT14, ref ellipse186);
            ResumeMonitor();
        }

        private void ellipse187_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse187 is "A252" at BIT14.
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT14, ref ellipse187);
            ResumeMonitor();
        }

        private void ellipse188_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT14, ref ellipse188);
            ResumeMonitor();
        }

        #endregion

        #region LANES_100G_C120_TX

        /// <summary>
        /// The BIT13 column follows the same register order: ellipse195 is A250 and ellipse198 is
        /// A253.
        /// </summary>
        private void ellipse195_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT13, ref ellipse195);
            ResumeMonitor();
        }

        private void ellipse196_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT13, ref ellipse196);
            ResumeMonitor();
        }

        private void ellipse197_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT13, ref ellipse197);
            ResumeMonitor();
        }

        private void ellipse198_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT13, ref ellipse198);
            ResumeMonitor();
        }
        #endregion

        #region LANES_100G_C124_RX

        /// <summary>
        /// The column bit drops from BIT13 straight to BIT7 here. Across all the lane groups, A250
        /// to A253 are used at BIT15, 14, 13, 7, 6, 4 and 3 only.
        /// </summary>
        private void ellipse205_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT7, ref ellipse205);
            ResumeMonitor();
        }

        private void ellipse206_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT7, ref ellipse206);
            ResumeMonitor();
        }

        private void ellipse207_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT7, ref ellipse207);
            ResumeMonitor();
        }

        private void ellipse208_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse208 is the A253 entry of the BIT7 column.
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT7, ref ellipse208);
            ResumeMonitor();
        }
        #endregion

        #region LANES_40G_KR4/CR4

        /// <summary>
        /// The BIT6 column: ellipse215 to ellipse218 map in order onto A250 to A253.
        /// </summary>
        private void ellipse215_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT6, ref ellipse215);
            ResumeMonitor();
        }

        private void ellipse216_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT6, ref ellipse216);
            ResumeMonitor();
        }

        private void ellipse217_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT6, ref ellipse217);
            ResumeMonitor();
        }

        private void ellipse218_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT6, ref ellipse218);
            ResumeMonitor();
        }

        #endregion

        #region LANES_40G_1000_BASE_X

        /// <summary>
        /// BIT5 is skipped, and this column uses BIT4.
        /// </summary>
        private void ellipse225_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT4, ref ellipse225);
            ResumeMonitor();
        }

        private void ellipse226_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT4, ref ellipse226);
            ResumeMonitor();
        }

        private void ellipse227_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT4, ref ellipse227);
            ResumeMonitor();
        }

        private void ellipse228_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse228 is "A253" at BIT4.
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT4, ref ellipse228);
            ResumeMonitor();
        }

        #endregion

        #region LANES_SINGLE_LANE

        /// <summary>
        /// BIT3 is the lowest lane column. For example, ellipse237 passes "A252" with BIT3.
        /// </summary>
        private void ellipse235_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A250", BITS.BIT3, ref ellipse235);
            ResumeMonitor();
        }

        private void ellipse236_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A251", BITS.BIT3, ref ellipse236);
            ResumeMonitor();
        }

        private void ellipse237_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A252", BITS.BIT3, ref ellipse237);
            ResumeMonitor();
        }

        private void ellipse238_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse238 ends the lane groups at "A253", BIT3.
            msaManager.EnableRegisterCheckbox("A253", BITS.BIT3, ref ellipse238);
            ResumeMonitor();
        }

        #endregion

        #region ALARMS_04

        /// <summary>
        /// The alarm and warning regions reuse one pattern over "A240" to "A243". In this group,
        /// ellipse4, 6, 8 and 10 pick those registers in that order, all at BIT12.
        /// </summary>
        private void ellipse4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT12, ref ellipse4);
            ResumeMonitor();
        }

        private void ellipse6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT12, ref ellipse6);
            ResumeMonitor();
        }

        private void ellipse8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT12, ref ellipse8);
            ResumeMonitor();
        }

        private void ellipse10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse10 is the A243 entry of the BIT12 group.
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT12, ref ellipse10);
            ResumeMonitor();
        }

        #endregion

        #region ALARMS_03_01

        /// <summary>
        /// isACO is read at click time, so the same ellipse3 click goes to "A240" when the field is
        /// false and to "B1E0" when it is true. The control and the bit, BIT15, stay the same.
        /// </summary>
        private void ellipse3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Only the pause runs before this check, and both branches fall through to the single
            // ResumeMonitor below. This keeps the pause and resume paired on either path.
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A240", BITS.BIT15, ref ellipse3);
            else
                msaManager.EnableRegisterCheckbox("B1E0", BITS.BIT15, ref ellipse3);
            ResumeMonitor();
        }

        /// <summary>
        /// The braces here, unlike in ellipse3_Click, change nothing because each branch is a
        /// single call. With isACO true, this handler passes "B1E1" with BIT15.
        /// </summary>
        private void ellipse5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            {
                msaManager.EnableRegisterCheckbox("A241", BITS.BIT15, ref ellipse5);
            }
            else
            {
                msaManager.EnableRegisterCheckbox("B1E1", BITS.BIT15, ref ellipse5);
            }
            ResumeMonitor();
        }


        /// <summary>
        /// The alternate register keeps the same index as the default one: A240 pairs with B1E0,
        /// A241 with B1E1, A242 with B1E2 and A243 with B1E3.
        /// </summary>
        private void ellipse7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            {
                msaManager.EnableRegisterCheckbox("A242", BITS.BIT15, ref ellipse7);
            }
            else
                msaManager.EnableRegisterCheckbox("B1E2", BITS.BIT15, ref ellipse7);
            ResumeMonitor();
        }

        /// <summary>
        /// ellipse9 finishes the BIT15 group, choosing between "A243" and "B1E3".
        /// </summary>
        private void ellipse9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A243", BITS.BIT15, ref ellipse9);
            else
                msaManager.EnableRegisterCheckbox("B1E3", BITS.BIT15, ref ellipse9);
            ResumeMonitor();
        }
        #endregion

        #region ALARMS_02

        /// <summary>
        /// This is the same isACO switch as the group above, now at BIT11. For example, ellipse11
        /// goes to "A240" when isACO is false and to "B1E0" when it is true.
        /// </summary>
        private void ellipse11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A240", BITS.BIT11, ref ellipse11);
            else
                msaManager.EnableRegisterCheckbox("B1E0", BITS.BIT11, ref ellipse11);
            ResumeMonitor();
        }

        private void ellipse13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A241", BITS.BIT11, ref ellipse13);
            else
                msaManager.EnableRegisterCheckbox("B1E1",BITS.BIT11,ref ellipse13);
            ResumeMonitor();
        }


        private void ellipse15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            {
                msaManager.EnableRegisterCheckbox("A242", BITS.BIT11, ref ellipse15);
            }
            else
                msaManager.EnableRegisterCheckbox("B1E2", BITS.BIT11, ref ellipse15);
            ResumeMonitor();
        }

        /// <summary>
        /// ellipse17 chooses between "A243" and "B1E3" at BIT11.
        /// </summary>
        private void ellipse17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
            {
                msaManager.EnableRegisterCheckbox("A243", BITS.BIT11, ref ellipse17);
            }
            else
                msaManager.EnableRegisterCheckbox("B1E3", BITS.BIT11, ref ellipse17);
            ResumeMonitor();
        }
        #endregion

        #region ALARMS_01

        /// <summary>
        /// The BIT8 group is the last to switch on isACO. ellipse12, 14, 16 and 18 follow the same
        /// index pairing as the BIT15 and BIT11 groups.
        /// </summary>
        private void ellipse12_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A240", BITS.BIT8, ref ellipse12);
            else
                msaManager.EnableRegisterCheckbox("B1E0",BITS.BIT8, ref ellipse12);
            ResumeMonitor();
        }

        private void ellipse14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A241", BITS.BIT8, ref ellipse14);
            else
                msaManager.EnableRegisterCheckbox("B1E1", BITS.BIT8, ref ellipse14);
            ResumeMonitor();

        }

        private void ellipse16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A242", BITS.BIT8, ref ellipse16);
            else
                msaManager.EnableRegisterCheckbox("B1E2", BITS.BIT8, ref ellipse16);
            ResumeMonitor();

        }

        private void ellipse18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Only the BIT15, BIT11 and BIT8 groups branch on isACO. Every other alarm and warning
            // handler uses an A24x address whatever the field holds.
            if (!isACO)
                msaManager.EnableRegisterCheckbox("A243", BITS.BIT8, ref ellipse18);
            else
                msaManager.EnableRegisterCheckbox("B1E3", BITS.BIT8, ref ellipse18);
            ResumeMonitor();
        }

        #endregion

        #region ALARMS_MASK7

        /// <summary>
        /// From here on no handler checks isACO. ellipse31 to ellipse37 always pass "A240" to
        /// "A243" at BIT7.
        /// </summary>
        private void ellipse31_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT7, ref ellipse31);
            ResumeMonitor();
        }

        private void ellipse33_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT7, ref ellipse33);
            ResumeMonitor();
        }


        private void ellipse35_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT7, ref ellipse35);
            ResumeMonitor();
        }

        private void ellipse37_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT7, ref ellipse37);
            ResumeMonitor();
        }

        #endregion

        #region ALARMS_MASK_06_05

        /// <summary>
        /// The even-numbered partners ellipse32 to ellipse38 cover the same four registers at BIT4.
        /// </summary>
        private void ellipse32_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT4, ref ellipse32);
            ResumeMonitor();
        }

        private void ellipse34_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT4, ref ellipse34);
            ResumeMonitor();
        }


        private void ellipse36_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT4, ref ellipse36);
            ResumeMonitor();
        }

        private void ellipse38_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse38 is "A243" at BIT4.
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT4, ref ellipse38);
            ResumeMonitor();
        }

        #endregion

        #region ALARMS_MASK_8

        /// <summary>
        /// In this group ellipse63, 65, 67 and 69 map to A240 through A243 at BIT3.
        /// </summary>
        private void ellipse63_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT3, ref ellipse63);
            ResumeMonitor();
        }


        private void ellipse65_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT3, ref ellipse65);
            ResumeMonitor();
        }

        private void ellipse67_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT3, ref ellipse67);
            ResumeMonitor();
        }

        private void ellipse69_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT3, ref ellipse69);
            ResumeMonitor();
        }

        #endregion

        #region ALARMS_MASK_01

        /// <summary>
        /// The even partners ellipse64 to ellipse70 take BIT0 of the same four registers.
        /// </summary>
        private void ellipse64_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT0, ref ellipse64);
            ResumeMonitor();
        }


        private void ellipse66_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT0, ref ellipse66);
            ResumeMonitor();
        }

        private void ellipse68_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT0, ref ellipse68);
            ResumeMonitor();
        }

        private void ellipse70_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse70 is "A243" at BIT0.
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT0, ref ellipse70);
            ResumeMonitor();
        }

        #endregion

        #region WARNINGS_07

        /// <summary>
        /// The warning groups follow the same four-register layout. Here ellipse89, 91, 93 and 95
        /// are at BIT14.
        /// </summary>
        private void ellipse89_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT14, ref ellipse89);
            ResumeMonitor();
        }

        private void ellipse91_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT14, ref ellipse91);
            ResumeMonitor();
        }


        private void ellipse93_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT14, ref ellipse93);
            ResumeMonitor();
        }

        private void ellipse95_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT14, ref ellipse95);
            ResumeMonitor();
        }

        #endregion

        #region WARNINGS_06

        /// <summary>
        /// ellipse90 to ellipse96 take BIT13, one bit below their odd-numbered neighbours in the
        /// BIT14 group.
        /// </summary>
        private void ellipse90_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT13, ref ellipse90);
            ResumeMonitor();
        }

        private void ellipse92_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT13, ref ellipse92);
            ResumeMonitor();
        }

        private void ellipse94_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT13, ref ellipse94);
            ResumeMonitor();
        }

        private void ellipse96_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT13, ref ellipse96);
            ResumeMonitor();
        }

        #endregion

        #region WARNINGS_05

        /// <summary>
        /// ellipse117 to ellipse123 map to A240 through A243 at BIT6.
        /// </summary>
        private void ellipse117_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT6, ref ellipse117);
            ResumeMonitor();
        }

        private void ellipse119_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT6, ref ellipse119);
            ResumeMonitor();
        }

        private void ellipse121_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT6, ref ellipse121);
            ResumeMonitor();
        }

        private void ellipse123_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT6, ref ellipse123);
            ResumeMonitor();
        }

        #endregion

        #region WARNINGS_04

        /// <summary>
        /// The even partners ellipse118 to ellipse124 take BIT5.
        /// </summary>
        private void ellipse118_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT5, ref ellipse118);
            ResumeMonitor();
        }

        private void ellipse120_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT5, ref ellipse120);
            ResumeMonitor();
        }

        private void ellipse122_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT5, ref ellipse122);
            ResumeMonitor();
        }

        private void ellipse124_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT5, ref ellipse124);
            ResumeMonitor();
        }

        #endregion

        #region WARNINGS_02

        /// <summary>
        /// The last group puts ellipse97 to ellipse103 at BIT10. For example, ellipse101 passes
        /// "A242" with BIT10.
        /// </summary>
        private void ellipse97_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A240", BITS.BIT10, ref ellipse97);
            ResumeMonitor();
        }

        private void ellipse99_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A241", BITS.BIT10, ref ellipse99);
            ResumeMonitor();
        }

        private void ellipse101_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A242", BITS.BIT10, ref ellipse101);
            ResumeMonitor();
        }

        private void ellipse103_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // ellipse103 closes the file at "A243", BIT10, with the same pause, call and resume
            // order as every other handler here.
            msaManager.EnableRegisterCheckbox("A243", BITS.BIT10, ref ellipse103);
            ResumeMonitor();
        }

        #endregion
    }
}
