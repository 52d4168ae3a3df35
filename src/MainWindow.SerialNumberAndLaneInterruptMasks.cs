/*
 * Programs and configures a module over MDIO through msaManager from WPF event handlers. A radio
 * button switches vendor I/O and then disables a set of group boxes. One button writes a stored
 * checksum and fixed register values. The serial-number text box has increment, decrement and
 * digit-only validation, and a submit routine writes a five-digit serial, recomputes the checksum,
 * pulses a port bit and verifies the result. A grid of click handlers each pass one register and
 * bit to EnableRegisterCheckbox. Every handler that touches hardware, except
 * radioButton64_Checked, brackets that access with PauseMonitor and ResumeMonitor; the
 * serial-number handlers share the num field and the tbox_serialNum text.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Data;

using CFP.MSA;
using CFP.MSA.Ennumerations;




namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Host interface


        /// <summary>
        /// Runs when radioButton64 becomes checked. It calls SetVendor_IO(0x01) without pausing the
        /// monitor, and only a true result disables the group boxes below; nothing in this handler
        /// enables them again.
        /// </summary>
        private void radioButton64_Checked(object sender, RoutedEventArgs e)
        {

            // On a false result the group boxes keep their current enabled state and no message is
            // shown.
            if (this.msaManager.SetVendor_IO(0x01))
            {
                // Disables groupBox41 through groupBox48 and groupBox50; groupBox49 is not touched
                // here.
                this.groupBox41.IsEnabled = false;
                this.groupBox42.IsEnabled = false;
                this.groupBox43.IsEnabled = false;
                this.groupBox44.IsEnabled = false;
                this.groupBox45.IsEnabled = false;
                this.groupBox46.IsEnabled = false;
                this.groupBox47.IsEnabled = false;
                this.groupBox48.IsEnabled = false;
                this.groupBox50.IsEnabled = false;

            }
        }




        /// <summary>
        /// Writes the value held in GlbChecksum to register 807F, then fixed values to 8401, 8180
        /// and 8402, in that order, between PauseMonitor and ResumeMonitor.
        /// </summary>
        private void button41_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();

            // The cast keeps the low 16 bits of GlbChecksum. None of the WriteMDIO results are
            // checked, so a failed write still ends with the button disabled.
            this.msaManager.WriteMDIO("807F", (ushort)GlbChecksum);
            this.msaManager.WriteMDIO("8401", 0);
            this.msaManager.WriteMDIO("8180", 0);
            // 80 is decimal, so the register receives 0x50.
            this.msaManager.WriteMDIO("8402", 80);

            ResumeMonitor();
            // Disabled after ResumeMonitor whatever the write outcomes were.
            this.button41.IsEnabled = false;
            
        }






        /// <summary>
        /// Increments the number in tbox_serialNum through the shared num field. For example, "41"
        /// becomes "42", and an empty box is treated as 0 and becomes "1".
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (this.tbox_serialNum.Text != "")
            {
                // Int32.Parse throws FormatException on text it cannot read and OverflowException
                // on digits beyond 2147483647.
                num = Int32.Parse(this.tbox_serialNum.Text);
                num++;
                this.tbox_serialNum.Text = num.ToString();
            }
            else
            {
                num = 0;
                num++;
                this.tbox_serialNum.Text = num.ToString();
            }
        }

        /// <summary>
        /// Decrements the same way: "42" becomes "41", and an empty box or "0" becomes "-1".
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            if (this.tbox_serialNum.Text != "")
            {
                num = Int32.Parse(this.tbox_serialNum.Text);
                num--;
                this.tbox_serialNum.Text = num.ToString();
            }
            else
            {
                // The result can be negative, and text such as "-1" does not match the digit-only
                // pattern in tbox_serialNum_TextChanged.
                num = 0;
                num--;
                this.tbox_serialNum.Text = num.ToString();
            }
        }

        /// <summary>
        /// Checks every text change against a digits-only pattern. Any other character, including a
        /// minus sign or a space, clears the whole box and shows a message.
        /// </summary>
        private void tbox_serialNum_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The * quantifier lets the empty string match, so an empty box is accepted.
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"^[0-9]*$");

            if (!r.IsMatch(tbox_serialNum.Text))
            {
                // Setting Text raises TextChanged again. The empty string matches the pattern, so
                // the handler does not loop or show a second message.
                tbox_serialNum.Text = "";
                MessageBox.Show("Only positive numbers may be entered");

            }

        }




        /// <summary>
        /// Programs a five-digit serial number into the module and verifies it. It validates and
        /// zero-pads the text, then writes one ASCII digit to each of registers 804D–8051. It sums
        /// 127 registers from 0x8000 into a checksum, writes that to 807F and writes 0x0020 to
        /// A004, which must then read back 0x0020 from A016. Finally it pulses bit 0x20 of port
        /// 0x04 low then high and reads 807F back for comparison. A failed step shows a message and
        /// stops.
        /// </summary>
        private void btn_submit_Click(object sender, RoutedEventArgs e)
        {
            // Running sum of the register values read below; only its low byte is kept.
            int crc = 0;
            // Holds the register values read back; the read loop fills indices 0 to 126.
            int[] vendor_data = new int[128];

            int port;


            // An empty box only gets a message and then reaches the ResumeMonitor at the end of
            // the method.
            if (tbox_serialNum.Text == "")
            {
                MessageBox.Show("Please enter a number in the box");
            }
            else
            {
                int length;



                // The length test comes first, so the && short-circuits before Int32.Parse sees
                // more than five characters and cannot overflow. The range test rejects negatives
                // that fit in five characters: "-1234" parses to -1234 and fails.
                if (this.tbox_serialNum.Text.Length <= 5 && 0 <= Int32.Parse(this.tbox_serialNum.Text) && Int32.Parse(this.tbox_serialNum.Text) < 100000)
                {
                    string text = this.tbox_serialNum.Text;
                    length = text.Length;
                    // Left-pads the text with zeros to exactly five characters by copying it into
                    // the right end of "00000". For "42", length is 2 and n starts at 3, so
                    // number[3] = text[0] and number[4] = text[1], giving "00042".
                    System.Text.StringBuilder number = new System.Text.StringBuilder("00000");
                    int n = 5 - length;
                    while (n < 5)
                    {
                        // The index n - 5 + length maps the last buffer slot (n = 4) to the last
                        // text character (length - 1), and the first copied slot (n = 5 - length)
                        // to text[0].
                        number[n] = text[n - 5 + length];
                        n++;
                    }
                    // Each digit becomes one ASCII byte, '0' through '9' being 0x30 through 0x39.
                    byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(number.ToString());


                    // From here on, each early return calls ResumeMonitor itself, and the
                    // remaining paths reach the call at the end of the method.
                    PauseMonitor();

                    // Each byte is formatted as hex text and parsed back as hex, which gives the
                    // same value: '4' gives "34", then 0x34. Register 804D receives the leftmost
                    // digit and 8051 the rightmost. The && chain stops at the first failed write,
                    // so earlier registers may already hold new digits when the else branch runs.
                    if (   this.msaManager.WriteMDIO(1, 0x804D, ushort.Parse((asciiBytes[0].ToString("X")), System.Globalization.NumberStyles.HexNumber))
                        && this.msaManager.WriteMDIO(1, 0x804E, ushort.Parse((asciiBytes[1].ToString("X")), System.Globalization.NumberStyles.HexNumber))
                        && this.msaManager.WriteMDIO(1, 0x804F, ushort.Parse((asciiBytes[2].ToString("X")), System.Globalization.NumberStyles.HexNumber))
                        && this.msaManager.WriteMDIO(1, 0x8050, ushort.Parse((asciiBytes[3].ToString("X")), System.Globalization.NumberStyles.HexNumber))
                        && this.msaManager.WriteMDIO(1, 0x8051, ushort.Parse((asciiBytes[4].ToString("X")), System.Globalization.NumberStyles.HexNumber)))
                    {
                        //readvendorbytes
                        for (int i = 0; i < 127; i++)
                            vendor_data[i] = this.msaManager.ReadMDIO(0x8000 + i);

                        // calculate checksum
                        for (int i = 0; i < 127; i++)
                            crc += vendor_data[i];
                        // The loops above read registers 0x8000 through 0x807E, including the five
                        // just written, and add the values. Only the low byte is kept, so a sum of
                        // 0x1A3C gives 0x3C. Register 807F, just after the summed range, receives
                        // this value next.
                        this.GlbChecksumSerialNumber = (crc & 0xFF);

                        // Fixed waits separate the MDIO steps; nothing is polled.
                        Thread.Sleep(50);
                        // Only the boolean result of this write decides whether the sequence
                        // continues.
                        if (this.msaManager.WriteMDIO("807F", (ushort)this.GlbChecksumSerialNumber))
                        {

                        }
                        else
                        {
                            // Resumes the monitor before returning, because the return skips the
                            // ResumeMonitor at the end.
                            MessageBox.Show("Module not programmed, check host connection.");
                            ResumeMonitor();
                            return;
                        }

                        Thread.Sleep(50);

                        //Load vendor data into the transmitter.
                        this.msaManager.WriteMDIO("A004", 0x0020);

                        // Waits one second after writing 0x0020 to A004. That write's own result
                        // is not checked, so the A016 readback below decides this step.
                        Thread.Sleep(1000);

                        // Any value other than exactly 0x0020 counts as failure.
                        if (this.msaManager.ReadMDIO("A016") != 0x0020)
                        {
                            MessageBox.Show("Module not programmed, check host connection.");
                            ResumeMonitor();
                            return;
                        }



                        //toggleIOReset

                        // get current settings
                        port = msaManager.GetPort(0x04);
                        // GetPort reports failure as -1; any other value is used as the current
                        // port byte.
                        if (port == -1)
                        {
                            MessageBox.Show("Module not programmed, check host connection.");
                            ResumeMonitor();
                            return;

                        }

                        // Masking with 0xDF clears only bit 0x20 and keeps the others, so 0xFF
                        // becomes 0xDF.
                        port &= 0xDF;//clear the bit.
                        if (!msaManager.SetPort(0x04, port))
                        {
                            MessageBox.Show("Module not programmed, check host connection.");
                            // After a failed clear, the bit is set again and written without
                            // checking the result, aiming to leave the port as it was read.
                            port |= 0x20;//set it again.
                            msaManager.SetPort(0x04, port);
                            ResumeMonitor();
                            return;
                        }

                        // The bit stays cleared for 200 ms before being set again, giving a low
                        // pulse on that bit.
                        Thread.Sleep(200);

                        // Restores bit 0x20; the other bits keep the values returned by GetPort.
                        port |= 0x20;
                        if (!msaManager.SetPort(0x04, port))
                        {
                            MessageBox.Show("Module not programmed, check host connection.");
                            ResumeMonitor();
                            return;
                        }

                        Thread.Sleep(200);

                        // Final check: the checksum register is read back after the pulse and must
                        // equal the low byte computed above.
                        int Crc_test = this.msaManager.ReadMDIO("807F");
                        // On a match the success message shows, and control falls through to the
                        // ResumeMonitor at the end.
                        if (Crc_test == GlbChecksumSerialNumber) MessageBox.Show("Module programmed successfully");
                        else
                        {
                            MessageBox.Show("Module not programmed");
                            ResumeMonitor();
                            return;
                       }
                    }
                    else
                    {
                        // Reached when any of the five digit writes fails; control falls through
                        // to ResumeMonitor.
                        MessageBox.Show("Module not programmed, check host connection.");
                    }
                }
                else
                {
                    // Input with more than five characters or a negative value clears the box
                    // before the message.
                    this.tbox_serialNum.Text = "";
                    MessageBox.Show("At most 5 digits may be entered");
                }
            }
            // Reached on success, after a failed digit write, and after both validation failures;
            // in the validation cases PauseMonitor was not called first.
            ResumeMonitor();
        }





        /// <summary>
        /// Each handler in this grid pauses the monitor, passes one register, one bit and one
        /// ellipse by reference to EnableRegisterCheckbox, then resumes. The grid covers registers
        /// A254–A25F and bits 15, 14, 13, 7, 6, 4 and 3. With suffix number s (plain Copy = 0), the
        /// bit is the (s / 3)-th of that list and the register is A254 + 4 × (s mod 3) + (ellipse
        /// number − 175). Here that is A254, bit 15.
        /// </summary>
        private void ellipse175_Copy_Click(object sender, RoutedEventArgs e)
        {
            // Passing by ref lets EnableRegisterCheckbox assign a new reference to the field as
            // well as change the control it points to.
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT15, ref ellipse175_Copy);
            ResumeMonitor();
        }

        /// <summary>
        /// ellipse176 is one register on from ellipse175, so this handler uses A255.
        /// </summary>
        private void ellipse176_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT15, ref ellipse176_Copy);
            ResumeMonitor();
        }

        private void ellipse177_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT15, ref ellipse177_Copy);
            ResumeMonitor();
        }

        private void ellipse178_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT15, ref ellipse178_Copy);
            ResumeMonitor();
        }

        /// <summary>
        /// Suffix Copy1 moves the same four ellipses to the next block of registers, A258–A25B,
        /// still bit 15.
        /// </summary>
        private void ellipse175_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT15, ref ellipse175_Copy1);
            ResumeMonitor();
        }

        private void ellipse176_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT15, ref ellipse176_Copy1);
            ResumeMonitor();
        }

        private void ellipse177_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT15, ref ellipse177_Copy1);
            ResumeMonitor();
        }

        private void ellipse178_Copy1_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT15, ref ellipse178_Copy1);
            ResumeMonitor();
        }

        /// <summary>
        /// Suffix Copy2 covers the last block, A25C–A25F, for bit 15.
        /// </summary>
        private void ellipse175_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT15, ref ellipse175_Copy2);
            ResumeMonitor();
        }

        private void ellipse176_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT15, ref ellipse176_Copy2);
            ResumeMonitor();
        }

        private void ellipse177_Copy2_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT15, ref ellipse177_Copy2);
            ResumeMonitor();
        }

        private void ellipse178_Copy2_Click(object sender, RoutedEventArgs e)
        {
            // Last register of the bit-15 row. The next suffix restarts at A254 with the next bit.
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT15, ref ellipse178_Copy2);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy3 starts the bit-14 row: s = 3 gives 3 / 3 = 1, the second bit in the list, and 3
        /// mod 3 = 0, the first block, A254.
        /// </summary>
        private void ellipse175_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT14, ref ellipse175_Copy3);
            ResumeMonitor();
        }

        private void ellipse176_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT14, ref ellipse176_Copy3);
            ResumeMonitor();
        }

        private void ellipse177_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT14, ref ellipse177_Copy3);
            ResumeMonitor();
        }

        private void ellipse178_Copy3_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT14, ref ellipse178_Copy3);
            ResumeMonitor();
        }

        private void ellipse175_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT14, ref ellipse175_Copy4);
            ResumeMonitor();
        }

        private void ellipse176_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT14, ref ellipse176_Copy4);
            ResumeMonitor();
        }

        private void ellipse177_Copy4_Click(object sender, RoutedEventArgs e)
        {
            // Worked case: ellipse177_Copy4 has s = 4, so 4 / 3 = 1 selects bit 14, and A254 + 4 ×
            // 1 + 2 = A25A.
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT14, ref ellipse177_Copy4);
            ResumeMonitor();
        }

        private void ellipse178_Copy4_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT14, ref ellipse178_Copy4);
            ResumeMonitor();
        }

        private void ellipse175_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT14, ref ellipse175_Copy5);
            ResumeMonitor();
        }

        private void ellipse176_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT14, ref ellipse176_Copy5);
            ResumeMonitor();
        }

        private void ellipse177_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT14, ref ellipse177_Copy5);
            ResumeMonitor();
        }

        private void ellipse178_Copy5_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT14, ref ellipse178_Copy5);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy6 starts the bit-13 row at A254.
        /// </summary>
        private void ellipse175_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT13, ref ellipse175_Copy6);
            ResumeMonitor();
        }

        private void ellipse176_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT13, ref ellipse176_Copy6);
            ResumeMonitor();
        }

        private void ellipse177_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT13, ref ellipse177_Copy6);
            ResumeMonitor();
        }

        /// <summary>
        /// ellipse178 in the first block is the fourth register, A257.
        /// </summary>
        private void ellipse178_Copy6_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT13, ref ellipse178_Copy6);
            ResumeMonitor();
        }

        private void ellipse175_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT13, ref ellipse175_Copy7);
            ResumeMonitor();
        }

        private void ellipse176_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT13, ref ellipse176_Copy7);
            ResumeMonitor();
        }

        private void ellipse177_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT13, ref ellipse177_Copy7);
            ResumeMonitor();
        }

        private void ellipse178_Copy7_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT13, ref ellipse178_Copy7);
            ResumeMonitor();
        }

        private void ellipse175_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT13, ref ellipse175_Copy8);
            ResumeMonitor();
        }

        private void ellipse176_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT13, ref ellipse176_Copy8);
            ResumeMonitor();
        }

        private void ellipse177_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT13, ref ellipse177_Copy8);
            ResumeMonitor();
        }

        private void ellipse178_Copy8_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT13, ref ellipse178_Copy8);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy9 starts the bit-7 row: 9 / 3 = 3 selects the fourth bit in the list.
        /// </summary>
        private void ellipse175_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT7, ref ellipse175_Copy9);
            ResumeMonitor();
        }

        private void ellipse176_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT7, ref ellipse176_Copy9);
            ResumeMonitor();
        }

        private void ellipse177_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT7, ref ellipse177_Copy9);
            ResumeMonitor();
        }

        private void ellipse178_Copy9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT7, ref ellipse178_Copy9);
            ResumeMonitor();
        }

        private void ellipse175_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT7, ref ellipse175_Copy10);
            ResumeMonitor();
        }

        private void ellipse176_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT7, ref ellipse176_Copy10);
            ResumeMonitor();
        }

        private void ellipse177_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT7, ref ellipse177_Copy10);
            ResumeMonitor();
        }

        private void ellipse178_Copy10_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT7, ref ellipse178_Copy10);
            ResumeMonitor();
        }

        private void ellipse175_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT7, ref ellipse175_Copy11);
            ResumeMonitor();
        }

        private void ellipse176_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT7, ref ellipse176_Copy11);
            ResumeMonitor();
        }

        private void ellipse177_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT7, ref ellipse177_Copy11);
            ResumeMonitor();
        }

        /// <summary>
        /// Last register of the bit-7 row, A25F.
        /// </summary>
        private void ellipse178_Copy11_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT7, ref ellipse178_Copy11);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy12 starts the bit-6 row at A254.
        /// </summary>
        private void ellipse175_Copy12_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT6, ref ellipse175_Copy12);
            ResumeMonitor();
        }

        private void ellipse176_Copy12_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT6, ref ellipse176_Copy12);
            ResumeMonitor();
        }

        private void ellipse177_Copy12_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT6, ref ellipse177_Copy12);
            ResumeMonitor();
        }

        private void ellipse178_Copy12_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT6, ref ellipse178_Copy12);
            ResumeMonitor();
        }

        private void ellipse175_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT6, ref ellipse175_Copy13);
            ResumeMonitor();
        }

        private void ellipse176_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT6, ref ellipse176_Copy13);
            ResumeMonitor();
        }

        private void ellipse177_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT6, ref ellipse177_Copy13);
            ResumeMonitor();
        }

        private void ellipse178_Copy13_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT6, ref ellipse178_Copy13);
            ResumeMonitor();
        }

        private void ellipse175_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT6, ref ellipse175_Copy14);
            ResumeMonitor();
        }

        private void ellipse176_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT6, ref ellipse176_Copy14);
            ResumeMonitor();
        }

        private void ellipse177_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT6, ref ellipse177_Copy14);
            ResumeMonitor();
        }

        private void ellipse178_Copy14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT6, ref ellipse178_Copy14);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy15 starts the bit-4 row; bit 5 is not in this grid.
        /// </summary>
        private void ellipse175_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT4, ref ellipse175_Copy15);
            ResumeMonitor();
        }

        private void ellipse176_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT4, ref ellipse176_Copy15);
            ResumeMonitor();
        }

        private void ellipse177_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT4, ref ellipse177_Copy15);
            ResumeMonitor();
        }

        private void ellipse178_Copy15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT4, ref ellipse178_Copy15);
            ResumeMonitor();
        }

        private void ellipse175_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT4, ref ellipse175_Copy16);
            ResumeMonitor();
        }

        private void ellipse176_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT4, ref ellipse176_Copy16);
            ResumeMonitor();
        }

        private void ellipse177_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT4, ref ellipse177_Copy16);
            ResumeMonitor();
        }

        /// <summary>
        /// Second block, fourth register: A258 + 3 = A25B, bit 4.
        /// </summary>
        private void ellipse178_Copy16_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT4, ref ellipse178_Copy16);
            ResumeMonitor();
        }

        private void ellipse175_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT4, ref ellipse175_Copy17);
            ResumeMonitor();
        }

        private void ellipse176_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT4, ref ellipse176_Copy17);
            ResumeMonitor();
        }

        private void ellipse177_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT4, ref ellipse177_Copy17);
            ResumeMonitor();
        }

        private void ellipse178_Copy17_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT4, ref ellipse178_Copy17);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy18 starts the last row, bit 3: 18 / 3 = 6 selects the seventh and final bit in the
        /// list.
        /// </summary>
        private void ellipse175_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A254", BITS.BIT3, ref ellipse175_Copy18);
            ResumeMonitor();
        }

        private void ellipse176_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A255", BITS.BIT3, ref ellipse176_Copy18);
            ResumeMonitor();
        }

        private void ellipse177_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A256", BITS.BIT3, ref ellipse177_Copy18);
            ResumeMonitor();
        }

        private void ellipse178_Copy18_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A257", BITS.BIT3, ref ellipse178_Copy18);
            ResumeMonitor();
        }

        private void ellipse175_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A258", BITS.BIT3, ref ellipse175_Copy19);
            ResumeMonitor();
        }

        private void ellipse176_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A259", BITS.BIT3, ref ellipse176_Copy19);
            ResumeMonitor();
        }

        private void ellipse177_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25A", BITS.BIT3, ref ellipse177_Copy19);
            ResumeMonitor();
        }

        private void ellipse178_Copy19_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25B", BITS.BIT3, ref ellipse178_Copy19);
            ResumeMonitor();
        }

        /// <summary>
        /// Copy20 is the third block of the bit-3 row, A25C–A25F.
        /// </summary>
        private void ellipse175_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25C", BITS.BIT3, ref ellipse175_Copy20);
            ResumeMonitor();
        }

        private void ellipse176_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25D", BITS.BIT3, ref ellipse176_Copy20);
            ResumeMonitor();
        }

        private void ellipse177_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25E", BITS.BIT3, ref ellipse177_Copy20);
            ResumeMonitor();
        }

        /// <summary>
        /// Last grid handler: A25F, bit 3.
        /// </summary>
        private void ellipse178_Copy20_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A25F", BITS.BIT3, ref ellipse178_Copy20);
            ResumeMonitor();
        }

        /// <summary>
        /// Outside the grid: register A244, bit 15. The control passed by ref is ellipse4_15, not a
        /// field named after this handler.
        /// </summary>
        private void ellipse3_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A244", BITS.BIT15, ref ellipse4_15);
            ResumeMonitor();
        }

        /// <summary>
        /// Same register A244, bit 12, passing ellipse4_12 by ref.
        /// </summary>
        private void ellipse4_Copy_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor(); this.msaManager.EnableRegisterCheckbox("A244", BITS.BIT12, ref ellipse4_12);
            ResumeMonitor();
        }

        #endregion

   
    }
}
