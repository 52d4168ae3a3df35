/*
 * Partial of the main WPF window that connects to the host board through msaManager, brings up a
 * module, and serves manual port and MDIO test buttons. Each handler that talks to the hardware
 * first calls PauseMonitor and ends with ResumeMonitor, so the running list and the threadIsSleep
 * flag act as a handshake with the code that calls WaitExecution. Initialize toggles between
 * connecting (firmware info, port setup, reset release, ready polling) and disconnecting, and
 * leaves the initialized flag set to say whether monitoring may proceed. The status list box shows
 * the newest message first, because every message is inserted at index 0.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using IO = System.IO;
using Threading = System.Threading;
using System.Windows.Threading;
using CFP.MSA.Ennumerations;

namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Device interface used by every handler here; it is not created in this part of the
        /// class.
        /// </summary>
        CFP.MSA.MSAManager msaManager;

        /// <summary>
        /// Pushes a nested dispatcher frame and queues a Normal-priority callback that ends it, so
        /// pending UI work at that priority or higher runs before this returns.
        /// </summary>
        public void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke
            (DispatcherPriority.Normal,
            new System.Threading.SendOrPostCallback(
            delegate(object arg)
            {
            var f = arg as DispatcherFrame;
            f.Continue = false;
            }
            ), frame);
            Dispatcher.PushFrame(frame);
        }
        /// <summary>
        /// Blocks the calling thread while any pause entry sits in running, polling every 50 ms,
        /// and holds threadIsSleep true for that whole time. Because it sleeps, it must not run on
        /// the UI thread while a UI handler is still waiting in PauseMonitor.
        /// </summary>
        public void WaitExecution()
        {
            if (running.Count > 0)
            {
                threadIsSleep = true;
                while (running.Count > 0)
                    Threading.Thread.Sleep(50);
                threadIsSleep = false;
            }
        }
        /// <summary>
        /// Adds a pause entry, then pumps the dispatcher until threadIsSleep turns true, which
        /// WaitExecution does once it sees a non-empty running. If threadIsSleep is already true,
        /// it returns at once after adding the entry. Each call needs a matching ResumeMonitor.
        /// </summary>
        public void PauseMonitor()
        {
            running.Add(true);
            while (!threadIsSleep)
            {
                DoEvents();
            }
        }
        /// <summary>
        /// Removes one pause entry; calling it with no entries does nothing. WaitExecution releases
        /// when the count reaches zero.
        /// </summary>
        public void ResumeMonitor()
        {
            if (running.Count > 0)
            {
                running.RemoveAt(0);
            }
        }

		/// <summary>
		/// Connects and brings up the module when no connection exists, otherwise powers the module
		/// down and disconnects. The pause taken here is released at the end on every path.
		/// </summary>
		private void btn_Initialize_Click(object sender, RoutedEventArgs e)
		{
			CFP.CFPWrapper.Ennumerations.FWInfo s = new CFP.CFPWrapper.Ennumerations.FWInfo();
            msaManager.DeviceAddress = 1;
            PauseMonitor();
            btn_Initialize.IsEnabled = false;
            if (!msaManager.IsConnected() )
            {   
                if (msaManager.Connect())
                {
                    btn_PauseMonitor.IsEnabled = true;
                    btn_Initialize.Content = "Disconnect";
                    elps_connection.Fill = Brushes.LimeGreen;
                    lb_DisplayStatus.Items.Clear();
                    // Messages are inserted at the top in reverse, so on success the list reads
                    // Connected to Host, Board Firmware Info:, Device ID, FW Rev., Compiled on.
                    if( msaManager.Ping(ref s))
                    {
                        lb_DisplayStatus.Items.Insert(0, "Compiled on : " + s.DateAndTime);
                        lb_DisplayStatus.Items.Insert(0, "FW Rev. : " + s.FWRev.ToString());
                        lb_DisplayStatus.Items.Insert(0, "Device ID : " + s.FWDeviceID.ToString());
                        lb_DisplayStatus.Items.Insert(0, "Board Firmware Info:");
                    }
                    else
                    {
                        lb_DisplayStatus.Items.Insert(0, "Unable to get boad Firmware Information");
                    }
                    lb_DisplayStatus.Items.Insert(0, "Connected to Host");
                    // 0x1F sets bits 0 to 4 of port 4, so bit 3 (chk_txdis) and bit 4 (chk_modLP)
                    // start set and bit 5 (chk_modrstn) starts clear, as seen by
                    // chkCFPControl_Click.
                    msaManager.SetPort(4, 0x1F);
                    msaManager.SetPort(3, 0);
                    if (!msaManager.IsModulePresent())
                    {   
                        ChangeStatus(ref elps_ModuleFound, (int)DataStatus.NotDetermined);
                        ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.Negative);
                        ChangeStatus(ref elps_OK, (int)DataStatus.NotDetermined);
                        ChangeStatus(ref elps_Warning, (int)DataStatus.NotDetermined);
                        lb_DisplayStatus.Items.Insert(0, "Module Not Found");
                        initialized = false;
                        btn_Initialize.IsEnabled = true;
                    }
                    else
                    {
                        ChangeStatus(ref elps_ModuleFound, (int)DataStatus.Positive);
                        ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.NotDetermined);
                        ChangeStatus(ref elps_OK, (int)DataStatus.Positive);
                        ChangeStatus(ref elps_Warning, (int)DataStatus.NotDetermined);
                        // Releases reset, then clears low power only if GLB_ALRM reports true, and
                        // clears TX_DIS only if GLB_ALRM still reports true after that.
                        lb_DisplayStatus.Items.Insert(0, "Module Found");
        				
                        //Reset CFP
						msaManager.MOD_RSTn(false);
                        if( msaManager.GLB_ALRM() )
                            msaManager.MOD_LOPWR(false);
                        if (msaManager.GLB_ALRM()) 
                            msaManager.TX_DIS(false);
                        
                        //Check Module ready
						for (int i = 0; i < 30; i++)
						{
                            // Polls up to 30 times with a 100 ms sleep, about 3 seconds in all.
                            // Success is a read of 32 from B016 when checkbox_ACO is checked,
                            // otherwise from A016.
                            if (checkbox_ACO.IsChecked == true)
                            {
                                if (msaManager.ReadMDIO("B016") == 32)
                                {
                                    initialized = true;
                                }
                            }
                            else
                            {
                                if (msaManager.ReadMDIO("A016") == 32)
                                {
                                    initialized = true;
                                }
                            }
                            if( initialized )
                                {
                                    lb_DisplayStatus.Items.Insert(0, "Module Startup Sequence OK");
                                    break;
                                }
								Threading.Thread.Sleep(100);
						}
						
                        // After a timeout the user may still set initialized to true and enable
                        // monitoring.
                        if( !initialized )
                        {
                            if (MessageBox.Show("Module did not reach Ready State, Enable Monitoring anyway ?", "CFP", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                                initialized = true;
                        }

                        btn_Initialize.IsEnabled = true;
                    }
                    sw.Flush();                
                }
                else
                {
                    // Connect failed: only the warning indicator turns negative and initialized
                    // stays false.
                    initialized = false;
                    ChangeStatus(ref elps_Warning, (int)DataStatus.Negative);
                    ChangeStatus(ref elps_ModuleFound, (int)DataStatus.NotDetermined);
                    ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.NotDetermined);
                    ChangeStatus(ref elps_OK, (int)DataStatus.NotDetermined);
                    btn_Initialize.IsEnabled = true;
                }
            }
            else
            {
                btn_PauseMonitor.IsEnabled = false;
				try
				{
					btn_Initialize.Content = "Initialize";
					elps_connection.Fill = Brushes.Red;
					// Low power is requested before the link is dropped. Any exception in this
					// block is swallowed, so the handler still reaches the re-enable and
					// ResumeMonitor below.
					msaManager.MOD_LOPWR(true);
					msaManager.Disconnect();
					lb_DisplayStatus.Items.Clear();
					lb_DisplayStatus.Items.Insert(0, "Disconnected");
					initialized = false;
                    ChangeStatus(ref elps_ModuleFound, (int)DataStatus.NotDetermined);
                    ChangeStatus(ref elps_ModuleNotFound, (int)DataStatus.NotDetermined);
                    ChangeStatus(ref elps_OK, (int)DataStatus.NotDetermined);
                    ChangeStatus(ref elps_Warning, (int)DataStatus.NotDetermined);
				}
                catch
				{
				}
            }
            // Runs on every path, including the module-not-found and connect-failure paths.
            btn_Initialize.IsEnabled = true;
            ResumeMonitor();
		}


        /// <summary>
        /// Clears softwareRunning so code reading that flag can stop; the close itself is not
        /// cancelled.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            softwareRunning = false;
        }

        /// <summary>
        /// Always clears the status list, and adds a prompt when there is no connection.
        /// </summary>
        private void btn_Refresh_Click(object sender, RoutedEventArgs e)
        {
            if (!msaManager.IsConnected())
            {
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Insert(0, "Please connect to Device");
            }
            else
            {
                lb_DisplayStatus.Items.Clear();
            }
        }

        /// <summary>
        /// Toggles on threadIsSleep. Pausing leaves its entry in running, so WaitExecution keeps
        /// threadIsSleep true and the next click takes the resume branch and removes that entry.
        /// </summary>
        private void btn_PauseMonitor_Click(object sender, RoutedEventArgs e)
        {
            if (!threadIsSleep)
            {
                PauseMonitor();
                btn_PauseMonitor.Content = "Resume Monitor";
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Insert(0, "Monitor is paused");
            }
            else
            {
                btn_PauseMonitor.Content = "Pause Monitor";
                ResumeMonitor();
                lb_DisplayStatus.Items.Clear();
                lb_DisplayStatus.Items.Insert(0, "Monitor is running");
            }
        }

        /// <summary>
        /// Reads the port whose number is the combo box's selected index and shows it as two-digit
        /// upper-case hex, for example 31 becomes "1F".
        /// </summary>
        private void button9_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();
            int iIndex = cbo_test_PortAddress.SelectedIndex;
            int value = msaManager.GetPort(iIndex);
            txt_test_PortVCalue.Text = value.ToString("X2");
            ResumeMonitor();
        }

        /// <summary>
        /// Parses the text box as hex, so "1F" writes 31 to the selected port. A parse error is
        /// shown in a message box and the pause is still released.
        /// </summary>
        private void button10_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PauseMonitor();
                int iIndex = cbo_test_PortAddress.SelectedIndex;
                int value = Int32.Parse(txt_test_PortVCalue.Text, System.Globalization.NumberStyles.HexNumber);
                msaManager.SetPort(iIndex, value);

                ResumeMonitor();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CFP8", MessageBoxButton.OK, MessageBoxImage.Error);
                ResumeMonitor();
            }
        }


        /// <summary>
        /// The hex value from the text box is shifted left one bit before it goes to port 6, for
        /// example "10" (16) is written as 32. The box turns red if SetPort fails and green if it
        /// succeeds. Without a connection it only shows a message, and the pause is released either
        /// way.
        /// </summary>
        private void button11_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                PauseMonitor();

                if (!msaManager.IsConnected())
                    MessageBox.Show("No Connection");
                else
                {
                    int NPN = Int32.Parse(txt_MDIO_PortAddress.Text, System.Globalization.NumberStyles.HexNumber);
                    if (msaManager.SetPort(6, NPN << 1) == false)
                    {
                        txt_MDIO_PortAddress.Background = Brushes.Red;
                    }
                    else
                    {
                        txt_MDIO_PortAddress.Background = Brushes.LimeGreen;
                    }
                }
            
            
                ResumeMonitor();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CFP8", MessageBoxButton.OK, MessageBoxImage.Error);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Reads one MDIO register using the device address and register from the text boxes, each
        /// passed through HexString and parsed as hex into a byte and a ushort. A device address
        /// above FF throws and is reported by the catch.
        /// </summary>
        private void button12_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PauseMonitor();

                if (!msaManager.IsConnected())
                {
                    ResumeMonitor();
                    return;
                }


                int value = msaManager.ReadMDIO(
                    byte.Parse(msaManager.HexString(txt_MDIO_DA.Text), System.Globalization.NumberStyles.HexNumber),
                    ushort.Parse(msaManager.HexString(txt_MDIO_RegA.Text), System.Globalization.NumberStyles.HexNumber));
                // -1 is the failure result. Any other value is cast to ushort and shown as
                // upper-case hex without padding, so 32 shows as "20".
                if (value == -1)
                {
                    MessageBox.Show("Getting register data through MDIO was unsuccessful");
                    txt_MDIO_Data.Text = "N.A.";

                    ResumeMonitor();
                    return;
                }
                txt_MDIO_Data.Text = ((ushort)value).ToString("X");

                ResumeMonitor();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CFP8", MessageBoxButton.OK, MessageBoxImage.Error);
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Writes the hex value in txt_MDIO_Data to the chosen register and records 1 in
        /// mdioWriteStatus on success or 0 on failure.
        /// </summary>
        private void button13_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PauseMonitor();

                if (!msaManager.IsConnected())
                {
                    ResumeMonitor();
                    return;
                }

                if (!(msaManager.WriteMDIO(byte.Parse(msaManager.HexString(txt_MDIO_DA.Text),
                    System.Globalization.NumberStyles.HexNumber),
                    UInt16.Parse(msaManager.HexString(txt_MDIO_RegA.Text), System.Globalization.NumberStyles.HexNumber),
                    UInt16.Parse(txt_MDIO_Data.Text, System.Globalization.NumberStyles.HexNumber))))
                {
                    mdioWriteStatus = 0;
                    MessageBox.Show("Setting register data through MDIO was unsuccessful");
                }

                else
                {
                    mdioWriteStatus = 1;
                }
                    

                // Reads the register back so the data box shows what the device now holds. The
                // outer PauseMonitor has already waited for threadIsSleep, so the nested call only
                // adds a second entry that button12_Click removes again, and the outer entry keeps
                // the monitor paused until the line below.
                button12_Click(sender, e);

                ResumeMonitor();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CFP8", MessageBoxButton.OK, MessageBoxImage.Error);

                ResumeMonitor();
            }
        }

        /// <summary>
        /// Reads port 1 and mirrors bits 0, 4 and 5 into three check boxes. On -1 the boxes keep
        /// their old state.
        /// </summary>
        private void button14_Click(object sender, RoutedEventArgs e)
        {
            PauseMonitor();

            int data = msaManager.GetPort(1);
            if (data == -1)
            {
                MessageBox.Show("could not read CFP Status");
                ResumeMonitor();
            }
            else
            {
				if (msaManager.IsBitSet(data, CFP.MSA.Ennumerations.BITS.BIT0))
				{
					chk_modAbs.IsChecked = true; //Module Absent on Row 1
				}
				else
				{
					chk_modAbs.IsChecked = false; //Module present on Row 1
				}

				if (msaManager.IsBitSet(data, CFP.MSA.Ennumerations.BITS.BIT4))
				{
					chk_rxLos.IsChecked = true; //Loss of RX	 on Row 6
				}
				else
				{
					chk_rxLos.IsChecked = false; //Data OK on Row 6
				}

				if (msaManager.IsBitSet(data, CFP.MSA.Ennumerations.BITS.BIT5))
				{
					chk_glbAlrm.IsChecked = true; //Global Alarm  on Row 7
				}
				else
				{
					chk_glbAlrm.IsChecked = false; //Normal Operation  on Row 7
				}
                ResumeMonitor();
            }
        }

        /// <summary>
        /// Read-modify-write of port 4, shared by three check boxes. The sender's Name picks the
        /// bit, and the other bits keep the values just read.
        /// </summary>
        private void chkCFPControl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                PauseMonitor();

                CheckBox btn = (CheckBox)sender;

                int data = msaManager.GetPort(4);
				if (data == -1)
				{
					MessageBox.Show("could not read port E.");
                    ResumeMonitor();
                    return;
				}

                // chk_txdis controls bit 3 (mask 8), chk_modLP bit 4 (16) and chk_modrstn bit 5
                // (32). For example, 0x1F with chk_modrstn checked becomes 0x3F, and unchecking
                // chk_txdis turns 0x1F into 0x17. Any other name writes the value back unchanged.
                switch (btn.Name)
                {
                    case "chk_txdis":
                        if (chk_txdis.IsChecked.Value == true)
                            data |= (1 << 3);
                        else
                            data &= ~(1 << 3);
						break;
                    case "chk_modLP":
                        if (chk_modLP.IsChecked.Value == true)
                            data |= (1 << 4);
                        else
                            data &= ~(1 << 4);
						break;
                    case "chk_modrstn":
                        if (chk_modrstn.IsChecked.Value == true)
                            data |= (1 << 5);
                        else
                            data &= ~(1 << 5);
						break;
                }

                // A failed write shows a message and releases the pause; a null IsChecked throws
                // above and is reported by the catch.
                if (!msaManager.SetPort(4, data))
                {
                    MessageBox.Show("Could not Set Port.");
                    ResumeMonitor();
                    return;
                }
               

                ResumeMonitor();
            }
            catch (Exception ex)
            {
                ResumeMonitor();
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Opens the About window without blocking the main window.
        /// </summary>
        private void btn_About_Click(object sender, RoutedEventArgs e)
        {
            About about = new About();

            about.Show();
        }
    }
}
