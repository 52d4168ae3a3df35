/*
 * Handles clicks in the main window: setting register bits on a device through msaManager, running
 * a timed pattern error test over sixteen lanes, and refreshing the device drop-down. Each handler
 * that touches the device calls PauseMonitor before its device calls and ResumeMonitor after them.
 * The register handlers each pass one fixed register address, one bit and one ellipse field by
 * reference to EnableRegisterCheckbox. button16_Click runs select, wait, deassert and read in that
 * order, then shows per-lane error counts and their ratios to one shared bit count. The isACO flag
 * chooses between two sets of msaManager calls and register addresses throughout the test.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using CFP.MSA;

namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Every register handler here follows one table. The address runs from A244 to A24F. The
        /// ellipse field is named after the address's last hex digit as a decimal number, then the
        /// bit number, so A24B with BIT13 goes with ellipse11_13. Each register is used with pairs
        /// of adjacent bits: 14 and 13, 10 and 9, 6 and 5, 2 and 1. When adding or changing a
        /// handler, keep the address, bit and field consistent with this table.
        /// </summary>
        private void ellipse10_Copy14_Click(object sender, RoutedEventArgs e)
        {
            // There is no try block in these handlers, so ResumeMonitor runs only if
            // EnableRegisterCheckbox returns normally.
            PauseMonitor();
            // The field is passed by ref, so EnableRegisterCheckbox gets the field itself rather
            // than a copy of its reference, and anything it assigns to that parameter ends up in
            // ellipse11_13.
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT13, ref ellipse11_13);
            ResumeMonitor();
        }

        /// <summary>
        /// In the Copy15 group the handlers pair off by register. ellipse3 and ellipse4 share A24C,
        /// 5 and 6 share A24D, 7 and 8 share A24E, and 9 and 10 share A24F. The odd-numbered
        /// handler takes BIT14 and the even-numbered one takes BIT13. ellipse10_Copy14 above is the
        /// BIT13 half of the A24B pair.
        /// </summary>
        private void ellipse3_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT14, ref ellipse12_14);
            ResumeMonitor();
        }

        private void ellipse4_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT13, ref ellipse12_13);
            ResumeMonitor();
        }

        private void ellipse5_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT14, ref ellipse13_14);
            ResumeMonitor();
        }

        private void ellipse6_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT13, ref ellipse13_13);
            ResumeMonitor();
        }

        private void ellipse7_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT14, ref ellipse14_14);
            ResumeMonitor();
        }

        private void ellipse8_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT13, ref ellipse14_13);
            ResumeMonitor();
        }

        private void ellipse9_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT14, ref ellipse15_14);
            ResumeMonitor();
        }

        private void ellipse10_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT13, ref ellipse15_13);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy16 to Copy18 repeat the same layout for BIT10 and BIT9, four registers per group.
        /// Copy16 covers A244 to A247, Copy17 covers A248 to A24B and Copy18 covers A24C to A24F.
        /// The odd-numbered handler sets the upper bit and the even-numbered one the lower bit.
        /// </summary>
        private void ellipse3_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", MSA.Ennumerations.BITS.BIT10, ref ellipse4_10);
            ResumeMonitor();
        }

        private void ellipse4_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", MSA.Ennumerations.BITS.BIT9, ref ellipse4_9);
            ResumeMonitor();
        }

        private void ellipse5_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", MSA.Ennumerations.BITS.BIT10, ref ellipse5_10);
            ResumeMonitor();
        }

        private void ellipse6_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", MSA.Ennumerations.BITS.BIT9, ref ellipse5_9);
            ResumeMonitor();
        }

        private void ellipse7_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", MSA.Ennumerations.BITS.BIT10, ref ellipse6_10);
            ResumeMonitor();
        }

        private void ellipse8_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", MSA.Ennumerations.BITS.BIT9, ref ellipse6_9);
            ResumeMonitor();
        }

        private void ellipse9_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", MSA.Ennumerations.BITS.BIT10, ref ellipse7_10);
            ResumeMonitor();
        }

        private void ellipse10_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", MSA.Ennumerations.BITS.BIT9, ref ellipse7_9);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy17 starts at A248, right after Copy16 ended at A247, so ellipse3 and ellipse4 here
        /// go to ellipse8_10 and ellipse8_9.
        /// </summary>
        private void ellipse3_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", MSA.Ennumerations.BITS.BIT10, ref ellipse8_10);
            ResumeMonitor();
        }

        private void ellipse4_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", MSA.Ennumerations.BITS.BIT9, ref ellipse8_9);
            ResumeMonitor();
        }

        private void ellipse5_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", MSA.Ennumerations.BITS.BIT10, ref ellipse9_10);
            ResumeMonitor();
        }

        private void ellipse6_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", MSA.Ennumerations.BITS.BIT9, ref ellipse9_9);
            ResumeMonitor();
        }

        private void ellipse7_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", MSA.Ennumerations.BITS.BIT10, ref ellipse10_10);
            ResumeMonitor();
        }

        private void ellipse8_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", MSA.Ennumerations.BITS.BIT9, ref ellipse10_9);
            ResumeMonitor();
        }

        private void ellipse9_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT10, ref ellipse11_10);
            ResumeMonitor();
        }

        private void ellipse10_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT9, ref ellipse11_9);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy18 finishes the BIT10/BIT9 pairs with A24C to A24F, so the three groups together
        /// reach all twelve registers from A244 to A24F.
        /// </summary>
        private void ellipse3_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT10, ref ellipse12_10);
            ResumeMonitor();
        }

        private void ellipse4_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT9, ref ellipse12_9);
            ResumeMonitor();
        }

        private void ellipse5_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT10, ref ellipse13_10);
            ResumeMonitor();
        }

        private void ellipse6_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT9, ref ellipse13_9);
            ResumeMonitor();
        }

        private void ellipse7_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT10, ref ellipse14_10);
            ResumeMonitor();
        }

        private void ellipse8_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT9, ref ellipse14_9);
            ResumeMonitor();
        }

        private void ellipse9_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT10, ref ellipse15_10);
            ResumeMonitor();
        }

        private void ellipse10_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT9, ref ellipse15_9);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy19 to Copy21 use the same four-registers-per-group layout for BIT2 and BIT1. Copy19
        /// starts again at A244, so its first pair of fields is ellipse4_2 and ellipse4_1.
        /// </summary>
        private void ellipse3_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", MSA.Ennumerations.BITS.BIT2, ref ellipse4_2);
            ResumeMonitor();
        }

        private void ellipse4_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", MSA.Ennumerations.BITS.BIT1, ref ellipse4_1);
            ResumeMonitor();
        }

        private void ellipse5_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", MSA.Ennumerations.BITS.BIT2, ref ellipse5_2);
            ResumeMonitor();
        }

        private void ellipse6_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", MSA.Ennumerations.BITS.BIT1, ref ellipse5_1);
            ResumeMonitor();
        }

        private void ellipse7_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", MSA.Ennumerations.BITS.BIT2, ref ellipse6_2);
            ResumeMonitor();
        }

        private void ellipse8_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", MSA.Ennumerations.BITS.BIT1, ref ellipse6_1);
            ResumeMonitor();
        }

        private void ellipse9_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", MSA.Ennumerations.BITS.BIT2, ref ellipse7_2);
            ResumeMonitor();
        }

        private void ellipse10_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", MSA.Ennumerations.BITS.BIT1, ref ellipse7_1);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy20 handles A248 to A24B for BIT2 and BIT1, with the even-numbered handler writing
        /// the BIT1 field, e.g. ellipse4_Copy20 to ellipse8_1.
        /// </summary>
        private void ellipse3_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", MSA.Ennumerations.BITS.BIT2, ref ellipse8_2);
            ResumeMonitor();
        }

        private void ellipse4_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", MSA.Ennumerations.BITS.BIT1, ref ellipse8_1);
            ResumeMonitor();
        }

        private void ellipse5_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", MSA.Ennumerations.BITS.BIT2, ref ellipse9_2);
            ResumeMonitor();
        }

        private void ellipse6_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", MSA.Ennumerations.BITS.BIT1, ref ellipse9_1);
            ResumeMonitor();
        }

        private void ellipse7_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", MSA.Ennumerations.BITS.BIT2, ref ellipse10_2);
            ResumeMonitor();
        }

        private void ellipse8_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", MSA.Ennumerations.BITS.BIT1, ref ellipse10_1);
            ResumeMonitor();
        }

        private void ellipse9_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT2, ref ellipse11_2);
            ResumeMonitor();
        }

        private void ellipse10_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT1, ref ellipse11_1);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy21 covers A24C to A24F for BIT2 and BIT1, which completes that bit pair across all
        /// twelve registers.
        /// </summary>
        private void ellipse3_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT2, ref ellipse12_2);
            ResumeMonitor();
        }

        private void ellipse4_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT1, ref ellipse12_1);
            ResumeMonitor();
        }

        private void ellipse5_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT2, ref ellipse13_2);
            ResumeMonitor();
        }

        private void ellipse6_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT1, ref ellipse13_1);
            ResumeMonitor();
        }

        private void ellipse7_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT2, ref ellipse14_2);
            ResumeMonitor();
        }

        private void ellipse8_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT1, ref ellipse14_1);
            ResumeMonitor();
        }

        private void ellipse9_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT2, ref ellipse15_2);
            ResumeMonitor();
        }

        private void ellipse10_Copy21_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT1, ref ellipse15_1);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy22 to Copy24 repeat the layout for BIT6 and BIT5, with Copy22 again starting at
        /// A244; for example ellipse4_Copy22 maps to A244 BIT5 and ellipse4_5.
        /// </summary>
        private void ellipse3_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", MSA.Ennumerations.BITS.BIT6, ref ellipse4_6);
            ResumeMonitor();
        }

        private void ellipse4_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A244", MSA.Ennumerations.BITS.BIT5, ref ellipse4_5);
            ResumeMonitor();
        }

        private void ellipse5_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", MSA.Ennumerations.BITS.BIT6, ref ellipse5_6);
            ResumeMonitor();
        }

        private void ellipse6_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A245", MSA.Ennumerations.BITS.BIT5, ref ellipse5_5);
            ResumeMonitor();
        }

        private void ellipse7_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", MSA.Ennumerations.BITS.BIT6, ref ellipse6_6);
            ResumeMonitor();
        }

        private void ellipse8_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A246", MSA.Ennumerations.BITS.BIT5, ref ellipse6_5);
            ResumeMonitor();
        }

        private void ellipse9_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", MSA.Ennumerations.BITS.BIT6, ref ellipse7_6);
            ResumeMonitor();
        }

        private void ellipse10_Copy22_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A247", MSA.Ennumerations.BITS.BIT5, ref ellipse7_5);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy23 takes A248 to A24B for BIT6 and BIT5.
        /// </summary>
        private void ellipse3_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", MSA.Ennumerations.BITS.BIT6, ref ellipse8_6);
            ResumeMonitor();
        }

        private void ellipse4_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A248", MSA.Ennumerations.BITS.BIT5, ref ellipse8_5);
            ResumeMonitor();
        }

        private void ellipse5_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", MSA.Ennumerations.BITS.BIT6, ref ellipse9_6);
            ResumeMonitor();
        }

        private void ellipse6_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A249", MSA.Ennumerations.BITS.BIT5, ref ellipse9_5);
            ResumeMonitor();
        }

        private void ellipse7_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", MSA.Ennumerations.BITS.BIT6, ref ellipse10_6);
            ResumeMonitor();
        }

        private void ellipse8_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24A", MSA.Ennumerations.BITS.BIT5, ref ellipse10_5);
            ResumeMonitor();
        }

        private void ellipse9_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT6, ref ellipse11_6);
            ResumeMonitor();
        }

        private void ellipse10_Copy23_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24B", MSA.Ennumerations.BITS.BIT5, ref ellipse11_5);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy24 takes A24C to A24F, which completes the BIT6/BIT5 pairs for all twelve registers.
        /// </summary>
        private void ellipse3_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT6, ref ellipse12_6);
            ResumeMonitor();
        }

        private void ellipse4_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24C", MSA.Ennumerations.BITS.BIT5, ref ellipse12_5);
            ResumeMonitor();
        }

        private void ellipse5_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT6, ref ellipse13_6);
            ResumeMonitor();
        }

        private void ellipse6_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24D", MSA.Ennumerations.BITS.BIT5, ref ellipse13_5);
            ResumeMonitor();
        }

        private void ellipse7_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT6, ref ellipse14_6);
            ResumeMonitor();
        }

        private void ellipse8_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24E", MSA.Ennumerations.BITS.BIT5, ref ellipse14_5);
            ResumeMonitor();
        }

        private void ellipse9_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT6, ref ellipse15_6);
            ResumeMonitor();
        }

        private void ellipse10_Copy24_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            msaManager.EnableRegisterCheckbox("A24F", MSA.Ennumerations.BITS.BIT5, ref ellipse15_5);
            ResumeMonitor();
        }

        /// <summary>
        /// Runs a timed pattern test over sixteen lanes. It selects the pattern, blocks for the
        /// number of seconds typed in tb_sec1, deasserts, then reads one bit count and sixteen
        /// per-lane error counts. It shows each count and the count divided by the bit count.
        /// Everything runs synchronously inside the click handler, so the window handles no other
        /// input and does not repaint until it returns.
        /// </summary>
        private void button16_Click(object sender, RoutedEventArgs e)
        {
            // Any exception in this block, from a device call or from parsing tb_sec1, is shown in
            // a message box and the remaining steps are skipped.
            try
            {
                PauseMonitor();
                // The wait cursor is set after PauseMonitor. Both the catch block and the lines
                // after the try set it back to Arrow.
                this.Cursor = Cursors.Wait;
                // SumBit and the EC values are doubles, so the ratios below use floating-point
                // division; with integers, 3 / 1000000 would truncate to 0.
                double SumBit = 0;
                double EC_0 = 0;
                double EC_1 = 0;
                double EC_2 = 0;
                double EC_3 = 0;
                double EC_4 = 0;
                double EC_5 = 0;
                double EC_6 = 0;
                double EC_7 = 0;
                double EC_8 = 0;
                double EC_9 = 0;
                double EC_10 = 0;
                double EC_11 = 0;
                double EC_12 = 0;
                double EC_13 = 0;
                double EC_14 = 0;
                double EC_15 = 0;

                // isACO chooses between each msaManager call and its _ACO counterpart. The flag is
                // read again at every step, so one run uses a single set of calls only as long as
                // nothing changes the flag during the handler.
                if (!isACO)
                    msaManager.SelectPRBSPATTERN();
                else
                    msaManager.SelectPRBSPATTERN_ACO();

                // tb_sec1 is read as whole seconds and converted to milliseconds, so "5" gives
                // 5000. Text such as "1.5", or an empty box, makes Convert.ToInt32 throw a
                // FormatException, which the catch shows as a message. A negative number gives a
                // negative delay, and Thread.Sleep rejects that with an exception that also ends
                // in the catch.
                int val = Convert.ToInt32(tb_sec1.Text) * 1000;
                // Thread.Sleep blocks the UI thread for the whole interval; the deassert and all
                // count reads start only after it returns.
                System.Threading.Thread.Sleep(val);

                // The deassert call always comes before any count is read, on both the plain and
                // the ACO path.
                if (!isACO)
                    msaManager.DeassertPRBSEnable();
                else
                    msaManager.DeassertPRBSEnable_ACO();

                // The bit count is read once and used as the denominator for all sixteen ratios.
                if (!isACO)
                    SumBit = msaManager.NetworkLaneBitCount();
                else
                    SumBit = msaManager.NetworkLaneBitCount_ACO();

                // The two branches differ only in register addresses: A290 to A29F on the plain
                // path and B310 to B31F on the ACO path. Lane n is read at the base address plus n
                // in hex, so lane 10 is A29A or B31A.
                if (!isACO)
                {
                    EC_0 = msaManager.NetworkLaneErrorCount("A290");
                    EC_1 = msaManager.NetworkLaneErrorCount("A291");
                    EC_2 = msaManager.NetworkLaneErrorCount("A292");
                    EC_3 = msaManager.NetworkLaneErrorCount("A293");
                    EC_4 = msaManager.NetworkLaneErrorCount("A294");
                    EC_5 = msaManager.NetworkLaneErrorCount("A295");
                    EC_6 = msaManager.NetworkLaneErrorCount("A296");
                    EC_7 = msaManager.NetworkLaneErrorCount("A297");
                    EC_8 = msaManager.NetworkLaneErrorCount("A298");
                    EC_9 = msaManager.NetworkLaneErrorCount("A299");
                    EC_10 = msaManager.NetworkLaneErrorCount("A29A");
                    EC_11 = msaManager.NetworkLaneErrorCount("A29B");
                    EC_12 = msaManager.NetworkLaneErrorCount("A29C");
                    EC_13 = msaManager.NetworkLaneErrorCount("A29D");
                    EC_14 = msaManager.NetworkLaneErrorCount("A29E");
                    EC_15 = msaManager.NetworkLaneErrorCount("A29F");
                }
                else
                {
                    EC_0 = msaManager.NetworkLaneErrorCount("B310");
                    EC_1 = msaManager.NetworkLaneErrorCount("B311");
                    EC_2 = msaManager.NetworkLaneErrorCount("B312");
                    EC_3 = msaManager.NetworkLaneErrorCount("B313");
                    EC_4 = msaManager.NetworkLaneErrorCount("B314");
                    EC_5 = msaManager.NetworkLaneErrorCount("B315");
                    EC_6 = msaManager.NetworkLaneErrorCount("B316");
                    EC_7 = msaManager.NetworkLaneErrorCount("B317");
                    EC_8 = msaManager.NetworkLaneErrorCount("B318");
                    EC_9 = msaManager.NetworkLaneErrorCount("B319");
                    EC_10 = msaManager.NetworkLaneErrorCount("B31A");
                    EC_11 = msaManager.NetworkLaneErrorCount("B31B");
                    EC_12 = msaManager.NetworkLaneErrorCount("B31C");
                    EC_13 = msaManager.NetworkLaneErrorCount("B31D");
                    EC_14 = msaManager.NetworkLaneErrorCount("B31E");
                    EC_15 = msaManager.NetworkLaneErrorCount("B31F");
                }

                // The text boxes are written only after all sixteen counts are read, so a failure
                // in any read leaves every tb_EC and tb_BER box showing its previous value.
                tb_EC_0.Text = EC_0.ToString();
                tb_EC_1.Text = EC_1.ToString();
                tb_EC_2.Text = EC_2.ToString();
                tb_EC_3.Text = EC_3.ToString();
                tb_EC_4.Text = EC_4.ToString();
                tb_EC_5.Text = EC_5.ToString();
                tb_EC_6.Text = EC_6.ToString();
                tb_EC_7.Text = EC_7.ToString();
                tb_EC_8.Text = EC_8.ToString();
                tb_EC_9.Text = EC_9.ToString();
                tb_EC_10.Text = EC_10.ToString();
                tb_EC_11.Text = EC_11.ToString();
                tb_EC_12.Text = EC_12.ToString();
                tb_EC_13.Text = EC_13.ToString();
                tb_EC_14.Text = EC_14.ToString();
                tb_EC_15.Text = EC_15.ToString();

                // Each ratio is the count divided by SumBit in double arithmetic; for example, 3
                // errors over 2,000,000,000 bits shows 1.5E-09. If SumBit is 0, a zero count gives
                // NaN and a nonzero count gives positive infinity, because double division by zero
                // does not throw.
                tb_BER_0.Text = (EC_0 / SumBit).ToString();
                tb_BER_1.Text = (EC_1 / SumBit).ToString();
                tb_BER_2.Text = (EC_2 / SumBit).ToString();
                tb_BER_3.Text = (EC_3 / SumBit).ToString();
                tb_BER_4.Text = (EC_4 / SumBit).ToString();
                tb_BER_5.Text = (EC_5 / SumBit).ToString();
                tb_BER_6.Text = (EC_6 / SumBit).ToString();
                tb_BER_7.Text = (EC_7 / SumBit).ToString();
                tb_BER_8.Text = (EC_8 / SumBit).ToString();
                tb_BER_9.Text = (EC_9 / SumBit).ToString();
                tb_BER_10.Text = (EC_10 / SumBit).ToString();
                tb_BER_11.Text = (EC_11 / SumBit).ToString();
                tb_BER_12.Text = (EC_12 / SumBit).ToString();
                tb_BER_13.Text = (EC_13 / SumBit).ToString();
                tb_BER_14.Text = (EC_14 / SumBit).ToString();
                tb_BER_15.Text = (EC_15 / SumBit).ToString();
            }
            catch (Exception ex)
            {
                // On error the message is shown first, then the cursor and monitor are restored
                // here. The catch does not return, so execution continues to the same two steps
                // below.
                MessageBox.Show(ex.Message);
                this.Cursor = Cursors.Arrow;
                ResumeMonitor();
            }

            // These two steps run after a normal finish and also after the catch block has handled
            // an exception.
            this.Cursor = Cursors.Arrow;
            ResumeMonitor();
        }

        /// <summary>
        /// Rebuilds the device list when the drop-down opens, but only once mainInitialized is set
        /// and only when msaManager reports a different number of devices than the stored
        /// deviceCount. Otherwise the existing items and selection stay as they are.
        /// </summary>
        private void cb_usb_DropDownOpened(object sender, EventArgs e)
        {
            // GetDeviceCount is called here and again below; the stored deviceCount comes from the
            // second call.
            if (mainInitialized && deviceCount != msaManager.GetDeviceCount())
            {
                PauseMonitor();
                // Clearing the items can change the selection. isDetectHWdone is false at that
                // point and is true again by the time SelectedIndex is set to 0.
                isDetectHWdone = false;
                deviceCount = msaManager.GetDeviceCount();
                cb_usb.Items.Clear();
                // The items are the device indexes themselves, 0 to deviceCount - 1: with three
                // devices the list is 0, 1, 2, and with zero devices no items are added.
                for (int i = 0; i < deviceCount; i++)
                {
                    cb_usb.Items.Add(i);
                }
                isDetectHWdone = true;
                // After a rebuild the selection always returns to the first entry, even if another
                // device was selected before.
                cb_usb.SelectedIndex = 0;
                // ResumeMonitor is reached only on this path; when the count has not changed, the
                // monitor was never paused.
                ResumeMonitor();
            }
        }
    }
}
