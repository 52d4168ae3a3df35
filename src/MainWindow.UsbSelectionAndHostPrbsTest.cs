/*
 * Drives a CFP module through the shared msaManager from the main window: choosing a USB adapter,
 * re-listing adapters, setting TX/RX PRBS patterns, toggling a port bit and running a timed
 * error-count test. Most hardware reads and writes here sit between PauseMonitor and
 * ResumeMonitor, and each error path calls ResumeMonitor before returning. The isACO flag, set by
 * the ACO checkbox, picks the "_ACO" or "B" variant of each msaManager call instead of the plain
 * or "A" one. Window_Loaded fills cb_usb, which in turn fires cb_usb_SelectionChanged to connect
 * to the chosen adapter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using CFP.MSA;
using CFP.MSA.Ennumerations;

namespace CFP
{
	public partial class MainWindow : Window
	{
		private void cb_usb_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Ignores selection events raised while Window_Loaded is clearing and refilling
			// cb_usb. A SelectedIndex of -1 would otherwise cast to 65535.
			if (isDetectHWdone == false) return;
			msaManager.MSAUsbInstance = (ushort) cb_usb.SelectedIndex;

			// When not connected, the indicators are reset to an idle state and no port is read.
			if (msaManager.IsConnected() == false)
			{
				btn_Initialize.Content = "Initialize";
				elps_connection.Fill = Brushes.Red;         btn_PauseMonitor.IsEnabled = false; 
				ChangeStatus(ref elps_ModuleFound, (int)DataStatus.NotDetermined);
				ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.NotDetermined);
				ChangeStatus(ref elps_Warning, (int)DataStatus.Negative);
				ChangeStatus(ref elps_OK, (int)DataStatus.NotDetermined);
				return;
			}

			btn_Initialize.Content = "Disconnect";
			elps_connection.Fill = Brushes.LimeGreen;        btn_PauseMonitor.IsEnabled = true;
			try
			{
				ChangeStatus(ref elps_Warning, (int)DataStatus.NotDetermined);
				ChangeStatus(ref elps_OK, (int)DataStatus.Positive);

				// Module presence is checked before the monitor is paused.
				if (msaManager.IsModulePresent() == false)
				{
					ChangeStatus(ref elps_ModuleFound, (int)DataStatus.NotDetermined);
					ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.Negative);
				}
				else
				{
					ChangeStatus(ref elps_ModuleFound, (int)DataStatus.Positive);
					ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.NotDetermined);
				}

				PauseMonitor();
				int p1 = msaManager.GetPort(1);
				// GetPort returns -1 when the read fails, so the checkboxes keep their old states.
				if (p1 == -1) { MessageBox.Show( "could not read CFP Status" ); ResumeMonitor(); return; }

				// Each checkbox mirrors one bit of port 1. For example, p1 = 0x11 sets bits 0 and
				// 4, so chk_modAbs and chk_rxLos are checked and chk_glbAlrm is cleared.
				if (msaManager.IsBitSet(p1, BITS.BIT0)) this.chk_modAbs.IsChecked = true; 
				else this.chk_modAbs.IsChecked = false; 
				if (msaManager.IsBitSet(p1, BITS.BIT4)) this.chk_rxLos.IsChecked = true;  
				else this.chk_rxLos.IsChecked = false;
				if (msaManager.IsBitSet(p1, BITS.BIT5)) this.chk_glbAlrm.IsChecked = true; 
				else this.chk_glbAlrm.IsChecked = false;  
				ResumeMonitor();
			}
			catch (Exception ex) { ResumeMonitor(); MessageBox.Show(ex.Message); return; }
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Does nothing until the main initialization has set mainInitialized.
			if (mainInitialized == false) return;
			// Rebuilds the list only when the device count has changed since the last fill. Items
			// are the adapter indices 0 to deviceCount-1.
			if (deviceCount != msaManager.GetDeviceCount())
			{
				PauseMonitor();
				isDetectHWdone = false;
				deviceCount = msaManager.GetDeviceCount();
				cb_usb.Items.Clear();
                for (int i = 0; i < deviceCount; ++i) cb_usb.Items.Add(i);
				// The flag is set before SelectedIndex is assigned, so this assignment does fire
				// cb_usb_SelectionChanged and connects to adapter 0.
				isDetectHWdone = true;
				cb_usb.SelectedIndex = 0;
				ResumeMonitor();
			}
		}

        private void checkbox_ACO_Click(object sender, RoutedEventArgs e)
        {
            if (this.checkbox_ACO.IsChecked == true)
            {
                isACO = true;
                grid_modulatorBias.IsEnabled = true;
            }
            else
            {
                // Leaving ACO mode clears the four modulator bias boxes and disables their grid.
                isACO = false;
                tbox_mb0.Text = ""; tbox_mb1.Text = ""; tbox_mb2.Text = ""; tbox_mb3.Text = "";

                grid_modulatorBias.IsEnabled = false;
            }
        }

        private void combo_mb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the chosen modulator bias index in the field mb.
            mb = combo_mb.SelectedIndex;
        }

		private void comboBox29_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// Skips events raised while the combo is being populated before initialization.
			if (initialized == false) return;
            PauseMonitor();
            // The combo index is passed straight through as the pattern selector.
            if(!isACO) msaManager.TX_PRBS_A014(comboBox29.SelectedIndex);
            else msaManager.TX_PRBS_B014(comboBox29.SelectedIndex);
			ResumeMonitor();
		}

		private void comboBox25_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The same guard as the TX handler, applied to the RX pattern.
			if (initialized == false) return;
            PauseMonitor();
            if(!isACO) msaManager.RX_PRBS_A014(comboBox25.SelectedIndex);
            else msaManager.RX_PRBS_B014(comboBox25.SelectedIndex);
			ResumeMonitor();
		}

		private void chk_modsel_Click(object sender, RoutedEventArgs e)
		{
			PauseMonitor();
			int p3 = msaManager.GetPort(3);
			if (p3 == -1) {	MessageBox.Show("could not read port D."); ResumeMonitor(); return; }

			// Sets or clears bit 7 of port 3. For example, 0x35 becomes 0xB5 when checked. "&=
			// 0x7F" also clears any bits above 7.
			if(chk_modsel.IsChecked.Value) p3 |= 0x80;
			else p3 &= 0x7F;

			// ResumeMonitor runs on both outcomes. Only a failed write shows a message.
			if (msaManager.SetPort(3, p3) == false)
			{
				MessageBox.Show("Could not Set Port."); ResumeMonitor();
			}
			else ResumeMonitor();
		}

		private void button17_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				PauseMonitor();
				this.Cursor = Cursors.Wait;
				double Bit_Count = 0.0;
				// Sixteen lane error counts. Their names follow the A43x registers, but in ACO
				// mode they hold the B63x counts.
				double NL_A430 = 0.0, NL_A431 = 0.0, NL_A432 = 0.0, NL_A433 = 0.0, NL_A434 = 0.0, NL_A435 = 0.0,
				NL_A436 = 0.0, NL_A437 = 0.0, NL_A438 = 0.0, NL_A439 = 0.0, NL_A43A = 0.0, NL_A43B = 0.0,
				NL_A43C = 0.0, NL_A43D = 0.0, NL_A43E = 0.0, NL_A43F = 0.0;
				// The order is: select the pattern, wait the test time, deassert the enable, then
				// read the bit and error counts.
				if (!isACO) msaManager.SelectPRBSPATTERN2();
                else msaManager.SelectPRBSPATTERN2_ACO();

				// Seconds from atb_sec1 are converted to milliseconds. For example, "5" gives a
				// 5000 ms Sleep on the UI thread. Text that is not numeric throws a
				// FormatException, which the catch reports.
				int TestTimer = Convert.ToInt32(atb_sec1.Text) * 1000; // for ms
				System.Threading.Thread.Sleep(TestTimer);

				if (!isACO) msaManager.DeassertPRBSEnable2();
                else msaManager.DeassertPRBSEnable2_ACO();


				// A single host bit count is the divisor for every lane's ratio.
				if (!isACO) Bit_Count = msaManager.HostLaneBitCount();
                else Bit_Count = msaManager.HostLaneBitCount_ACO();

                if (!isACO)
                {
                    // Each call reads one lane counter by its register name.
                    NL_A430 = msaManager.NetworkLaneErrorCount("A430");
				    NL_A431 = msaManager.NetworkLaneErrorCount("A431");
				    NL_A432 = msaManager.NetworkLaneErrorCount("A432");
				    NL_A433 = msaManager.NetworkLaneErrorCount("A433");
				    NL_A434 = msaManager.NetworkLaneErrorCount("A434");
				    NL_A435 = msaManager.NetworkLaneErrorCount("A435");
				    NL_A436 = msaManager.NetworkLaneErrorCount("A436");
				    NL_A437 = msaManager.NetworkLaneErrorCount("A437");
				    NL_A438 = msaManager.NetworkLaneErrorCount("A438");
				    NL_A439 = msaManager.NetworkLaneErrorCount("A439");
				    NL_A43A = msaManager.NetworkLaneErrorCount("A43A");
				    NL_A43B = msaManager.NetworkLaneErrorCount("A43B");
				    NL_A43C = msaManager.NetworkLaneErrorCount("A43C");
				    NL_A43D = msaManager.NetworkLaneErrorCount("A43D");
				    NL_A43E = msaManager.NetworkLaneErrorCount("A43E");
				    NL_A43F = msaManager.NetworkLaneErrorCount("A43F");
                }
                else
                {
                    NL_A430 = msaManager.NetworkLaneErrorCount("B630");
                    NL_A431 = msaManager.NetworkLaneErrorCount("B631");
                    NL_A432 = msaManager.NetworkLaneErrorCount("B632");
                    NL_A433 = msaManager.NetworkLaneErrorCount("B633");
                    NL_A434 = msaManager.NetworkLaneErrorCount("B634");
                    NL_A435 = msaManager.NetworkLaneErrorCount("B635");
                    NL_A436 = msaManager.NetworkLaneErrorCount("B636");
                    NL_A437 = msaManager.NetworkLaneErrorCount("B637");
                    NL_A438 = msaManager.NetworkLaneErrorCount("B638");
                    NL_A439 = msaManager.NetworkLaneErrorCount("B639");
                    NL_A43A = msaManager.NetworkLaneErrorCount("B63A");
                    NL_A43B = msaManager.NetworkLaneErrorCount("B63B");
                    NL_A43C = msaManager.NetworkLaneErrorCount("B63C");
                    NL_A43D = msaManager.NetworkLaneErrorCount("B63D");
                    NL_A43E = msaManager.NetworkLaneErrorCount("B63E");
                    NL_A43F = msaManager.NetworkLaneErrorCount("B63F");
                }
				
				tb_2EC_0.Text = NL_A430.ToString();
				tb_2EC_1.Text = NL_A431.ToString();
				tb_2EC_2.Text = NL_A432.ToString();
				tb_2EC_3.Text = NL_A433.ToString();
				tb_2EC_4.Text = NL_A434.ToString();
				tb_2EC_5.Text = NL_A435.ToString();
				tb_2EC_6.Text = NL_A436.ToString();
				tb_2EC_7.Text = NL_A437.ToString();
				tb_2EC_8.Text = NL_A438.ToString();
				tb_2EC_9.Text = NL_A439.ToString();
				tb_2EC_10.Text = NL_A43A.ToString();
				tb_2EC_11.Text = NL_A43B.ToString();
				tb_2EC_12.Text = NL_A43C.ToString();
				tb_2EC_13.Text = NL_A43D.ToString();
				tb_2EC_14.Text = NL_A43E.ToString();
				tb_2EC_15.Text = NL_A43F.ToString();

				// The BER is errors divided by bits. For example, 12 errors over 1.2e10 bits shows
				// 1E-09. If Bit_Count is 0, double division yields Infinity, or NaN when the error
				// count is also 0, rather than throwing.
				tb_2BER_0.Text = (NL_A430 / Bit_Count).ToString();
				tb_2BER_1.Text = (NL_A431 / Bit_Count).ToString();
				tb_2BER_2.Text = (NL_A432 / Bit_Count).ToString();
				tb_2BER_3.Text = (NL_A433 / Bit_Count).ToString();
				tb_2BER_4.Text = (NL_A434 / Bit_Count).ToString();
				tb_2BER_5.Text = (NL_A435 / Bit_Count).ToString();
				tb_2BER_6.Text = (NL_A436 / Bit_Count).ToString();
				tb_2BER_7.Text = (NL_A437 / Bit_Count).ToString();
				tb_2BER_8.Text = (NL_A438 / Bit_Count).ToString();
				tb_2BER_9.Text = (NL_A439 / Bit_Count).ToString();
				tb_2BER_10.Text = (NL_A43A / Bit_Count).ToString();
				tb_2BER_11.Text = (NL_A43B / Bit_Count).ToString();
				tb_2BER_12.Text = (NL_A43C / Bit_Count).ToString();
				tb_2BER_13.Text = (NL_A43D / Bit_Count).ToString();
				tb_2BER_14.Text = (NL_A43E / Bit_Count).ToString();
				tb_2BER_15.Text = (NL_A43F / Bit_Count).ToString();
			}
			catch (Exception ex)
			{
				// Any failure in the sequence, including the parse or a device call, shows its
				// message and restores the cursor.
				MessageBox.Show(ex.Message); this.Cursor = Cursors.Arrow; ResumeMonitor();
			}
			this.Cursor = Cursors.Arrow; ResumeMonitor();
		}
	}
}
