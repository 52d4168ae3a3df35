/*
 * Event handlers for the main window's threshold, loopback, memory dump, testing and vendor I/O
 * tabs, talking to the module through msaManager and to the loopback board through LBConnection.
 * Most handlers that touch msaManager bracket the access with PauseMonitor and ResumeMonitor, so
 * the background monitor and the handler do not use the link at the same time. The dump handlers
 * share column 1 of dgv_MemoryContent_LB: button32 fills it from the loopback EEPROM, button35
 * saves the grid to CSV, button34 reloads column 1 from such a CSV, and button33 writes column 1
 * back to the EEPROM. The vendor I/O handlers share temp_VND_IO_port and the VND_IO_Refresh flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CFP.MSA;
using CFP.MSA.Ennumerations;
using System.Windows.Threading;

using System.IO.Ports;
using System.ComponentModel;
using WinForms=System.Windows.Forms;
using System.Globalization;


namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {


#region Threshold settings tab

        /// <summary>
        /// Writes four thresholds as 16-bit values, each split into a high byte and a low byte, to
        /// registers 80A8 to 80AF. Each box is parsed with the current culture, multiplied by 2000
        /// and truncated toward zero by the cast. For example, 1.5 becomes 3000 (0x0BB8), so 0x0B
        /// goes to the even register and 0xB8 to the odd one. The register pairs are filled from
        /// textBox54, textBox55, textBox57 and textBox56, in that order.
        /// </summary>
        private void button23_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UInt16 r,t1,t2,t3;
                r = (UInt16)(Double.Parse(textBox54.Text) * 2000);
                t1 = (UInt16)(Double.Parse(textBox56.Text) * 2000);
                t2 = (UInt16)(Double.Parse(textBox55.Text) * 2000);
                t3 = (UInt16)(Double.Parse(textBox57.Text) * 2000);
                // Parsing happens before the pause, so a bad number reaches the catch before any
                // register is written and the monitor is never paused.
                PauseMonitor();
                // The inner finally resumes the monitor even when a write fails. If a write fails,
                // the pairs before it stay written and the outer catch logs the error.
                try
                {
                    msaManager.WriteMDIO("80A8", (UInt16)((r & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80A9", (UInt16)(r & 0x00FF));

                    msaManager.WriteMDIO("80AA", (UInt16)((t2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80AB", (UInt16)(t2 & 0x00FF));

                    msaManager.WriteMDIO("80AC", (UInt16)((t3 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80AD", (UInt16)(t3 & 0x00FF));

                    msaManager.WriteMDIO("80AE", (UInt16)((t1 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80AF", (UInt16)(t1 & 0x00FF));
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

        }

        /// <summary>
        /// The four TextChanged handlers and the four ValueChanged handlers below keep each box and
        /// its slider in step. A box only moves its slider when the text parses, so partial input
        /// such as "-" leaves the slider where it is.
        /// </summary>
        private void textBox58_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            if (Double.TryParse(textBox58.Text, out d))
                slider21.Value = d;
        }

        private void textBox59_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            if (Double.TryParse(textBox59.Text, out d))
                slider22.Value = d;
        }

        private void textBox60_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            if (Double.TryParse(textBox60.Text, out d))
                slider23.Value = d;
        }

        private void textBox61_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            if (Double.TryParse(textBox61.Text, out d))
                slider24.Value = d;
        }



        private void slider21_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // This fires only when the slider value actually changes, which ends the box-to-slider
            // loop. It may reformat what was typed, for example "1.50" becomes "1.5".
            textBox58.Text = slider21.Value.ToString();
        }

        private void slider22_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox59.Text = slider22.Value.ToString();
        }

        private void slider23_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox60.Text = slider23.Value.ToString();
        }

        private void slider24_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox61.Text = slider24.Value.ToString();
        }

        /// <summary>
        /// Same byte-pair scheme as button23, but scaled by 10000 and written to 80B0 to 80B7. For
        /// example, 0.25 becomes 2500 (0x09C4), so 0x09 is written first and then 0xC4.
        /// </summary>
        private void button24_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UInt16 r, t1, t2, t3;
                r = (UInt16)(Double.Parse(textBox58.Text) * 10000);
                t1 = (UInt16)(Double.Parse(textBox60.Text) * 10000);
                t2 = (UInt16)(Double.Parse(textBox59.Text) * 10000);
                t3 = (UInt16)(Double.Parse(textBox61.Text) * 10000);
                PauseMonitor();
                try
                {
                    msaManager.WriteMDIO("80B0", (UInt16)((r & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80B1", (UInt16)(r & 0x00FF));

                    msaManager.WriteMDIO("80B2", (UInt16)((t2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80B3", (UInt16)(t2 & 0x00FF));

                    msaManager.WriteMDIO("80B4", (UInt16)((t3 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80B5", (UInt16)(t3 & 0x00FF));

                    msaManager.WriteMDIO("80B6", (UInt16)((t1 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80B7", (UInt16)(t1 & 0x00FF));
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
        }

        /// <summary>
        /// Unlike the handlers above, the TryParse result is ignored here. Text that does not parse
        /// leaves d at 0, so the slider moves to 0, or to its minimum if 0 is out of range.
        /// </summary>
        private void textBox62_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox62.Text, out d);
            slider25.Value = d;
        }

        private void textBox63_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox63.Text, out d);
            slider26.Value = d;
        }

        private void textBox64_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox64.Text, out d);
            slider27.Value = d;
        }

        private void textBox65_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox65.Text, out d);
            slider28.Value = d;
        }

        private void slider25_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox62.Text = slider25.Value.ToString();
        }

        private void slider26_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox63.Text = slider26.Value.ToString();
        }

        private void slider27_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox64.Text = slider27.Value.ToString();
        }

        private void slider28_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox65.Text = slider28.Value.ToString();
        }

        /// <summary>
        /// Scaled by 256 and written to 80B8 to 80BF in the same high-then-low order. For example,
        /// 12.5 becomes 3200 (0x0C80), so 0x0C and then 0x80 are written.
        /// </summary>
        private void button25_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UInt16 r, t1, t2, t3;
                r = (UInt16)(Double.Parse(textBox62.Text) * 256);
                t1 = (UInt16)(Double.Parse(textBox64.Text) * 256);
                t2 = (UInt16)(Double.Parse(textBox63.Text) * 256);
                t3 = (UInt16)(Double.Parse(textBox65.Text) * 256);
                PauseMonitor();
                try
                {
                    msaManager.WriteMDIO("80B8", (UInt16)((r & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80B9", (UInt16)(r & 0x00FF));

                    msaManager.WriteMDIO("80BA", (UInt16)((t2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80BB", (UInt16)(t2 & 0x00FF));

                    msaManager.WriteMDIO("80BC", (UInt16)((t3 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80BD", (UInt16)(t3 & 0x00FF));

                    msaManager.WriteMDIO("80BE", (UInt16)((t1 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80BF", (UInt16)(t1 & 0x00FF));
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

        }

        /// <summary>
        /// As with textBox62, text that does not parse sets the paired slider to 0.
        /// </summary>
        private void textBox66_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox66.Text, out d);
            slider29.Value = d;
        }

        private void textBox67_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox67.Text, out d);
            slider30.Value = d;
        }

        private void textBox68_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox68.Text, out d);
            slider31.Value = d;
        }

        private void textBox69_TextChanged(object sender, TextChangedEventArgs e)
        {
            Double d;
            Double.TryParse(textBox69.Text, out d);
            slider32.Value = d;
        }

        private void slider29_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox66.Text = slider29.Value.ToString();
        }

        private void slider30_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox67.Text = slider30.Value.ToString();
        }

        private void slider31_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox68.Text = slider31.Value.ToString();
        }

        private void slider32_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox69.Text = slider32.Value.ToString();
        }

        /// <summary>
        /// Scaled by 10000 like button24, but the pairs go to 80C0 to 80C7. The register order
        /// again follows textBox66, textBox67, textBox69 and textBox68.
        /// </summary>
        private void button26_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UInt16 r, t1, t2, t3;
                r = (UInt16)(Double.Parse(textBox66.Text) * 10000);
                t1 = (UInt16)(Double.Parse(textBox68.Text) * 10000);
                t2 = (UInt16)(Double.Parse(textBox67.Text) * 10000);
                t3 = (UInt16)(Double.Parse(textBox69.Text) * 10000);
                PauseMonitor();
                try
                {
                    msaManager.WriteMDIO("80C0", (UInt16)((r & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80C1", (UInt16)(r & 0x00FF));

                    msaManager.WriteMDIO("80C2", (UInt16)((t2 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80C3", (UInt16)(t2 & 0x00FF));

                    msaManager.WriteMDIO("80C4", (UInt16)((t3 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80C5", (UInt16)(t3 & 0x00FF));

                    msaManager.WriteMDIO("80C6", (UInt16)((t1 & 0xFF00) >> 8));
                    msaManager.WriteMDIO("80C7", (UInt16)(t1 & 0x00FF));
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
        } 
#endregion

        /// <summary>
        /// Opens the Maintenace dialog modally. Only when its passed flag is set does it reveal the
        /// testing and threshold tabs and two group boxes, and take MaxCurrent from the dialog's
        /// first text box.
        /// </summary>
        private void label1_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Maintenace mtw = new Maintenace();
            mtw.ShowDialog();
            mtw.passwordBox1.Focus();
            if (mtw.passed)
            {
            

                tab_testing.Visibility = Visibility.Visible;
                tab_Treshold.Visibility = Visibility.Visible;
                groupBox33.Visibility = Visibility.Visible;
                groupBox34.Visibility = Visibility.Visible;
                // float.Parse uses the current culture and throws if the text is not a number,
                // because nothing catches it here.
                MaxCurrent = float.Parse(mtw.textBox1.Text);
            }
        }

        #region Loop Back Tab

        /// <summary>
        /// Toggles the loopback connection. Before connecting it pauses the monitor and drops any
        /// msaManager connection, and the monitor stays paused for as long as the loopback is
        /// connected. A failed connect resumes the monitor at once. A failed disconnect keeps the
        /// monitor paused and leaves the button text unchanged.
        /// </summary>
        private void button31_Click(object sender, RoutedEventArgs e)
        {
            if (LBConnection.IsConnected() == false)
            {
                if (MessageBox.Show("Please verify that USB cable is plugged into CFP LoopBack Module (ML4013) before proceeding", "Connect to Device", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation) == MessageBoxResult.OK)
                {
                    PauseMonitor();
                    if (msaManager.IsConnected())
                        msaManager.Disconnect();
                    if (LBConnection.Connect() == true)
                    {
                        button31.Content = "Disconnect";
                    }
                    else
                        ResumeMonitor();
                }
            }
            else
            {
                if (LBConnection.Disconnect() == true)
                {
                    button31.Content = "Connect";
                    ResumeMonitor();
                }
                else
                    PauseMonitor();
            }

        }

        private void button8_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is passed as is, so -1 reaches GetPort when no entry is selected.
            Int32 port = comboBox14.SelectedIndex;
            Int32 value = LBConnection.GetPort(port);
            // Shown as at least two hex digits, for example 5 becomes "05", in the same form
            // button27 parses back.
            textBox71.Text = value.ToString("X2");
        }

        private void button27_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Int32 port = comboBox14.SelectedIndex;
                // Hex parsing accepts digits without a "0x" prefix. The prefix, or anything else
                // that is not hex, throws and is shown in the catch's message box.
                Int32 value = Int32.Parse(textBox71.Text, NumberStyles.HexNumber);
                if (LBConnection.SetPort(port, value) == false)
                    MessageBox.Show("Could not Set Port.");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); };
        }
        /// <summary>
        /// Reads one EEPROM word at the hex address in textBox73 into textBox74 as hex. It does
        /// nothing while the loopback is disconnected.
        /// </summary>
        private void button28_Click(object sender, RoutedEventArgs e)
        {
            if (LBConnection.IsConnected() == false)
                return;

            try
            {
                UInt16 i1Value = 0;
                // EEPROM_Read fills i1Value through ref. It stays 0 if the call does not set it.
                LBConnection.EEPROM_Read(UInt16.Parse(textBox73.Text, System.Globalization.NumberStyles.HexNumber), ref i1Value);
                textBox74.Text = i1Value.ToString("X");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Writes the hex word in textBox74 to the hex address in textBox73. A false result from
        /// EEPROM_Write, a parse failure and an exception each produce a different message.
        /// </summary>
        private void button29_Click(object sender, RoutedEventArgs e)
        {
            if (LBConnection.IsConnected() == false)
                return;

            try
            {
                if (LBConnection.EEPROM_Write(UInt16.Parse(textBox73.Text, System.Globalization.NumberStyles.HexNumber), UInt16.Parse(textBox74.Text, System.Globalization.NumberStyles.HexNumber)) == false)
                    MessageBox.Show("Setting EEPROM register was unsuccessful.");
                else
                    MessageBox.Show("EEPROM Register Set");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Each slider move sends its value straight to PWM channel 1. The cast to byte truncates
        /// the fraction, so 127.8 becomes 127. The same holds for slider5 on channel 2 and slider6
        /// on channel 3.
        /// </summary>
        private void slider4_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox75.Text = slider4.Value.ToString();
            LBConnection.Set_PWM_x(1, (byte)slider4.Value);
        }

        private void slider5_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox76.Text = slider5.Value.ToString();
            LBConnection.Set_PWM_x(2, (byte)slider5.Value);
        }

        private void slider6_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox77.Text = slider6.Value.ToString();
            LBConnection.Set_PWM_x(3, (byte)slider6.Value);
        }

        /// <summary>
        /// Integer division by 256 keeps only the high byte of the reading. For example, 0x1A80
        /// (6784) shows as 26.
        /// </summary>
        private void button30_Click(object sender, RoutedEventArgs e)
        {
            UInt16 value = 0;
            LBConnection.Get_Temp(ref value);
            value /= 256;
            textBox72.Text = value.ToString();

        }

        #endregion

        #region Dump/Save Tab Program

        /// <summary>
        /// Fills column 1 of the 1152-row grid from the loopback EEPROM one read at a time, after a
        /// confirmation. The loop runs on the UI thread, so the window stays unresponsive until it
        /// ends, and the wait cursor shows this.
        /// </summary>
        private void button32_Click(object sender, RoutedEventArgs e)
        {
            if (!LBConnection.IsConnected())
            {
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Add("Please Connect to ML4013 device");
            }
            else
            {
                if (MessageBox.Show("This opertaion may take a few minutes,press OK to proceed", "CFP Host", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    Cursor = Cursors.Wait;

                    // Rows 0 to 383 read addresses 0x8000 to 0x817F. Rows 384 to 639 skip 1664
                    // addresses, so row 384 reads 0x8800 and row 639 reads 0x88FF. These rows are
                    // shown as two hex digits.
                    for (int address = 0; address < 640; address++)
                    {
                        dgv_MemoryContent_LB.DataGridView[1, address].Value = LBConnection.EEPROM_Read1((UInt16)(address + 32768 + (address < 384 ? 0 : 1664))).ToString("X2");
                    }
                    // Rows 640 to 1151 are shown as four hex digits and read three blocks. Rows
                    // 640 to 767 read 0xA000 to 0xA07F, rows 768 to 1023 read 0xA200 to 0xA2FF (an
                    // extra 384), and rows 1024 to 1151 read 0xA400 to 0xA47F (a further 256).
                    for (int address = 640; address < 1152; address++)
                    {
                        dgv_MemoryContent_LB.DataGridView[1, address].Value = LBConnection.EEPROM_Read1((UInt16)(address + 32768 + 1664 + 5888 + (address < 768 ? 0 : 384) + (address < 1024 ? 0 : 256))).ToString("X4");
                    }
                    Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Writes column 1 of the grid back to the loopback EEPROM with the same row-to-address
        /// mapping that button32 reads from. There is no confirmation, and each cell is parsed as
        /// hex without a "0x" prefix.
        /// </summary>
        private void button33_Click(object sender, RoutedEventArgs e)
        {
            if (!LBConnection.IsConnected())
            {
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Add("Please Connect to ML4013 device");
            }
            else
            {

                Cursor = Cursors.ArrowCD;
                // Rows 0 to 639 are parsed as bytes, matching the two-digit values button32 writes
                // into them.
                for (int address = 0; address < (384); address++)
                {
                    LBConnection.EEPROM_Write1((UInt16)(address + 32768), Byte.Parse(dgv_MemoryContent_LB.DataGridView[1, address].Value.ToString(), NumberStyles.HexNumber));
                }
                for (int address = (384); address < (640); address++)
                {
                    LBConnection.EEPROM_Write1((UInt16)(address + 1664 + 32768), Byte.Parse(dgv_MemoryContent_LB.DataGridView[1, address].Value.ToString(), NumberStyles.HexNumber));
                }
                // The rows from 640 on are parsed as 16-bit values. The offsets 384 and 256 are
                // added at rows 768 and 1024, so row 640 goes to 0xA000, row 768 to 0xA200 and row
                // 1024 to 0xA400.
                for (int address = (640); address < (1024 - 256); address++)
                {
                    LBConnection.EEPROM_Write1((UInt16)(address + 1664 + 5888 + 32768), UInt16.Parse(dgv_MemoryContent_LB.DataGridView[1, address].Value.ToString(), NumberStyles.HexNumber));
                }
                for (int address = (1024 - 256); address < (1024); address++)
                {
                    LBConnection.EEPROM_Write1((UInt16)(address + 1664 + 5888 + 384 + 32768), UInt16.Parse(dgv_MemoryContent_LB.DataGridView[1, address].Value.ToString(), NumberStyles.HexNumber));
                }
                for (int address = (1024); address < (1152); address++)
                {
                    LBConnection.EEPROM_Write1((UInt16)(address + 1664 + 5888 + 384 + 256 + 32768), UInt16.Parse(dgv_MemoryContent_LB.DataGridView[1, address].Value.ToString(), NumberStyles.HexNumber));
                }
                Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Saves the grid to an ASCII CSV: a timestamp line, a title line, a column-header line,
        /// then one line per grid row.
        /// </summary>
        private void button35_Click(object sender, RoutedEventArgs e)
        {
            WinForms.SaveFileDialog sfd = new WinForms.SaveFileDialog();
            sfd.DefaultExt = ".csv";
            sfd.Filter = "Comma Separated Values (.csv)|*.csv";
            if (sfd.ShowDialog() == WinForms.DialogResult.Cancel)
            {
                return;
            }
            // Every ".csv" is removed and one is appended, so both "dump" and "dump.csv" end up as
            // "dump.csv". FileMode.Create replaces an existing file.
            fGrid = new FileStream(sfd.FileName.Replace(".csv", "") + ".csv", FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            sGrid = new StreamWriter(fGrid, System.Text.Encoding.ASCII);
            sGrid.WriteLine(DateTime.Now);
            {
                sGrid.WriteLine("CFP LB: MSA");
                sGrid.WriteLine("Address, Hex, Decimal, ASCII, MSA Description");
            }


            {
                // 1280 - 128 is 1152, the row count that button32 and button33 use.
                for (int i = 0; i < 1280 - 128; i++)
                {
                    // The hex column gets a "0x" prefix, which button34 strips again when loading.
                    string s = (dgv_MemoryContent_LB.DataGridView[0, i].Value.ToString()) + ",0x" + (dgv_MemoryContent_LB.DataGridView[1, i].Value.ToString()) + "," + (dgv_MemoryContent_LB.DataGridView[2, i].Value.ToString()) + "," +
                    (dgv_MemoryContent_LB.DataGridView[3, i].Value.ToString()) + "," +
                    (dgv_MemoryContent_LB.DataGridView[4, i].Value.ToString());

                    // Line breaks inside a cell become spaces, so each grid row stays on one CSV
                    // line and button34 can read it back with one ReadLine per row.
                    sGrid.WriteLine(s.Replace('\n', ' ').Replace('\r', ' '));
                }
            }

            

            sGrid.Flush();
            // Closing the StreamWriter also closes fGrid.
            sGrid.Close();
        }

        /// <summary>
        /// Loads column 1 of the grid from a CSV written by button35. Only the grid changes;
        /// button33 must be used to write the values to the EEPROM.
        /// </summary>
        private void button34_Click(object sender, RoutedEventArgs e)
        {
            // choose csv
            if (MessageBox.Show("This opertaion may take a few minutes,press OK to proceed", "CFP Host", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                WinForms.OpenFileDialog ofd = new WinForms.OpenFileDialog();
                ofd.Filter = "Comma Separated Values (.csv)|*.csv";
                if (ofd.ShowDialog() == WinForms.DialogResult.Cancel)
                {
                    return;
                }
                sr = new StreamReader(ofd.FileName);
                Cursor = Cursors.Wait;
                try
                {
                    // Skips the three header lines that button35 writes before the rows.
                    sr.ReadLine();
                    sr.ReadLine();
                    sr.ReadLine();
                    int value = 0;

                    for (int address = 0; address < 1280 - 128; address++)
                    {
                        string[] s = sr.ReadLine().Split(',');
                        // Takes the second field and drops its first two characters, the "0x"
                        // prefix. A short file makes ReadLine return null and the split throw. The
                        // message box then shows the error, and the rows already loaded stay in
                        // the grid.
                        dgv_MemoryContent_LB.DataGridView[1, value].Value = s[1].Remove(0, 2);
                        value++;
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                finally
                {
                    // The finally closes the reader and restores the cursor whether or not loading
                    // succeeded.
                    sr.Close();
                    Cursor = Cursors.Arrow;
                }

            }
        }

        #endregion

        #region Testing Tab

        private void button36_Click(object sender, RoutedEventArgs e)
        {
            if (msaManager.IsConnected())
            {
                PauseMonitor();
                // Shows register 9010 from the module in decimal, with the monitor paused around
                // the read.
                textBox78.Text = msaManager.ReadMDIO("9010").ToString();
                ResumeMonitor();
            }
                
        }

        /// <summary>
        /// Writes 0 to module register 8400 and clears the shown value, so a later read in button36
        /// starts from the new count. Failures show a message box.
        /// </summary>
        private void button37_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (msaManager.IsConnected())
                {
                    PauseMonitor();
                    try
                    {
                        msaManager.WriteMDIO("8400", 0);
                        textBox78.Text = "";
                    }
                    finally
                    {
                        ResumeMonitor();
                    }
                }

            }
            catch
            {
                MessageBox.Show("Error setting insertion counter", "CFP Host", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Shows the loopback EEPROM word at 0x8400 in decimal. It does nothing while the loopback
        /// is disconnected.
        /// </summary>
        private void button38_Click(object sender, RoutedEventArgs e)
        {
            if (LBConnection.IsConnected() == false)
                return;

            UInt16 i1Value = LBConnection.EEPROM_Read1(0x8400);
            textBox79.Text = i1Value.ToString();
        }

        /// <summary>
        /// Writes 0 to loopback EEPROM address 0x8400 and clears the shown value. Nothing happens
        /// while the loopback is disconnected.
        /// </summary>
        private void button39_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (LBConnection.IsConnected() == true)
                {
                    LBConnection.EEPROM_Write1(0x8400, 0);
                    textBox79.Text = "";
                }
            }
            catch
            {
                MessageBox.Show("Error setting insertion counter", "CFP Loopback", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion

        #region Other handlers

        private void image1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// IsChecked is a nullable bool, so an indeterminate (null) state counts as unchecked. The
        /// local flag and msaManager's flag are always set to the same value.
        /// </summary>
        private void chk_AutoLog_Click(object sender, RoutedEventArgs e)
        {
            if (chk_AutoLog.IsChecked == true)
            {
                autolog = true;
                msaManager.autolog = true;
            }
            else
            {
                autolog = false;
                msaManager.autolog = false;
            }
               
        }

        /// <summary>
        /// Writes 0x20 to module register A004, then waits 1.5 seconds with the monitor still
        /// paused. The wait blocks the UI thread before the monitor resumes. Errors show the same
        /// message box text as the counter handlers.
        /// </summary>
        private void btn_SaveNVR_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (msaManager.IsConnected())
                {
                    PauseMonitor();
                    try
                    {
                        msaManager.WriteMDIO("A004", 0x20);
                        System.Threading.Thread.Sleep(1500);
                    }
                    finally
                    {
                        ResumeMonitor();
                    }
                }

            }
            catch
            {
                MessageBox.Show("Error setting insertion counter", "CFP Host", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }
        #endregion

        #region Vendor specific IO tab


        /// <summary>
        /// Scratch copy of a vendor port byte. The refresh handler and every bit handler overwrite
        /// it.
        /// </summary>
        Byte temp_VND_IO_port;
        /// <summary>
        /// True while button40 sets the radio buttons. Setting IsChecked raises Checked events, and
        /// this flag stops those handlers from writing the values they were just given back to the
        /// device.
        /// </summary>
        Boolean VND_IO_Refresh = false;

        /// <summary>
        /// Reads port 8 and port 7 with the monitor paused, resumes it, then shows each bit as a
        /// pair of radio buttons (clear/set). Port 8 supplies only bit 0, through radioButton61 and
        /// 62. Port 7 bits 0 to 7 map to the pairs 47/48, 65/66, 49/50, 51/52, 53/54, 55/56, 57/58
        /// and 59/60.
        /// </summary>
        private void button40_Click(object sender, RoutedEventArgs e)
        {
            VND_IO_Refresh = true;

            PauseMonitor();
            radioButton61.IsChecked = (!(msaManager.IsBitSet(msaManager.GetPort(8), BITS.BIT0)));
            radioButton62.IsChecked = (msaManager.IsBitSet(msaManager.GetPort(8), BITS.BIT0));
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            ResumeMonitor();
            // The radio buttons are set from the cached byte after the monitor has resumed, so no
            // further device reads happen here.
            radioButton47.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT0)));
            radioButton48.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT0));
            radioButton65.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT1)));
            radioButton66.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT1));

            radioButton49.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT2)));
            radioButton50.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT2));
            radioButton51.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT3)));
            radioButton52.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT3));
            radioButton53.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT4)));
            radioButton54.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT4));
            radioButton55.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT5)));
            radioButton56.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT5));

            radioButton57.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT6)));
            radioButton58.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT6));
            radioButton59.IsChecked = (!(msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT7)));
            radioButton60.IsChecked = (msaManager.IsBitSet(temp_VND_IO_port, BITS.BIT7));



            VND_IO_Refresh = false;
        }

        /// <summary>
        /// Each bit handler below does a read-modify-write. It reads the port fresh rather than
        /// trusting temp_VND_IO_port, changes one bit and writes the whole byte back, so the other
        /// bits keep their current device values. Here bit 0 of port 7 is cleared. For example,
        /// 0x5B AND 0xFE gives 0x5A.
        /// </summary>
        private void radioButton47_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xfE);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 0 of port 7. For example, 0x5A OR 0x01 gives 0x5B. Only Checked events are
        /// handled, because checking one button of a pair is enough to choose the bit's state.
        /// </summary>
        private void radioButton48_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x01);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();

        }

        /// <summary>
        /// The mask 0xFD clears bit 1. For example, 0x5A becomes 0x58.
        /// </summary>
        private void radioButton65_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xfd);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 1 of port 7.
        /// </summary>
        private void radioButton66_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x02);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// The mask 0xFB clears bit 2 of port 7.
        /// </summary>
        private void radioButton49_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xFb);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 2 of port 7.
        /// </summary>
        private void radioButton50_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x04);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// The mask 0xF7 clears bit 3 of port 7.
        /// </summary>
        private void radioButton51_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xf7);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 3 of port 7.
        /// </summary>
        private void radioButton52_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x08);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// The mask 0xEF clears bit 4 of port 7.
        /// </summary>
        private void radioButton53_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xef);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 4 of port 7.
        /// </summary>
        private void radioButton54_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x10);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// The mask 0xDF clears bit 5 of port 7.
        /// </summary>
        private void radioButton55_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xdf);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 5 of port 7.
        /// </summary>
        private void radioButton56_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x20);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// The mask 0xBF clears bit 6 of port 7.
        /// </summary>
        private void radioButton57_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xbf);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 6 of port 7.
        /// </summary>
        private void radioButton58_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x40);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// The mask 0x7F clears bit 7 of port 7, the top bit. For example, 0xC3 becomes 0x43.
        /// </summary>
        private void radioButton59_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0x7f);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 7 of port 7.
        /// </summary>
        private void radioButton60_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(7));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x80);
            msaManager.SetPort(7, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Same read-modify-write as above, but on port 8, clearing bit 0.
        /// </summary>
        private void radioButton61_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(8));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port & 0xfE);
            msaManager.SetPort(8, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Sets bit 0 of port 8.
        /// </summary>
        private void radioButton62_Checked(object sender, RoutedEventArgs e)
        {
            if (VND_IO_Refresh)
                return;
            PauseMonitor();
            temp_VND_IO_port = (Byte)(msaManager.GetPort(8));
            temp_VND_IO_port = (Byte)(temp_VND_IO_port | 0x01);
            msaManager.SetPort(8, temp_VND_IO_port);
            ResumeMonitor();
        }

        /// <summary>
        /// Calls SetVendor_IO(0) and, only when it returns true, enables nine group boxes. A false
        /// result leaves their enabled state as it was.
        /// </summary>
        private void radioButton63_Checked(object sender, RoutedEventArgs e)
        {
            if (msaManager.SetVendor_IO(0))
            {
                groupBox41.IsEnabled = true;
                groupBox42.IsEnabled = true;
                groupBox43.IsEnabled = true;
                groupBox44.IsEnabled = true;
                groupBox45.IsEnabled = true;
                groupBox46.IsEnabled = true;
                groupBox47.IsEnabled = true;
                groupBox48.IsEnabled = true;
                groupBox50.IsEnabled = true;
            }
        }

        #endregion
    }
}
