/*
 * Event handlers that show and change a module's control registers and copy a 1152-row register
 * map between the device, a grid and a CSV file, all through msaManager. Each handler that touches
 * the device calls PauseMonitor first and ResumeMonitor afterwards. The flag isACO decides whether
 * control registers are addressed in the A0xx or the B0xx range. The map handlers share one
 * row-to-address layout: the refresh fills grid column 1 from the device, the save writes the grid
 * to CSV, the load copies CSV values back into the grid, and a separate write pushes the grid to
 * the device.
 */
namespace CFP
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Threading;
    using System.ComponentModel;
    using CFP.MSA;
    using Ennumerations = CFP.MSA.Ennumerations;
    using System.IO;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Private Setting Functions

        /// <summary>
        /// Writes the selected index as the rate setting of register A012, or B012 when isACO is
        /// set. Selection changes made while initialized is false reach no device.
        /// </summary>
        private void comboBox4_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.RateSelect("A012", comboBox4.SelectedIndex);
                else
                    msaManager.RateSelect("B012", comboBox4.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Writes the selected index into bit 4 of A012/B012. btn_Refresh_Controls_Click also sets
        /// this combo box's SelectedIndex, so a refresh that changes the index raises this handler
        /// and writes the value it just read back to the device.
        /// </summary>
        private void comboBox6_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT4, comboBox6.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT4, comboBox6.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Writes the selected index into bit 9 of A012/B012. A refresh that changes this index
        /// raises this handler in the same way as comboBox6.
        /// </summary>
        private void comboBox12_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A012", Ennumerations.BITS.BIT9, comboBox12.SelectedIndex);
                else
                    msaManager.GeneralControl("B012", Ennumerations.BITS.BIT9, comboBox12.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Writes the selected index into bit 14 of A014/B014.
        /// </summary>
        private void comboBox31_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A014", Ennumerations.BITS.BIT14, comboBox31.SelectedIndex);
                else
                    msaManager.GeneralControl("B014", Ennumerations.BITS.BIT14, comboBox31.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Writes the selected index into bit 7 of A014/B014.
        /// </summary>
        private void comboBox27_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A014", Ennumerations.BITS.BIT7, comboBox27.SelectedIndex);
                else
                    msaManager.GeneralControl("B014", Ennumerations.BITS.BIT7, comboBox27.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Writes the selected index into bit 10 of A014/B014.
        /// </summary>
        private void comboBox28_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (initialized)
            {
                PauseMonitor();
                if (!isACO)
                    msaManager.GeneralControl("A014", Ennumerations.BITS.BIT10, comboBox28.SelectedIndex);
                else
                    msaManager.GeneralControl("B014", Ennumerations.BITS.BIT10, comboBox28.SelectedIndex);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Reads register A010/B010 into the ModuleStates field and lights two indicators from it.
        /// Bit 4 drives elps_MOD_LOPWR and bit 5 drives elps_TX_DIS, each showing Ellipse_On when
        /// the bit is set and Ellipse_Disabled when it is clear.
        /// </summary>
        private void button15_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            if (!isACO)
                msaManager.ReadMDIORegister("A010", ref ModuleStates);
            else
                msaManager.ReadMDIORegister("B010", ref ModuleStates);

            if (msaManager.IsBitSet16(ModuleStates, Ennumerations.BITS.BIT4))
                elps_MOD_LOPWR.Fill = Ellipse_On;
            else
                elps_MOD_LOPWR.Fill = Ellipse_Disabled;

            if (msaManager.IsBitSet16(ModuleStates, Ennumerations.BITS.BIT5))
                elps_TX_DIS.Fill = Ellipse_On;
            else
                elps_TX_DIS.Fill = Ellipse_Disabled;

            ResumeMonitor();
        }

        /// <summary>
        /// Together with textBox70_TextChanged this keeps the slider and the text box in step, so
        /// changing either one updates the other.
        /// </summary>
        private void slider1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            textBox70.Text = slider1.Value.ToString();
        }

        private void textBox70_TextChanged(object sender, TextChangedEventArgs e)
        {
            double WattValue;
            // Text that does not parse as a double is ignored and the slider keeps its value. A
            // number outside the slider's Minimum/Maximum is coerced into that range, and the
            // resulting ValueChanged then writes the coerced value back into the text.
            if (double.TryParse(textBox70.Text, out WattValue))
                slider1.Value = WattValue;
        }

        private void b_SetPWM_Click(object sender, RoutedEventArgs e)
        {
            textBox70.Text = slider1.Value.ToString();
            // Scales the slider value so that 6.5 maps to 255. For example, 3.25 gives
            // 3.25*255/6.5 = 127.5, and the int cast truncates this to 127.
            int PWM = (int)((slider1.Value * 255) / 6.5);

            PauseMonitor();
            // Writes the scaled value to register 9401.
            msaManager.WriteMDIO("9401", (ushort)PWM);
            ResumeMonitor();
        }

        private void slider_Thermal1_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            txt_slider1.Text = slider_Thermal1.Value.ToString();
        }

        private void slider_Thermal2_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            txt_slider2.Text = slider_Thermal2.Value.ToString();
        }

        private void slider_Thermal3_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            txt_slider3.Text = slider_Thermal3.Value.ToString();
        }

        /// <summary>
        /// Runs when the slider releases mouse capture, at the end of a drag. It sends the value
        /// shown in txt_slider1 to register 8401, parsing the text as an unsigned 16-bit integer.
        /// </summary>
        private void slider_Thermal1_LostMouseCapture(object sender, MouseEventArgs e)
        {
            PauseMonitor();
            msaManager.WriteMDIO("8401", UInt16.Parse(txt_slider1.Text));
            ResumeMonitor();
        }

        private void slider_Thermal2_LostMouseCapture(object sender, MouseEventArgs e)
        {
            PauseMonitor();
            ResumeMonitor();
        }

        private void slider_Thermal3_LostMouseCapture(object sender, MouseEventArgs e)
        {
            PauseMonitor();
            ResumeMonitor();
        }

        #endregion

        #region MSA Pages

        /// <summary>
        /// Reads the five control registers from A010 to A014, or B010 to B014 in ACO mode, and
        /// sets each check box and combo box from its bit or bit field. Single-bit fields become
        /// index 0 or 1. Multi-bit fields are masked and shifted down, so a 3-bit field such as
        /// 0x000E gives an index from 0 to 7 and the 2-bit field 0x3000 gives 0 to 3.
        /// </summary>
        private void btn_Refresh_Controls_Click(object sender, RoutedEventArgs e)
        {
            int A010Controls;
            int A011Controls;
            int A012Controls;
            int A013Controls;
            int A014Controls = 0;

            PauseMonitor();
            if (!isACO)
            {
                A010Controls = msaManager.ReadMDIO("A010");
                A011Controls = msaManager.ReadMDIO("A011");
                A012Controls = msaManager.ReadMDIO("A012");
                A013Controls = msaManager.ReadMDIO("A013");
                A014Controls = msaManager.ReadMDIO("A014");
            }
            else//If in ACO mode
            {
                A010Controls = msaManager.ReadMDIO("B010");
                A011Controls = msaManager.ReadMDIO("B011");
                A012Controls = msaManager.ReadMDIO("B012");
                A013Controls = msaManager.ReadMDIO("B013");
                A014Controls = msaManager.ReadMDIO("B014");
            }
            
            checkBox27.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT15);
            checkBox28.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT14);
            checkBox29.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT13);
            checkBox32.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT12);
            checkBox31.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT11);
            checkBox30.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT10);
            checkBox33.IsChecked = msaManager.IsBitSet16(A010Controls, Ennumerations.BITS.BIT9);

            // A011 fields are shown only in this method. Nothing in this document writes them
            // back.
            comboBox1.SelectedIndex  = ( ( A011Controls & 0x0001 ) >> Ennumerations.BITS_SHIFT.BIT0 ); 
            comboBox2.SelectedIndex  = ( ( A011Controls & 0x000E ) >> Ennumerations.BITS_SHIFT.BIT1 ); 
            // The 3-bit field is mapped to a combo position through a lookup table. A field value
            // of 4 gives index 2. Values 1 and 3 are not in the table, so IndexOf returns -1 and
            // the combo box is left with no selection.
            comboBox5.SelectedIndex  = Array.IndexOf(new int[] { 0, 2, 4, 5, 6, 7 }, ( A011Controls & 0x00E0 ) >> Ennumerations.BITS_SHIFT.BIT5); 
            comboBox7.SelectedIndex  = ( ( A011Controls & 0x0100 ) >> Ennumerations.BITS_SHIFT.BIT8 ); 
            comboBox8.SelectedIndex  = ( ( A011Controls & 0x0200 ) >> Ennumerations.BITS_SHIFT.BIT9 ); 
            comboBox9.SelectedIndex  = ( ( A011Controls & 0x0400 ) >> Ennumerations.BITS_SHIFT.BIT10 ); 
            comboBox10.SelectedIndex = ( ( A011Controls & 0x0800 ) >> Ennumerations.BITS_SHIFT.BIT11 ); 
            comboBox11.SelectedIndex = ( ( A011Controls & 0x3000 ) >> Ennumerations.BITS_SHIFT.BIT12 ); 
            comboBox13.SelectedIndex = ( ( A011Controls & 0x4000 ) >> Ennumerations.BITS_SHIFT.BIT14 ); 

            // Setting these indexes raises the SelectionChanged handlers of comboBox4, 6 and 12
            // above whenever the index actually changes.
            comboBox3.SelectedIndex  = ( ( A012Controls & 0x0001 ) >> Ennumerations.BITS_SHIFT.BIT0 ); 
            comboBox4.SelectedIndex  = ( ( A012Controls & 0x000E ) >> Ennumerations.BITS_SHIFT.BIT1 ); 
            comboBox6.SelectedIndex  = ( ( A012Controls & 0x0010 ) >> Ennumerations.BITS_SHIFT.BIT4 ); 
            // Uses the same table and the same -1 result for unlisted values as comboBox5.
            comboBox17.SelectedIndex = Array.IndexOf(new int[] { 0, 2, 4, 5, 6, 7 }, ( A012Controls & 0x00E0 ) >> Ennumerations.BITS_SHIFT.BIT5); 
            comboBox19.SelectedIndex = ( ( A012Controls & 0x0100 ) >> Ennumerations.BITS_SHIFT.BIT8 ); 
            comboBox12.SelectedIndex = ( ( A012Controls & 0x0200 ) >> Ennumerations.BITS_SHIFT.BIT9 ); 
            comboBox20.SelectedIndex = ( ( A012Controls & 0x0400 ) >> Ennumerations.BITS_SHIFT.BIT10 ); 
            comboBox21.SelectedIndex = ( ( A012Controls & 0x0800 ) >> Ennumerations.BITS_SHIFT.BIT11 ); 
            comboBox22.SelectedIndex = ( ( A012Controls & 0x3000 ) >> Ennumerations.BITS_SHIFT.BIT12 ); 
            comboBox24.SelectedIndex = ( ( A012Controls & 0x4000 ) >> Ennumerations.BITS_SHIFT.BIT14 ); 
            comboBox16.SelectedIndex = ( ( A012Controls & 0x8000 ) >> Ennumerations.BITS_SHIFT.BIT15 ); 

            // In A013, bits 0 to 3 feed checkBoxTX_DIS_17 to _20, and bits 15 down to 4 feed _21
            // to _32 in descending order.
            checkBoxTX_DIS_17.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT0);
            checkBoxTX_DIS_18.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT1);
            checkBoxTX_DIS_19.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT2);
            checkBoxTX_DIS_20.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT3);
            checkBoxTX_DIS_21.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT15);
            checkBoxTX_DIS_22.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT14);
            checkBoxTX_DIS_23.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT13);
            checkBoxTX_DIS_24.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT12);
            checkBoxTX_DIS_25.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT11);
            checkBoxTX_DIS_26.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT10);
            checkBoxTX_DIS_27.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT9);
            checkBoxTX_DIS_28.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT8);
            checkBoxTX_DIS_29.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT7);
            checkBoxTX_DIS_30.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT6);
            checkBoxTX_DIS_31.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT5);
            checkBoxTX_DIS_32.IsChecked = msaManager.IsBitSet16(A013Controls, Ennumerations.BITS.BIT4);

            // This 3-bit field uses the table {0,1,2,4,6}. A field value of 4 gives index 3, and
            // the values 3, 5 and 7 give -1 with no selection.
            comboBox25.SelectedIndex = Array.IndexOf(new int[] { 0, 1, 2, 4, 6 }, ( A014Controls & 0x0070 ) >> Ennumerations.BITS_SHIFT.BIT4);
            comboBox27.SelectedIndex = ( ( A014Controls & 0x0080 ) >> Ennumerations.BITS_SHIFT.BIT7 ); 
            comboBox28.SelectedIndex = ( ( A014Controls & 0x0400 ) >> Ennumerations.BITS_SHIFT.BIT10 ); 
            // Uses the same table on bits 11 to 13 (mask 0x3800).
            comboBox29.SelectedIndex = Array.IndexOf(new int[] { 0, 1, 2, 4, 6 }, ( A014Controls & 0x3800 ) >> Ennumerations.BITS_SHIFT.BIT11); 
            comboBox31.SelectedIndex = ( ( A014Controls & 0x4000 ) >> Ennumerations.BITS_SHIFT.BIT14 ); 

            ResumeMonitor();

            // Also refreshes the two status indicators. button15_Click does its own
            // PauseMonitor/ResumeMonitor, so it is called after this method's ResumeMonitor and
            // not inside the paused section.
            button15_Click(sender, e);
        }

        #endregion

        #region MSA Memory Content Save and Load

        /// <summary>
        /// After the user confirms, reads 1152 registers into grid column 1. Nothing is read when
        /// the device is not connected or the dialog is cancelled. isACO is not consulted, so the
        /// addresses are fixed.
        /// </summary>
        private void b_RefreshLoadSave_Click(object sender, RoutedEventArgs e)
        {

            if (!msaManager.IsConnected())
            {
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Add("Please Connect to the device");
            }
            else
            {
                if (MessageBox.Show("This opertaion may take a few minutes,press OK to proceed", "CFP Host", MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
                {
                    this.Cursor = Cursors.Wait;
                    PauseMonitor();
                    Thread.Sleep(100);

                    // Array index i is also the grid row. The same row-to-address layout is
                    // repeated in b_WriteMSAtoHW_Click, so any change to these loops must be made
                    // in both places.
                    int[] tempmsavalues = new int[1152];

                    for (int i = 0; i < 384; i++)
                    {
                        // Rows 0 to 383 map to 0x8000 to 0x817F.
                        tempmsavalues[i] = msaManager.ReadMDIO(i + 0x8000);
                    }

                    for (int i = 384; i < 640; i++)
                    {
                        // Rows 384 to 639 are offset by 1664, so row 384 reads 0x8800 and row 639
                        // reads 0x88FF.
                        tempmsavalues[i] = msaManager.ReadMDIO(i + 1664 + 0x8000);
                    }

                    for (int i = 640; i < 768; i++)
                    {
                        // Rows 640 to 767 are offset by 1664+5888 = 7552, giving addresses 0xA000
                        // to 0xA07F.
                        tempmsavalues[i] = msaManager.ReadMDIO(i + 1664 + 5888 + 0x8000);
                    }

                    for (int i = 768; i < 1024; i++)
                    {
                        // Rows 768 to 1023 are offset by 7936, giving addresses 0xA200 to 0xA2FF.
                        tempmsavalues[i] = msaManager.ReadMDIO(i + 1664 + 5888 + 384 + 0x8000);
                    }

                    for (int i = 1024; i < 1152; i++)
                    {
                        // Rows 1024 to 1151 are offset by 8192, giving addresses 0xA400 to 0xA47F.
                        tempmsavalues[i] = msaManager.ReadMDIO(i + 1664 + 5888 + 384 + 256 + 0x8000);
                    }

                    // The first 640 rows are shown as two-digit hex. The write handler parses
                    // these rows as bytes.
                    for (int i = 0; i < 640; i++)
                    {
                        dgv_MemoryContent.DataGridView[1, i].Value = tempmsavalues[i].ToString("X2");
                    }

                    // The remaining rows are shown as four-digit hex and are parsed back as 16-bit
                    // values.
                    for (int i = 640; i < 1152; i++)
                    {
                        dgv_MemoryContent.DataGridView[1, i].Value = tempmsavalues[i].ToString("X4");
                    }
                    ResumeMonitor();
                    this.Cursor = Cursors.Arrow;
                }
            }

        }

        /// <summary>
        /// Sends every value in grid column 1 back to the device at the same addresses used by
        /// b_RefreshLoadSave_Click. The cell text must be hex without a "0x" prefix.
        /// </summary>
        private void b_WriteMSAtoHW_Click(object sender, RoutedEventArgs e)
        {
            if (!msaManager.IsConnected())
            {
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Add("Please Connect to the device");
            }
            else
            {
                this.Cursor = Cursors.ArrowCD;
                PauseMonitor();
                Thread.Sleep(100);
                for (int i = 0; i < 384; i++)
                {
                    // byte.Parse accepts only values from 00 to FF. A larger value in rows 0 to
                    // 639 throws instead of being written.
                    msaManager.WriteMDIO_WS(i + 0x8000, byte.Parse(dgv_MemoryContent.DataGridView[1, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber));
                }
                for (int i = 384; i < 640; i++)
                {
                    msaManager.WriteMDIO_WS(i + 1664 + 0x8000, byte.Parse(dgv_MemoryContent.DataGridView[1, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber));
                }
                for (int i = 640; i < 768; i++)
                {
                    // From row 640 onward each value is parsed as UInt16, so it can be up to FFFF.
                    msaManager.WriteMDIO_WS(i + 1664 + 5888 + 0x8000, UInt16.Parse(dgv_MemoryContent.DataGridView[1, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber));
                }
                for (int i = 768; i < 1024; i++)
                {
                    msaManager.WriteMDIO_WS(i + 1664 + 5888 + 384 + 0x8000, UInt16.Parse(dgv_MemoryContent.DataGridView[1, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber));
                }
                for (int i = 1024; i < 1152; i++)
                {
                    msaManager.WriteMDIO_WS(i + 1664 + 5888 + 384 + 256 + 0x8000, UInt16.Parse(dgv_MemoryContent.DataGridView[1, i].Value.ToString(), System.Globalization.NumberStyles.HexNumber));
                }
                Thread.Sleep(100);
                ResumeMonitor();
                this.Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// Exports all 1152 grid rows to CSV. The three header lines written here are exactly the
        /// three lines that b_LoadMSA_Click skips.
        /// </summary>
        private void b_SaveMSA_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            System.Windows.Forms.SaveFileDialog dlg2 = new System.Windows.Forms.SaveFileDialog();
            dlg2.DefaultExt = ".csv";
            dlg2.Filter = "Comma Separated Values (.csv)|*.csv";
            if (dlg2.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                ResumeMonitor();
                return;
            }

            // Removes every ".csv" in the chosen path and then appends one, so the file always
            // ends in a single .csv extension.
            fGrid = new FileStream(dlg2.FileName.Replace(".csv", "") + ".csv", FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            sGrid = new StreamWriter(fGrid, System.Text.Encoding.ASCII);

            sGrid.WriteLine(DateTime.Now);
            sGrid.WriteLine("CFP Host: MSA");
            sGrid.WriteLine("Address, Hex, Decimal, ASCII, MSA Description");

            string temp_string;

            for (int i = 0; i < 1152; i++)
            {
                // Grid columns 0 to 4 become address, hex, decimal, ASCII and description. The hex
                // value gets a "0x" prefix, which the load handler strips off again.
                temp_string =   dgv_MemoryContent.DataGridView[0, i].Value.ToString() + ",0x" +
                                dgv_MemoryContent.DataGridView[1, i].Value.ToString() + "," +
                                dgv_MemoryContent.DataGridView[2, i].Value.ToString() + "," +
                                dgv_MemoryContent.DataGridView[3, i].Value.ToString() + "," +
                                dgv_MemoryContent.DataGridView[4, i].Value.ToString();
                // Line breaks inside cell text are replaced with spaces so that each grid row
                // stays on exactly one CSV line, matching the line-per-row reading in
                // b_LoadMSA_Click.
                sGrid.WriteLine(temp_string.Replace('\n', ' ').Replace('\r', ' '));
            }
            sGrid.Flush();
            sGrid.Close();
            ResumeMonitor();
        }

        /// <summary>
        /// Loads a CSV written by b_SaveMSA_Click into grid column 1 only. Nothing is sent to the
        /// device until b_WriteMSAtoHW_Click runs.
        /// </summary>
        private void b_LoadMSA_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("This opertaion may take a few minutes,press OK to proceed", "CFP Host", MessageBoxButton.OKCancel) == System.Windows.MessageBoxResult.OK)
            {
                PauseMonitor();
                System.Windows.Forms.OpenFileDialog dlg2 = new System.Windows.Forms.OpenFileDialog();
                dlg2.Filter = "Comma Separated Values (.csv)|*.csv";
                if (dlg2.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    ResumeMonitor();
                }
                else
                {
                    sr = new StreamReader(dlg2.FileName);
                    this.Cursor = Cursors.Wait;
                    try
                    {
                        // Skips the timestamp, title and header lines.
                        sr.ReadLine();
                        sr.ReadLine();
                        sr.ReadLine();
                        int DGVRowIndex = 0;
                        for (int i = 0; i < 1152; i++)
                        {
                            // Only field 1 is used, so extra commas in later fields do not change
                            // which value is read. A file with fewer than 1152 data lines makes
                            // ReadLine return null, and the exception is caught below and shown in
                            // a message box.
                            string[] returnedString = sr.ReadLine().Split(',');
                            // Removes the first two characters, which are the "0x" prefix added on
                            // save, leaving plain hex in the form the write handler parses.
                            dgv_MemoryContent.DataGridView[1, DGVRowIndex].Value = returnedString[1].Remove(0, 2);
                            DGVRowIndex++;
                        }
                    }
                    catch (Exception ex) { MessageBox.Show(ex.Message); }
                    finally
                    {
                        // Runs on success and on failure, so the reader is closed, the cursor
                        // restored and monitoring resumed either way. Rows already filled before
                        // an error keep their new values.
                        sr.Close();
                        this.Cursor = Cursors.Arrow;
                        ResumeMonitor();
                    }
                }
            }
        }

        #endregion

    }
}
