/*
 * Reads two 16-word register blocks and four single registers through msaManager.ReadMDIO and
 * shows each selected bit as the checked state of a control on the main window. The isACO flag
 * picks which address set is read. The code after the read is the same for both sets. The reads
 * sit between PauseMonitor and ResumeMonitor. All control updates happen after the monitor is
 * resumed and use only local copies of the words. Nothing is written back to the device: the
 * controls only mirror what was read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CFP.MSA;
using CFP.MSA.Ennumerations;

namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
              /// <summary>
              /// Click handler for the refresh button. It runs on the WPF UI thread, so the window
              /// waits until all 36 reads are done (16 + 16 block words plus 4 single registers).
              /// It uses nothing from sender or e. Every mapped control's checked state is
              /// overwritten with the device value, whatever the user had set there before.
              /// </summary>
              private void b_RefreshInterruptMasks_Click(object sender, RoutedEventArgs e)
        {
            // Snapshot of the first block. Element i holds the word read from block base + i. In
            // either branch the loop fills all sixteen elements before the mapping code reads any
            // of them.
            ushort[] localIntData = new ushort[16];
            // Snapshot of the second block, laid out the same way. Further down, each group of
            // sixteen controls takes one bit position from all sixteen of these words.
            ushort[] localIntData2 = new ushort[16];
            // Pausing first keeps the monitor off the bus while the reads below run. Each branch
            // calls ResumeMonitor once, after its last read. The reads have no try/finally, so if
            // any read throws, the method exits before ResumeMonitor is reached.
            PauseMonitor();

            // These are declared without values. The C# definite-assignment check still passes
            // because both branches assign all four before the bit mapping reads them.
            ushort config_1, rx3, rx1, rx2;
            // isACO chooses the address set. When false, the block bases are 0xa240 and 0xa250 and
            // the singles are "A028" to "A02B". When true, the bases are 0xb1e0 and 0xb200 and the
            // singles are "B028" to "B02B".
            if (!isACO)
            {
                // Walks offsets 0 to 15 and reads one word from each block per step, so the two
                // blocks are read interleaved. For mask = 3 it reads 0xa243 into localIntData[3]
                // and then 0xa253 into localIntData2[3]. The ranges 0xa240-0xa24f and
                // 0xa250-0xa25f sit next to each other, so this branch covers 32 consecutive
                // addresses.
                for (int mask = 0; mask < 16; mask++)
                {
                    // The ReadMDIO result is cast to ushort. In the default unchecked context that
                    // keeps only the low 16 bits, so a result of 0x10005 would be stored as
                    // 0x0005.
                    localIntData[mask] = (ushort)msaManager.ReadMDIO(0xa240 + mask);
                    // The second block is read in the same step as the first, so the two arrays
                    // fill together. If a read throws partway through, the remaining elements stay
                    // at zero, but the mapping code is never reached to show them.
                    localIntData2[mask] = (ushort)msaManager.ReadMDIO(0xa250 + mask);
                }

                // The single registers use the string form of the address. The variable names do
                // not follow address order: rx3 is "A029", rx1 is "A02A", rx2 is "A02B", and rx3
                // is read last of the four.
                config_1 = (ushort)msaManager.ReadMDIO("A028");
                rx1 = (ushort)msaManager.ReadMDIO("A02A");
                rx2 = (ushort)msaManager.ReadMDIO("A02B");
                rx3 = (ushort)msaManager.ReadMDIO("A029");

                // Resume the Monitors for the other thread
                ResumeMonitor();
               

            }
            else
            {
                // Same loop with other bases. For mask = 3 it reads 0xb1e3 and 0xb203. Here the
                // blocks are not adjacent: the first ends at 0xb1ef and the second starts at
                // 0xb200, so 0xb1f0 to 0xb1ff are not read. Array indices, not addresses, link the
                // words to the controls, so both address sets share the same mapping.
                for (int mask = 0; mask < 16; mask++)
                {
                    // Offset 15 reaches 0xb1ef, the last word of this first block.
                    localIntData[mask] = (ushort)msaManager.ReadMDIO(0xb1e0 + mask);
                    localIntData2[mask] = (ushort)msaManager.ReadMDIO(0xb200 + mask);
                }

                // Same four registers as the other branch, with "B" in place of "A", stored in the
                // same variables. The code after the if/else therefore needs no branch of its own.
                config_1 = (ushort)msaManager.ReadMDIO("B028");
                rx1 = (ushort)msaManager.ReadMDIO("B02A");
                rx2 = (ushort)msaManager.ReadMDIO("B02B");
                rx3 = (ushort)msaManager.ReadMDIO("B029");

                // Resume the Monitors for the other thread
                ResumeMonitor();

              
            }
            // From here on only the local copies are used and there is no more bus access. Words 0
            // to 3 of the first block feed controls with irregular names. Word 0, bits 0 to 15,
            // goes to ellipse64, 150, 149, 63, 32, 118, 117, 31, 12, 98, 97, 11, 4, 90, 89, 3 in
            // that order. To move a bit to another control, change only the index and bit on that
            // control's line.
            this.ellipse64.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT0);
            this.ellipse150.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT1);
            this.ellipse149.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT2);
            this.ellipse63.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT3);
            this.ellipse32.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT4);
            this.ellipse118.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT5);
            this.ellipse117.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT6);
            this.ellipse31.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT7);
            this.ellipse12.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT8);
            this.ellipse98.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT9);
            this.ellipse97.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT10);
            this.ellipse11.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT11);
            this.ellipse4.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT12);
            this.ellipse90.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT13);
            this.ellipse89.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT14);
            this.ellipse3.IsChecked = msaManager.IsBitSet16(localIntData[00], BITS.BIT15);
            // Word 1 follows word 0's pattern with each ellipse number raised by 2: bit 0 goes to
            // ellipse66 instead of ellipse64, and bit 15 to ellipse5 instead of ellipse3. The rise
            // is 2 per word, so word 3 bit 12 goes to ellipse 4 + 2×3 = ellipse10.
            this.ellipse66.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT0);
            this.ellipse152.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT1);
            this.ellipse151.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT2);
            this.ellipse65.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT3);
            this.ellipse34.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT4);
            this.ellipse120.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT5);
            this.ellipse119.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT6);
            this.ellipse33.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT7);
            this.ellipse14.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT8);
            this.ellipse100.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT9);
            this.ellipse99.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT10);
            this.ellipse13.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT11);
            this.ellipse6.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT12);
            this.ellipse92.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT13);
            this.ellipse91.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT14);
            this.ellipse5.IsChecked = msaManager.IsBitSet16(localIntData[01], BITS.BIT15);
            // Word 2 uses numbers 4 above word 0's: bit 0 goes to ellipse68, bit 12 to ellipse8,
            // and bit 15 to ellipse7.
            this.ellipse68.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT0);
            this.ellipse154.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT1);
            this.ellipse153.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT2);
            this.ellipse67.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT3);
            this.ellipse36.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT4);
            this.ellipse122.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT5);
            this.ellipse121.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT6);
            this.ellipse35.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT7);
            this.ellipse16.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT8);
            this.ellipse102.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT9);
            this.ellipse101.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT10);
            this.ellipse15.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT11);
            this.ellipse8.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT12);
            this.ellipse94.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT13);
            this.ellipse93.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT14);
            this.ellipse7.IsChecked = msaManager.IsBitSet16(localIntData[02], BITS.BIT15);
            // Word 3 closes the irregular group with numbers 6 above word 0's: ellipse70 for bit 0
            // through ellipse9 for bit 15.
            this.ellipse70.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT0);
            this.ellipse156.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT1);
            this.ellipse155.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT2);
            this.ellipse69.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT3);
            this.ellipse38.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT4);
            this.ellipse124.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT5);
            this.ellipse123.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT6);
            this.ellipse37.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT7);
            this.ellipse18.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT8);
            this.ellipse104.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT9);
            this.ellipse103.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT10);
            this.ellipse17.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT11);
            this.ellipse10.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT12);
            this.ellipse96.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT13);
            this.ellipse95.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT14);
            this.ellipse9.IsChecked = msaManager.IsBitSet16(localIntData[03], BITS.BIT15);
            // Words 4 to 15 use regular names: ellipseW_B shows bit B of localIntData[W]. For
            // example, ellipse7_12 gets bit 12 of word 7, which came from 0xa247 or 0xb1e7
            // depending on isACO. This word came from 0xa244 or 0xb1e4.
            this.ellipse4_0.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT0);
            this.ellipse4_1.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT1);
            this.ellipse4_2.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT2);
            this.ellipse4_3.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT3);
            this.ellipse4_4.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT4);
            this.ellipse4_5.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT5);
            this.ellipse4_6.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT6);
            this.ellipse4_7.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT7);
            this.ellipse4_8.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT8);
            this.ellipse4_9.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT9);
            this.ellipse4_10.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT10);
            this.ellipse4_11.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT11);
            this.ellipse4_12.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT12);
            this.ellipse4_13.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT13);
            this.ellipse4_14.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT14);
            this.ellipse4_15.IsChecked = msaManager.IsBitSet16(localIntData[04], BITS.BIT15);
            // Word 5, read from 0xa245 or 0xb1e5. Bits 0 to 15 go in order to ellipse5_0 through
            // ellipse5_15.
            this.ellipse5_0.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT0);
            this.ellipse5_1.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT1);
            this.ellipse5_2.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT2);
            this.ellipse5_3.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT3);
            this.ellipse5_4.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT4);
            this.ellipse5_5.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT5);
            this.ellipse5_6.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT6);
            this.ellipse5_7.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT7);
            this.ellipse5_8.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT8);
            this.ellipse5_9.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT9);
            this.ellipse5_10.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT10);
            this.ellipse5_11.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT11);
            this.ellipse5_12.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT12);
            this.ellipse5_13.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT13);
            this.ellipse5_14.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT14);
            this.ellipse5_15.IsChecked = msaManager.IsBitSet16(localIntData[05], BITS.BIT15);
            // Word 6, read from 0xa246 or 0xb1e6, mapped bit for bit to ellipse6_0 through
            // ellipse6_15.
            this.ellipse6_0.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT0);
            this.ellipse6_1.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT1);
            this.ellipse6_2.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT2);
            this.ellipse6_3.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT3);
            this.ellipse6_4.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT4);
            this.ellipse6_5.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT5);
            this.ellipse6_6.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT6);
            this.ellipse6_7.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT7);
            this.ellipse6_8.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT8);
            this.ellipse6_9.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT9);
            this.ellipse6_10.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT10);
            this.ellipse6_11.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT11);
            this.ellipse6_12.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT12);
            this.ellipse6_13.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT13);
            this.ellipse6_14.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT14);
            this.ellipse6_15.IsChecked = msaManager.IsBitSet16(localIntData[06], BITS.BIT15);
            // Word 7, read from 0xa247 or 0xb1e7. Same one-control-per-bit layout.
            this.ellipse7_0.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT0);
            this.ellipse7_1.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT1);
            this.ellipse7_2.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT2);
            this.ellipse7_3.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT3);
            this.ellipse7_4.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT4);
            this.ellipse7_5.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT5);
            this.ellipse7_6.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT6);
            this.ellipse7_7.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT7);
            this.ellipse7_8.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT8);
            this.ellipse7_9.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT9);
            this.ellipse7_10.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT10);
            this.ellipse7_11.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT11);
            this.ellipse7_12.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT12);
            this.ellipse7_13.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT13);
            this.ellipse7_14.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT14);
            this.ellipse7_15.IsChecked = msaManager.IsBitSet16(localIntData[07], BITS.BIT15);
            // Word 8, read from 0xa248 or 0xb1e8. In 0xa248 the low hex digit equals the word
            // index, so 0xa240 + 8.
            this.ellipse8_0.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT0);
            this.ellipse8_1.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT1);
            this.ellipse8_2.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT2);
            this.ellipse8_3.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT3);
            this.ellipse8_4.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT4);
            this.ellipse8_5.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT5);
            this.ellipse8_6.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT6);
            this.ellipse8_7.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT7);
            this.ellipse8_8.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT8);
            this.ellipse8_9.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT9);
            this.ellipse8_10.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT10);
            this.ellipse8_11.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT11);
            this.ellipse8_12.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT12);
            this.ellipse8_13.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT13);
            this.ellipse8_14.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT14);
            this.ellipse8_15.IsChecked = msaManager.IsBitSet16(localIntData[08], BITS.BIT15);
            // Word 9, read from 0xa249 or 0xb1e9, mapped to ellipse9_0 through ellipse9_15.
            this.ellipse9_0.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT0);
            this.ellipse9_1.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT1);
            this.ellipse9_2.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT2);
            this.ellipse9_3.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT3);
            this.ellipse9_4.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT4);
            this.ellipse9_5.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT5);
            this.ellipse9_6.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT6);
            this.ellipse9_7.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT7);
            this.ellipse9_8.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT8);
            this.ellipse9_9.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT9);
            this.ellipse9_10.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT10);
            this.ellipse9_11.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT11);
            this.ellipse9_12.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT12);
            this.ellipse9_13.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT13);
            this.ellipse9_14.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT14);
            this.ellipse9_15.IsChecked = msaManager.IsBitSet16(localIntData[09], BITS.BIT15);
            // Word 10 uses a two-digit index in the names (ellipse10_0 and so on). The word came
            // from 0xa240 + 10 = 0xa24a, or 0xb1e0 + 10 = 0xb1ea.
            this.ellipse10_0.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT0);
            this.ellipse10_1.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT1);
            this.ellipse10_2.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT2);
            this.ellipse10_3.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT3);
            this.ellipse10_4.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT4);
            this.ellipse10_5.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT5);
            this.ellipse10_6.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT6);
            this.ellipse10_7.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT7);
            this.ellipse10_8.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT8);
            this.ellipse10_9.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT9);
            this.ellipse10_10.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT10);
            this.ellipse10_11.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT11);
            this.ellipse10_12.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT12);
            this.ellipse10_13.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT13);
            this.ellipse10_14.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT14);
            this.ellipse10_15.IsChecked = msaManager.IsBitSet16(localIntData[10], BITS.BIT15);
            // Word 11, read from 0xa24b or 0xb1eb.
            this.ellipse11_0.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT0);
            this.ellipse11_1.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT1);
            this.ellipse11_2.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT2);
            this.ellipse11_3.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT3);
            this.ellipse11_4.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT4);
            this.ellipse11_5.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT5);
            this.ellipse11_6.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT6);
            this.ellipse11_7.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT7);
            this.ellipse11_8.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT8);
            this.ellipse11_9.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT9);
            this.ellipse11_10.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT10);
            this.ellipse11_11.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT11);
            this.ellipse11_12.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT12);
            this.ellipse11_13.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT13);
            this.ellipse11_14.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT14);
            this.ellipse11_15.IsChecked = msaManager.IsBitSet16(localIntData[11], BITS.BIT15);
            // Word 12, read from 0xa24c or 0xb1ec.
            this.ellipse12_0.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT0);
            this.ellipse12_1.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT1);
            this.ellipse12_2.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT2);
            this.ellipse12_3.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT3);
            this.ellipse12_4.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT4);
            this.ellipse12_5.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT5);
            this.ellipse12_6.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT6);
            this.ellipse12_7.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT7);
            this.ellipse12_8.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT8);
            this.ellipse12_9.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT9);
            this.ellipse12_10.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT10);
            this.ellipse12_11.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT11);
            this.ellipse12_12.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT12);
            this.ellipse12_13.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT13);
            this.ellipse12_14.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT14);
            this.ellipse12_15.IsChecked = msaManager.IsBitSet16(localIntData[12], BITS.BIT15);
            // Word 13, read from 0xa24d or 0xb1ed.
            this.ellipse13_0.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT0);
            this.ellipse13_1.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT1);
            this.ellipse13_2.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT2);
            this.ellipse13_3.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT3);
            this.ellipse13_4.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT4);
            this.ellipse13_5.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT5);
            this.ellipse13_6.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT6);
            this.ellipse13_7.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT7);
            this.ellipse13_8.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT8);
            this.ellipse13_9.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT9);
            this.ellipse13_10.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT10);
            this.ellipse13_11.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT11);
            this.ellipse13_12.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT12);
            this.ellipse13_13.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT13);
            this.ellipse13_14.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT14);
            this.ellipse13_15.IsChecked = msaManager.IsBitSet16(localIntData[13], BITS.BIT15);
            // Word 14, read from 0xa24e or 0xb1ee.
            this.ellipse14_0.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT0);
            this.ellipse14_1.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT1);
            this.ellipse14_2.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT2);
            this.ellipse14_3.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT3);
            this.ellipse14_4.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT4);
            this.ellipse14_5.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT5);
            this.ellipse14_6.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT6);
            this.ellipse14_7.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT7);
            this.ellipse14_8.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT8);
            this.ellipse14_9.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT9);
            this.ellipse14_10.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT10);
            this.ellipse14_11.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT11);
            this.ellipse14_12.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT12);
            this.ellipse14_13.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT13);
            this.ellipse14_14.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT14);
            this.ellipse14_15.IsChecked = msaManager.IsBitSet16(localIntData[14], BITS.BIT15);
            // Word 15 is the last word, read from 0xa24f or 0xb1ef. After this group, 256 controls
            // (16 words × 16 bits) cover every bit of the first block.
            this.ellipse15_0.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT0);
            this.ellipse15_1.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT1);
            this.ellipse15_2.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT2);
            this.ellipse15_3.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT3);
            this.ellipse15_4.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT4);
            this.ellipse15_5.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT5);
            this.ellipse15_6.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT6);
            this.ellipse15_7.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT7);
            this.ellipse15_8.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT8);
            this.ellipse15_9.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT9);
            this.ellipse15_10.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT10);
            this.ellipse15_11.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT11);
            this.ellipse15_12.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT12);
            this.ellipse15_13.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT13);
            this.ellipse15_14.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT14);
            this.ellipse15_15.IsChecked = msaManager.IsBitSet16(localIntData[15], BITS.BIT15);

            // The second block is shown by column: each group of sixteen lines takes one bit from
            // all sixteen words. This group takes bit 15. Words 0 to 3 go to ellipse175 to
            // ellipse178. Words 4 to 15 reuse those four names with the suffixes _Copy, _Copy1 and
            // _Copy2, four words per suffix. For example, localIntData2[9] (from 0xa259 or 0xb209)
            // is the second word of the 8-11 group, so it goes to ellipse176_Copy1.
            this.ellipse175.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT15);
            this.ellipse176.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT15);
            this.ellipse177.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT15);
            this.ellipse178.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT15);
            this.ellipse175_Copy.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT15);
            this.ellipse176_Copy.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT15);
            this.ellipse177_Copy.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT15);
            this.ellipse178_Copy.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT15);
            this.ellipse175_Copy1.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT15);
            this.ellipse176_Copy1.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT15);
            this.ellipse177_Copy1.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT15);
            this.ellipse178_Copy1.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT15);
            this.ellipse175_Copy2.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT15);
            this.ellipse176_Copy2.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT15);
            this.ellipse177_Copy2.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT15);
            this.ellipse178_Copy2.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT15);

            // Bit 14 of each second-block word. Words 0 to 3 go to ellipse185 to ellipse188, then
            // to the suffixes _Copy3 to _Copy5. The first suffix number rises by 3 from one bit
            // group to the next.
            this.ellipse185.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT14);
            this.ellipse186.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT14);
            this.ellipse187.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT14);
            this.ellipse188.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT14);
            this.ellipse175_Copy3.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT14);
            this.ellipse176_Copy3.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT14);
            this.ellipse177_Copy3.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT14);
            this.ellipse178_Copy3.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT14);
            this.ellipse175_Copy4.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT14);
            this.ellipse176_Copy4.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT14);
            this.ellipse177_Copy4.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT14);
            this.ellipse178_Copy4.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT14);
            this.ellipse175_Copy5.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT14);
            this.ellipse176_Copy5.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT14);
            this.ellipse177_Copy5.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT14);
            this.ellipse178_Copy5.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT14);

            // Bit 13 of each word. Words 0 to 3 go to ellipse195 to ellipse198, and words 4 to 15
            // to _Copy6 through _Copy8.
            this.ellipse195.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT13);
            this.ellipse196.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT13);
            this.ellipse197.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT13);
            this.ellipse198.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT13);
            this.ellipse175_Copy6.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT13);
            this.ellipse176_Copy6.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT13);
            this.ellipse177_Copy6.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT13);
            this.ellipse178_Copy6.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT13);
            this.ellipse175_Copy7.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT13);
            this.ellipse176_Copy7.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT13);
            this.ellipse177_Copy7.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT13);
            this.ellipse178_Copy7.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT13);
            this.ellipse175_Copy8.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT13);
            this.ellipse176_Copy8.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT13);
            this.ellipse177_Copy8.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT13);
            this.ellipse178_Copy8.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT13);


            // Bit 7 of each word. Bits 12 to 8 of the second-block words set no control in this
            // method. Words 0 to 3 go to ellipse205 to ellipse208, and the rest to _Copy9 through
            // _Copy11.
            this.ellipse205.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT7);
            this.ellipse206.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT7);
            this.ellipse207.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT7);
            this.ellipse208.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT7);
            this.ellipse175_Copy9.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT7);
            this.ellipse176_Copy9.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT7);
            this.ellipse177_Copy9.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT7);
            this.ellipse178_Copy9.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT7);
            this.ellipse175_Copy10.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT7);
            this.ellipse176_Copy10.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT7);
            this.ellipse177_Copy10.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT7);
            this.ellipse178_Copy10.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT7);
            this.ellipse175_Copy11.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT7);
            this.ellipse176_Copy11.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT7);
            this.ellipse177_Copy11.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT7);
            this.ellipse178_Copy11.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT7);


            // Bit 6 of each word. Words 0 to 3 go to ellipse215 to ellipse218, and the rest to
            // _Copy12 through _Copy14.
            this.ellipse215.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT6);
            this.ellipse216.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT6);
            this.ellipse217.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT6);
            this.ellipse218.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT6);
            this.ellipse175_Copy12.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT6);
            this.ellipse176_Copy12.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT6);
            this.ellipse177_Copy12.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT6);
            this.ellipse178_Copy12.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT6);
            this.ellipse175_Copy13.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT6);
            this.ellipse176_Copy13.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT6);
            this.ellipse177_Copy13.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT6);
            this.ellipse178_Copy13.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT6);
            this.ellipse175_Copy14.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT6);
            this.ellipse176_Copy14.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT6);
            this.ellipse177_Copy14.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT6);
            this.ellipse178_Copy14.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT6);

            // Bit 4 of each word; bit 5 sets no control here. Words 0 to 3 go to ellipse225 to
            // ellipse228, and the rest to _Copy15 through _Copy17.
            this.ellipse225.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT4);
            this.ellipse226.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT4);
            this.ellipse227.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT4);
            this.ellipse228.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT4);
            this.ellipse175_Copy15.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT4);
            this.ellipse176_Copy15.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT4);
            this.ellipse177_Copy15.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT4);
            this.ellipse178_Copy15.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT4);
            this.ellipse175_Copy16.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT4);
            this.ellipse176_Copy16.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT4);
            this.ellipse177_Copy16.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT4);
            this.ellipse178_Copy16.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT4);
            this.ellipse175_Copy17.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT4);
            this.ellipse176_Copy17.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT4);
            this.ellipse177_Copy17.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT4);
            this.ellipse178_Copy17.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT4);

            // Bit 3 is the last column. Words 0 to 3 go to ellipse235 to ellipse238, and the rest
            // to _Copy18 through _Copy20. Across the seven groups, bits 15, 14, 13, 7, 6, 4 and 3
            // of each word are shown, 112 controls in total.
            this.ellipse235.IsChecked = msaManager.IsBitSet16(localIntData2[00], BITS.BIT3);
            this.ellipse236.IsChecked = msaManager.IsBitSet16(localIntData2[01], BITS.BIT3);
            this.ellipse237.IsChecked = msaManager.IsBitSet16(localIntData2[02], BITS.BIT3);
            this.ellipse238.IsChecked = msaManager.IsBitSet16(localIntData2[03], BITS.BIT3);
            this.ellipse175_Copy18.IsChecked = msaManager.IsBitSet16(localIntData2[04], BITS.BIT3);
            this.ellipse176_Copy18.IsChecked = msaManager.IsBitSet16(localIntData2[05], BITS.BIT3);
            this.ellipse177_Copy18.IsChecked = msaManager.IsBitSet16(localIntData2[06], BITS.BIT3);
            this.ellipse178_Copy18.IsChecked = msaManager.IsBitSet16(localIntData2[07], BITS.BIT3);
            this.ellipse175_Copy19.IsChecked = msaManager.IsBitSet16(localIntData2[08], BITS.BIT3);
            this.ellipse176_Copy19.IsChecked = msaManager.IsBitSet16(localIntData2[09], BITS.BIT3);
            this.ellipse177_Copy19.IsChecked = msaManager.IsBitSet16(localIntData2[10], BITS.BIT3);
            this.ellipse178_Copy19.IsChecked = msaManager.IsBitSet16(localIntData2[11], BITS.BIT3);
            this.ellipse175_Copy20.IsChecked = msaManager.IsBitSet16(localIntData2[12], BITS.BIT3);
            this.ellipse176_Copy20.IsChecked = msaManager.IsBitSet16(localIntData2[13], BITS.BIT3);
            this.ellipse177_Copy20.IsChecked = msaManager.IsBitSet16(localIntData2[14], BITS.BIT3);
            this.ellipse178_Copy20.IsChecked = msaManager.IsBitSet16(localIntData2[15], BITS.BIT3);
            // config_1, from "A028" or "B028": bits 0 to 8 map in order to checkBox6 through
            // checkBox14, so bit n drives checkBox(6 + n). For example, bit 4 drives checkBox10.
            // Bits 9 to 15 set no control.
            this.checkBox6.IsChecked=msaManager.IsBitSet16(config_1, BITS.BIT0);        
            this.checkBox7.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT1);
            this.checkBox8.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT2);
            this.checkBox9.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT3);
            this.checkBox10.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT4);
            this.checkBox11.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT5);
            this.checkBox12.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT6);
            this.checkBox13.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT7);
            this.checkBox14.IsChecked = msaManager.IsBitSet16(config_1, BITS.BIT8);

            // rx3, from "A029" or "B029": bit 15 drives an ellipse. Bits 13, 7, 6, 5 and 4 drive
            // checkBox1 through checkBox5 in that order, so here the checkbox number does not
            // follow the bit number.
            this.ellipse248.IsChecked = msaManager.IsBitSet16(rx3, BITS.BIT15);
            this.checkBox1.IsChecked = msaManager.IsBitSet16(rx3, BITS.BIT13);          
            this.checkBox2.IsChecked = msaManager.IsBitSet16(rx3, BITS.BIT7);
            this.checkBox3.IsChecked = msaManager.IsBitSet16(rx3, BITS.BIT6);
            this.checkBox4.IsChecked = msaManager.IsBitSet16(rx3, BITS.BIT5);
            this.checkBox5.IsChecked = msaManager.IsBitSet16(rx3,BITS.BIT4);

            // rx1, from "A02A" or "B02A": only bits 6, 5 and 1 are shown, in descending bit order,
            // on ellipse245, ellipse246 and ellipse247.
            this.ellipse245.IsChecked = msaManager.IsBitSet16(rx1, BITS.BIT6);          
            this.ellipse246.IsChecked =  msaManager.IsBitSet16(rx1, BITS.BIT5);
            this.ellipse247.IsChecked =  msaManager.IsBitSet16(rx1, BITS.BIT1);

            // rx2, from "A02B" or "B02B": bits 0 to 11 map to twelve ellipses in groups of four
            // with the shape low, high, high−1, low−1 (88, 174, 173, 87 for bits 0 to 3). Each
            // name is 2 below its match in the previous group, so bit 4 goes to ellipse86 and bit
            // 8 to ellipse84. Bits 12 to 15 set no control.
            this.ellipse88.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT0);
            this.ellipse174.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT1);
            this.ellipse173.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT2);
            this.ellipse87.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT3);
            this.ellipse86.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT4);
            this.ellipse172.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT5);
            this.ellipse171.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT6);
            this.ellipse85.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT7);
            this.ellipse84.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT8);
            this.ellipse170.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT9);
            this.ellipse169.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT10);
            this.ellipse83.IsChecked = msaManager.IsBitSet16(rx2, BITS.BIT11);
     
        }
    }
}
