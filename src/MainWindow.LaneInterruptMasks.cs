/*
 * Turns clicks on ellipse elements of the window into single-bit calls on a row of registers
 * addressed "A244" to "A24F". Every handler has the same three-step body. It pauses the monitor,
 * then passes msaManager a register address string, one BITS value and a reference to one ellipse
 * field, then resumes the monitor. The handlers are grouped by bit pair: 15 and 12, then 11 and 8,
 * 3 and 0, 7 and 4, and finally 14 and 13. Within a group, registers come in ascending order with
 * the higher bit first. The sender and event arguments are never read, so the bit a click acts on
 * is fixed entirely by the handler body.
 */
using System;
using System.Windows;
using CFP.MSA;
using System.Windows.Forms;
using BITS = CFP.MSA.Ennumerations.BITS;

namespace CFP
{
    public partial class MainWindow : Window
    {
        //Single bits A245-A24F
        private void ellipse5_Copy_Click(object sender, RoutedEventArgs e)
        {
            // The register call sits between PauseMonitor and ResumeMonitor, and every handler in
            // this file keeps that order. A new handler should copy the pattern rather than call
            // msaManager on its own.
            PauseMonitor();
            // The field's number is the register's last hex digit read as decimal, and its suffix
            // is the bit number, so "A245" with BITS.BIT15 goes with ellipse5_15. The field is
            // passed by ref, so EnableRegisterCheckbox can assign a different object to
            // ellipse5_15 itself, not only act on the one it currently refers to.
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT15, ref ellipse5_15);
            // No try/finally surrounds the register call, so an exception thrown by
            // EnableRegisterCheckbox leaves the handler before ResumeMonitor runs.
            ResumeMonitor();
        }
        /// <summary>
        /// Handler names do not follow the register or bit: ellipse6_Copy_Click acts on "A245" bit
        /// 12 and field ellipse5_12. Locate a handler by its body, not by its name.
        /// </summary>
        private void ellipse6_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // This is the lower bit of the 15/12 pair for the same register as the handler above.
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT12, ref ellipse5_12);
            ResumeMonitor();
        }
        /// <summary>
        /// Every handler here keeps the field suffix equal to the BITS value, so change the two
        /// together when retargeting a button.
        /// </summary>
        private void ellipse7_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Moving to the next register raises the field prefix by one: "A246" pairs with
            // ellipse6_15 here and with ellipse6_12 in the next handler.
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT15, ref ellipse6_15);
            ResumeMonitor();
        }
        private void ellipse8_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A246" with bit 12 maps to ellipse6_12. The two handlers for one register in a group
            // are adjacent, with the high bit first.
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT12, ref ellipse6_12);
            ResumeMonitor();
        }
        private void ellipse9_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A247" with bit 15 maps to ellipse7_15.
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT15, ref ellipse7_15);
            ResumeMonitor();
        }
        private void ellipse10_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT12, ref ellipse7_12);
            ResumeMonitor();
        }
        private void ellipse3_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // From here the handler names run from ellipse3 to ellipse10 under each Copy suffix,
            // eight handlers per suffix covering four registers. The Copy1 set spans "A248" to
            // "A24B".
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT15, ref ellipse8_15);
            ResumeMonitor();
        }
        private void ellipse4_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A248" with bit 12 maps to ellipse8_12.
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT12, ref ellipse8_12);
            ResumeMonitor();
        }
        private void ellipse5_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // The address argument is a hex string, not a number, and its letter digits are
            // uppercase, as in "A24A" to "A24F" further down.
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT15, ref ellipse9_15);
            ResumeMonitor();
        }
        private void ellipse6_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT12, ref ellipse9_12);
            ResumeMonitor();
        }
        private void ellipse7_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Hex digit A reads as 10, so "A24A" goes with ellipse10_15 here and ellipse10_12 in
            // the next handler.
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT15, ref ellipse10_15);
            ResumeMonitor();
        }
        private void ellipse8_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT12, ref ellipse10_12);
            ResumeMonitor();
        }
        private void ellipse9_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT15, ref ellipse11_15);
            ResumeMonitor();
        }
        private void ellipse10_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // B is 11, so "A24B" with bit 12 maps to ellipse11_12.
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT12, ref ellipse11_12);
            ResumeMonitor();
        }
        private void ellipse3_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24C" ends in C, which is 12, giving ellipse12_15. The field ellipse12_12 in the
            // next handler is register C, bit 12.
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT15, ref ellipse12_15);
            ResumeMonitor();
        }
        private void ellipse4_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT12, ref ellipse12_12);
            ResumeMonitor();
        }
        private void ellipse5_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT15, ref ellipse13_15);
            ResumeMonitor();
        }
        private void ellipse6_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // D is 13, so "A24D" with bit 12 maps to ellipse13_12.
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT12, ref ellipse13_12);
            ResumeMonitor();
        }
        private void ellipse7_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT15, ref ellipse14_15);
            ResumeMonitor();
        }
        private void ellipse8_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // E is 14, so "A24E" with bit 12 maps to ellipse14_12.
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT12, ref ellipse14_12);
            ResumeMonitor();
        }
        private void ellipse9_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24F" is the last register of this group. F is 15, so the field is ellipse15_15,
            // and the next handler ends the group with ellipse15_12.
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT15, ref ellipse15_15);
            ResumeMonitor();
        }
        private void ellipse10_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT12, ref ellipse15_12);
            ResumeMonitor();
        }

        //Single bit Row A244
        private void ellipse3_Copy3_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the first group, this one starts at "A244", so its fields begin at ellipse4.
            // Its bit pair is 11 and 8, and it runs through "A24F".
            PauseMonitor();
            // "A244" with BITS.BIT11 maps to ellipse4_11 by the same rule: last hex digit 4, bit
            // 11.
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT11, ref ellipse4_11);
            ResumeMonitor();
        }
        private void ellipse4_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT8, ref ellipse4_8);
            ResumeMonitor();
        }
        private void ellipse5_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A245" with bit 11 maps to ellipse5_11, a different field from the ellipse5_15 and
            // ellipse5_12 set by the first group for the same register.
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT11, ref ellipse5_11);
            ResumeMonitor();
        }
        private void ellipse6_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT8, ref ellipse5_8);
            ResumeMonitor();
        }
        private void ellipse7_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A246" with bit 11 maps to ellipse6_11.
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT11, ref ellipse6_11);
            ResumeMonitor();
        }
        private void ellipse8_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT8, ref ellipse6_8);
            ResumeMonitor();
        }
        private void ellipse9_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A247" with bit 11 updates ellipse7_11, while the first group's "A247" handlers use
            // ellipse7_15 and ellipse7_12. Each bit of one register has its own field.
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT11, ref ellipse7_11);
            ResumeMonitor();
        }
        private void ellipse10_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT8, ref ellipse7_8);
            ResumeMonitor();
        }
        private void ellipse3_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT11, ref ellipse8_11);
            ResumeMonitor();
        }
        private void ellipse4_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A248" with bit 8 maps to ellipse8_8, where the register digit and the bit number
            // are the same.
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT8, ref ellipse8_8);
            ResumeMonitor();
        }
        private void ellipse5_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT11, ref ellipse9_11);
            ResumeMonitor();
        }
        private void ellipse6_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT8, ref ellipse9_8);
            ResumeMonitor();
        }
        private void ellipse7_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24A" with bit 11 maps to ellipse10_11. The handler name ellipse7_Copy4 carries
            // neither number.
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT11, ref ellipse10_11);
            ResumeMonitor();
        }
        private void ellipse8_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT8, ref ellipse10_8);
            ResumeMonitor();
        }
        private void ellipse9_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT11, ref ellipse11_11);
            ResumeMonitor();
        }
        private void ellipse10_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT8, ref ellipse11_8);
            ResumeMonitor();
        }
        private void ellipse3_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // The Copy5 set covers "A24C" to "A24F". Here "A24C" with bit 11 maps to ellipse12_11.
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT11, ref ellipse12_11);
            ResumeMonitor();
        }
        private void ellipse4_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT8, ref ellipse12_8);
            ResumeMonitor();
        }
        private void ellipse5_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT11, ref ellipse13_11);
            ResumeMonitor();
        }
        private void ellipse6_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT8, ref ellipse13_8);
            ResumeMonitor();
        }
        private void ellipse7_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24E" with bit 11 maps to ellipse14_11.
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT11, ref ellipse14_11);
            ResumeMonitor();
        }
        private void ellipse8_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT8, ref ellipse14_8);
            ResumeMonitor();
        }
        private void ellipse9_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // This is the last high bit of the 11/8 group: "A24F" with bit 11 maps to
            // ellipse15_11. The next handler closes the group with bit 8.
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT11, ref ellipse15_11);
            ResumeMonitor();
        }
        private void ellipse10_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT8, ref ellipse15_8);
            ResumeMonitor();
        }
        /// <summary>
        /// This third group has no heading of its own. Its bit pair is 3 and 0, again from "A244"
        /// through "A24F", with names ellipse3 to ellipse10 under Copy6, Copy7 and Copy8.
        /// </summary>
        private void ellipse3_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT3, ref ellipse4_3);
            ResumeMonitor();
        }
        private void ellipse4_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // BITS.BIT0 is the lowest bit used in this file. With "A244" it maps to ellipse4_0.
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT0, ref ellipse4_0);
            ResumeMonitor();
        }
        private void ellipse5_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT3, ref ellipse5_3);
            ResumeMonitor();
        }
        private void ellipse6_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT0, ref ellipse5_0);
            ResumeMonitor();
        }
        private void ellipse7_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A246" with bit 3 maps to ellipse6_3.
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT3, ref ellipse6_3);
            ResumeMonitor();
        }
        private void ellipse8_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT0, ref ellipse6_0);
            ResumeMonitor();
        }
        private void ellipse9_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT3, ref ellipse7_3);
            ResumeMonitor();
        }
        private void ellipse10_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT0, ref ellipse7_0);
            ResumeMonitor();
        }
        private void ellipse3_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A248" with bit 3 maps to ellipse8_3. Handlers for one register but different bit
            // groups sit far apart: ellipse8_15 and ellipse8_11 are set in the first two groups.
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT3, ref ellipse8_3);
            ResumeMonitor();
        }
        private void ellipse4_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT0, ref ellipse8_0);
            ResumeMonitor();
        }
        private void ellipse5_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT3, ref ellipse9_3);
            ResumeMonitor();
        }
        private void ellipse6_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT0, ref ellipse9_0);
            ResumeMonitor();
        }
        private void ellipse7_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24A" with bit 3 maps to ellipse10_3.
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT3, ref ellipse10_3);
            ResumeMonitor();
        }
        private void ellipse8_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT0, ref ellipse10_0);
            ResumeMonitor();
        }
        private void ellipse9_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT3, ref ellipse11_3);
            ResumeMonitor();
        }
        private void ellipse10_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT0, ref ellipse11_0);
            ResumeMonitor();
        }
        private void ellipse3_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT3, ref ellipse12_3);
            ResumeMonitor();
        }
        private void ellipse4_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24C" with bit 0 maps to ellipse12_0. Compare ellipse12_12, which is bit 12 of this
            // same register, not register 12.
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT0, ref ellipse12_0);
            ResumeMonitor();
        }
        private void ellipse5_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT3, ref ellipse13_3);
            ResumeMonitor();
        }
        private void ellipse6_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT0, ref ellipse13_0);
            ResumeMonitor();
        }
        private void ellipse7_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24E" with bit 3 maps to ellipse14_3.
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT3, ref ellipse14_3);
            ResumeMonitor();
        }
        private void ellipse8_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT0, ref ellipse14_0);
            ResumeMonitor();
        }
        private void ellipse9_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT3, ref ellipse15_3);
            ResumeMonitor();
        }
        private void ellipse10_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // This closes the 3/0 group at "A24F" bit 0, field ellipse15_0.
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT0, ref ellipse15_0);
            ResumeMonitor();
        }

        //Single bit Row 244
        private void ellipse3_Copy9_Click(object sender, RoutedEventArgs e)
        {
            // The heading above reads "Row 244", but the address passed is "A244", the same
            // register used by the other groups. This group's pair is bits 7 and 4.
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT7, ref ellipse4_7);
            ResumeMonitor();
        }
        private void ellipse4_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A244" with bit 4 maps to ellipse4_4, where the register digit and the bit number
            // are the same.
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT4, ref ellipse4_4);
            ResumeMonitor();
        }
        private void ellipse5_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A245" with bit 7 maps to ellipse5_7.
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT7, ref ellipse5_7);
            ResumeMonitor();
        }
        private void ellipse6_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT4, ref ellipse5_4);
            ResumeMonitor();
        }
        private void ellipse7_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT7, ref ellipse6_7);
            ResumeMonitor();
        }
        private void ellipse8_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT4, ref ellipse6_4);
            ResumeMonitor();
        }
        private void ellipse9_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT7, ref ellipse7_7);
            ResumeMonitor();
        }
        private void ellipse10_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Taken together, the first four groups cover the top and bottom bit of each four-bit
            // nibble: 15/12, 11/8, 7/4 and 3/0. This handler sets "A247" bit 4, field ellipse7_4.
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT4, ref ellipse7_4);
            ResumeMonitor();
        }
        private void ellipse3_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT7, ref ellipse8_7);
            ResumeMonitor();
        }
        private void ellipse4_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT4, ref ellipse8_4);
            ResumeMonitor();
        }
        private void ellipse5_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A249" with bit 7 maps to ellipse9_7.
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT7, ref ellipse9_7);
            ResumeMonitor();
        }
        private void ellipse6_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT4, ref ellipse9_4);
            ResumeMonitor();
        }
        private void ellipse7_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT7, ref ellipse10_7);
            ResumeMonitor();
        }
        private void ellipse8_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT4, ref ellipse10_4);
            ResumeMonitor();
        }
        private void ellipse9_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT7, ref ellipse11_7);
            ResumeMonitor();
        }
        private void ellipse10_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // B is 11, so "A24B" with bit 4 maps to ellipse11_4.
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT4, ref ellipse11_4);
            ResumeMonitor();
        }
        private void ellipse3_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT7, ref ellipse12_7);
            ResumeMonitor();
        }
        private void ellipse4_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", BITS.BIT4, ref ellipse12_4);
            ResumeMonitor();
        }
        private void ellipse5_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24D" with bit 7 maps to ellipse13_7.
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT7, ref ellipse13_7);
            ResumeMonitor();
        }
        private void ellipse6_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", BITS.BIT4, ref ellipse13_4);
            ResumeMonitor();
        }
        private void ellipse7_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT7, ref ellipse14_7);
            ResumeMonitor();
        }
        private void ellipse8_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", BITS.BIT4, ref ellipse14_4);
            ResumeMonitor();
        }
        private void ellipse9_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT7, ref ellipse15_7);
            ResumeMonitor();
        }
        private void ellipse10_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // This closes the 7/4 group at "A24F" bit 4, field ellipse15_4.
            msaManager.EnableRegisterCheckbox("A24F", BITS.BIT4, ref ellipse15_4);
            ResumeMonitor();
        }

        //Single bit ow A244
        private void ellipse3_Copy13_Click(object sender, RoutedEventArgs e)
        {
            // The last group takes bits 14 and 13, the two middle bits of the top nibble. It spans
            // "A244" through "A24B", so its fields run from ellipse4_14 to ellipse11_14.
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT14, ref ellipse4_14);
            ResumeMonitor();
        }
        private void ellipse4_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A244" with bit 13 maps to ellipse4_13. Within each register the higher bit's
            // handler still comes first.
            msaManager.EnableRegisterCheckbox("A244", BITS.BIT13, ref ellipse4_13);
            ResumeMonitor();
        }
        private void ellipse5_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT14, ref ellipse5_14);
            ResumeMonitor();
        }
        private void ellipse6_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A245" with bit 13 maps to ellipse5_13.
            msaManager.EnableRegisterCheckbox("A245", BITS.BIT13, ref ellipse5_13);
            ResumeMonitor();
        }
        private void ellipse7_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT14, ref ellipse6_14);
            ResumeMonitor();
        }
        private void ellipse8_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", BITS.BIT13, ref ellipse6_13);
            ResumeMonitor();
        }
        private void ellipse9_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A247" with bit 14 maps to ellipse7_14.
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT14, ref ellipse7_14);
            ResumeMonitor();
        }
        private void ellipse10_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", BITS.BIT13, ref ellipse7_13);
            ResumeMonitor();
        }
        private void ellipse3_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // Handler names restart at ellipse3 under the Copy14 suffix, beginning with "A248" bit
            // 14 and field ellipse8_14.
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT14, ref ellipse8_14);
            ResumeMonitor();
        }
        private void ellipse4_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", BITS.BIT13, ref ellipse8_13);
            ResumeMonitor();
        }
        private void ellipse5_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A249" with bit 14 maps to ellipse9_14.
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT14, ref ellipse9_14);
            ResumeMonitor();
        }
        private void ellipse6_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", BITS.BIT13, ref ellipse9_13);
            ResumeMonitor();
        }
        private void ellipse7_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // "A24A" with bit 14 maps to ellipse10_14.
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT14, ref ellipse10_14);
            ResumeMonitor();
        }
        private void ellipse8_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", BITS.BIT13, ref ellipse10_13);
            ResumeMonitor();
        }
        private void ellipse9_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            // This final handler takes "A24B" bit 14, field ellipse11_14. Like every handler here,
            // it returns nothing and uses no return value from EnableRegisterCheckbox.
            msaManager.EnableRegisterCheckbox("A24B", BITS.BIT14, ref ellipse11_14);
            ResumeMonitor();
        }
    }
}
