/*
 * Polls the module through msaManager and mirrors its alarm, fault and measurement registers onto
 * the window's ellipses and text boxes. UpdateMonitor is the single entry point. Each msaManager
 * read fills a shared field by ref: NetworkAlarmWarning, NetworkFaultStatus, ModAlarmWarning,
 * Mod_FaultStatus, BiasValue or one of the A2D arrays. Only when that read returns true is the
 * matching Show method called to decode the field. The Show methods take no arguments and read
 * those fields directly, so each must run after its read in the same pass. Two sets of read
 * methods exist, chosen by isACO, and both feed the same fields and the same Show methods.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using CFP.MSA.Ennumerations;


namespace CFP
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    /// <summary>
    /// Runs one polling pass, so a caller must invoke it repeatedly to keep the display current.
    /// The 550 ms sleep at the end blocks the calling thread, but only on passes where initialized
    /// is true and a module is present.
    /// </summary>
    public void UpdateMonitor()
    {
      // When initialized is false the method returns at once, touching no indicator and not
      // sleeping.
      if (initialized)
      {
        // check the prg_Alrm register for loss or over ocurrence of ports
        if (msaManager.ReadPRG_ALRM(ref PRG_ALRM))
        {
          // This runs before the presence check, so elps_PRGALRM2 is refreshed even when no module
          // is found.
          FlagAsserted(ref elps_PRGALRM2, msaManager.IsBitSet(PRG_ALRM, BITS.BIT0));
        }

        // A missing module marks the not-found ellipse as an alarm and skips every read below,
        // including the sleep, so absent-module passes return immediately.
        if (!msaManager.IsModulePresent())
        {
          ChangeStatus(ref elps_ModuleFound, Present.NOT_PRESENT); ChangeStatus(ref elps_ModuleNotFound, Present.ALARM);
        }
        else
        {
          // Once the module is seen as present, isACO chooses which family of msaManager read
          // methods is used for the rest of the pass.
          ChangeStatus(ref elps_ModuleFound, Present.PRESENT); ChangeStatus(ref elps_ModuleNotFound, Present.NOT_PRESENT);
          if (!isACO)
          {

            // Each read returns a success flag. On failure the Show call is skipped and that
            // group's indicators are left as they were from the last successful read.
            if (msaManager.ReadNetworkLaneAlarmWarningRegisters(ref NetworkAlarmWarning))
            {
              ShowNetworkLaneAlarms();
            }
            if (msaManager.ReadNetworkLaneFaultStatusRegisters(ref NetworkFaultStatus))
            {
              ShowNetworkLaneFaults();
            }

            if (msaManager.ReadModuleAlarmsWarnings1(ref ModAlarmWarning))
            {
              ShowModuleAlarms();
            }

            // PRG_ALRM is read a second time here, so elps_PRGALRM2 is set twice per pass in this
            // branch. The global alarm test is negated: with bit 5 clear, elps_GLB_ALRM gets true,
            // and with bit 5 set it gets false.
            if (msaManager.ReadPRG_ALRM(ref PRG_ALRM))
            {
              FlagAsserted(ref elps_PRGALRM1, msaManager.IsBitSet16(PRG_ALRM, BITS.BIT4));
              FlagAsserted(ref elps_PRGALRM2, msaManager.IsBitSet(PRG_ALRM, BITS.BIT0));
              FlagAsserted(ref elps_GLB_ALRM, !msaManager.IsBitSet16(PRG_ALRM, BITS.BIT5));
            }

            // Mod_HWInterlock is passed to FlagAsserted as it stands, so the read's own value, not
            // a bit test, decides the interlock ellipse.
            if (msaManager.ReadModuleHW_InterlockStatus(ref Mod_HWInterlock)) FlagAsserted(ref elps_Mod_HWInlterlock, Mod_HWInterlock);

            if (msaManager.ReadModuleFaultStatus(ref Mod_FaultStatus))
            {
              ShowModuleFaults();
            }

      
            // The four lane measurements fill arrays that the lane Show methods index from 0 to
            // 15, so each array must hold at least 16 values.
            if (msaManager.MeasureA2DBias(ref A2DBiasValue))
            {
              ShowLaneBias();
            }
            if (msaManager.MeasureInputPower(ref A2DInputPowerValue))
            {
              ShowLaneInputPower();
            }
            if (msaManager.MeasureOutputPower(ref A2DOutputPowerValue))
            {
              ShowLaneOutputPower();
            }

            if (msaManager.MeasureTemp(ref A2DTemperatureValue))
            {
              ShowLaneTemperature();
            }
            // Module temperature is shown unscaled, while Vcc and SOA bias are divided by 1000.
            // For example, an A2DModVcc of 3300 appears as "3.3 V" and an A2DModBias of 25000 as
            // "25 mA". Convert.ToString follows the current culture, so the decimal separator can
            // vary.
            if (msaManager.MeasureModTemp(ref A2DModTemp)) ValMeasurement(txt_ModuleT, Convert.ToString(A2DModTemp) + " °C");
            if (msaManager.MeasureModVcc(ref A2DModVcc)) ValMeasurement(txt_ModuleVcc, Convert.ToString(A2DModVcc / 1000f) + " V");
            if (msaManager.MeasureModSOABiasCurrent(ref A2DModBias)) ValMeasurement(txt_ModuleSOABias, Convert.ToString(A2DModBias / 1000f) + " mA");

            // Current_Monitor is called without a success check. Its result is scaled linearly so
            // that 255 maps to MaxCurrent. For example, Current1 = 128 with MaxCurrent = 10 gives
            // 128 * 10 / 255 ≈ 5.02, which the N2 format shows as "5.02 A".
            Current1 = msaManager.Current_Monitor();
            Current = Current1 * MaxCurrent / 255f;
            ValMeasurement(txt_Current, Current.ToString("N2") + " A");

            // Pauses 550 ms on the calling thread before returning, which spaces successive passes
            // when UpdateMonitor is called in a loop.
            Thread.Sleep(550);
          }
          else
          {
            // mb selects which of six modulator bias reads fills BiasValue. Cases 0 to 5 differ
            // only in the msaManager method called, and all of them share ShowModulatorBias.
            switch(mb)
            {
              case 0:
                if (msaManager.B3AMeasureModBias(ref BiasValue))
                {
                  ShowModulatorBias();
                }
              
                break;
              case 1:
                if (msaManager.B3BMeasureModBias(ref BiasValue))
                {
                  ShowModulatorBias();
                }
                
                break;
              case 2:
                if (msaManager.B3CMeasureModBias(ref BiasValue))
                {
                  ShowModulatorBias();
                }
                
                break;
              case 3:
                if (msaManager.B3DMeasureModBias(ref BiasValue))
                {
                  ShowModulatorBias();
                }
              

                break;
              case 4:
                if (msaManager.B3EMeasureModBias(ref BiasValue))
                {
                  ShowModulatorBias();
                }
              

                break;
              case 5:
                if (msaManager.B3FMeasureModBias(ref BiasValue))
                {
                  ShowModulatorBias();
                }
              

                break;
              default:
                // Any mb value outside 0 to 5 blanks the four modulator bias boxes by writing Text
                // directly, bypassing ValMeasurement.
                tbox_mb0.Text = "";
                tbox_mb1.Text = "";
                tbox_mb2.Text = "";
                tbox_mb3.Text = "";
                break;
            }
            // This branch repeats the other branch's sequence with differently named read methods
            // and in a different order: PRG_ALRM is read after the module fault status, and lane
            // bias comes from B32TxBias. Results land in the same fields, so the Show methods are
            // shared unchanged.
            if (msaManager.ReadNetworkLaneAlarmWarningRegistersB180(ref NetworkAlarmWarning))
            {
              ShowNetworkLaneAlarms();
            }
            if (msaManager.ReadNetworkLaneFaultStatusRegistersB1A(ref NetworkFaultStatus))
            {
              ShowNetworkLaneFaults();
            }
            if (msaManager.ReadModuleAlarmsWarnings1B01F(ref ModAlarmWarning))
            {
              ShowModuleAlarms();
            }
            if (msaManager.ReadModuleHW_InterlockStatusB01D(ref Mod_HWInterlock)) FlagAsserted(ref elps_Mod_HWInlterlock, Mod_HWInterlock);

            if (msaManager.ReadModuleFaultStatusB01E(ref Mod_FaultStatus))
            {
              ShowModuleFaults();
            }
            if (msaManager.ReadPRG_ALRM(ref PRG_ALRM))
            {
              FlagAsserted(ref elps_PRGALRM1, msaManager.IsBitSet16(PRG_ALRM, BITS.BIT4));
              // Here bit 0 is tested with IsBitSet16, whereas the check at the top of the method
              // uses IsBitSet on the same register. The bit 5 test is negated as in the other
              // branch.
              FlagAsserted(ref elps_PRGALRM2, msaManager.IsBitSet16(PRG_ALRM, BITS.BIT0));
              FlagAsserted(ref elps_GLB_ALRM, !msaManager.IsBitSet16(PRG_ALRM, BITS.BIT5));
            }
            if (msaManager.B32TxBias(ref A2DBiasValue))
            {
              ShowLaneBias();
            }
            if (msaManager.MeasureInputPowerB330(ref A2DInputPowerValue))
            {
              ShowLaneInputPower();
            }
            if (msaManager.MeasureOutputPowerB350(ref A2DOutputPowerValue))
            {
              ShowLaneOutputPower();
            }

            if (msaManager.MeasureTempB340(ref A2DTemperatureValue))
            {
              ShowLaneTemperature();
            }
            if (msaManager.B02FMeasuredModTemp(ref A2DModTemp)) ValMeasurement(txt_ModuleT, Convert.ToString(A2DModTemp) + " °C");
            if (msaManager.B030MeasuredModVcc(ref A2DModVcc)) ValMeasurement(txt_ModuleVcc, Convert.ToString(A2DModVcc / 1000f) + " V");
            if (msaManager.B031MeasuredModSOA(ref A2DModBias)) ValMeasurement(txt_ModuleSOABias, Convert.ToString(A2DModBias / 1000f) + " mA");

            // Current is scaled and shown exactly as in the other branch, and the pass ends with
            // the same 550 ms pause.
            Current1 = msaManager.Current_Monitor();
            Current = Current1 * MaxCurrent / 255f;
            ValMeasurement(txt_Current, Current.ToString("N2") + " A");

            Thread.Sleep(550);
          }
             
        }
      }
    }

    // shows the four modulator bias probe readings
    private void ShowModulatorBias()
    {
      // Each entry is divided by 1000 and labelled volts, so 1500 becomes "1.5 V". BiasValue must
      // hold at least four entries, since indices 0 to 3 are read.
      ValMeasurement(tbox_mb0, Convert.ToString(BiasValue[0] / 1000f) + " V");
      ValMeasurement(tbox_mb1, Convert.ToString(BiasValue[1] / 1000f) + " V");
      ValMeasurement(tbox_mb2, Convert.ToString(BiasValue[2] / 1000f) + " V");
      ValMeasurement(tbox_mb3, Convert.ToString(BiasValue[3] / 1000f) + " V");
    }

    /// <summary>
    /// Lanes 0 to 15 are decoded in turn. Each call passes a lane index and that lane's sixteen
    /// ellipses, so the index must match the digit in the ellipse names, or another lane's word
    /// would drive them.
    /// </summary>
    private void ShowNetworkLaneAlarms()
    {
      ShowLaneAlarms(0, ref elps_RX0L, ref elps_W_RX0L, ref elps_W_RX0H, ref elps_RX0H, ref elps_Laser0L, ref elps_W_Laser0L, ref elps_W_Laser0H, ref elps_Laser0H, ref elps_TX0L, ref elps_W_TX0L, ref elps_W_TX0H, ref elps_TX0H, ref elps_Bias0L, ref elps_W_Bias0L, ref elps_W_Bias0H, ref elps_Bias0H);
      ShowLaneAlarms(1, ref elps_RX1L, ref elps_W_RX1L, ref elps_W_RX1H, ref elps_RX1H, ref elps_Laser1L, ref elps_W_Laser1L, ref elps_W_Laser1H, ref elps_Laser1H, ref elps_TX1L, ref elps_W_TX1L, ref elps_W_TX1H, ref elps_TX1H, ref elps_Bias1L, ref elps_W_Bias1L, ref elps_W_Bias1H, ref elps_Bias1H);
      ShowLaneAlarms(2, ref elps_RX2L, ref elps_W_RX2L, ref elps_W_RX2H, ref elps_RX2H, ref elps_Laser2L, ref elps_W_Laser2L, ref elps_W_Laser2H, ref elps_Laser2H, ref elps_TX2L, ref elps_W_TX2L, ref elps_W_TX2H, ref elps_TX2H, ref elps_Bias2L, ref elps_W_Bias2L, ref elps_W_Bias2H, ref elps_Bias2H);
      ShowLaneAlarms(3, ref elps_RX3L, ref elps_W_RX3L, ref elps_W_RX3H, ref elps_RX3H, ref elps_Laser3L, ref elps_W_Laser3L, ref elps_W_Laser3H, ref elps_Laser3H, ref elps_TX3L, ref elps_W_TX3L, ref elps_W_TX3H, ref elps_TX3H, ref elps_Bias3L, ref elps_W_Bias3L, ref elps_W_Bias3H, ref elps_Bias3H);
      ShowLaneAlarms(4, ref elps_RX4L, ref elps_W_RX4L, ref elps_W_RX4H, ref elps_RX4H, ref elps_Laser4L, ref elps_W_Laser4L, ref elps_W_Laser4H, ref elps_Laser4H, ref elps_TX4L, ref elps_W_TX4L, ref elps_W_TX4H, ref elps_TX4H, ref elps_Bias4L, ref elps_W_Bias4L, ref elps_W_Bias4H, ref elps_Bias4H);
      ShowLaneAlarms(5, ref elps_RX5L, ref elps_W_RX5L, ref elps_W_RX5H, ref elps_RX5H, ref elps_Laser5L, ref elps_W_Laser5L, ref elps_W_Laser5H, ref elps_Laser5H, ref elps_TX5L, ref elps_W_TX5L, ref elps_W_TX5H, ref elps_TX5H, ref elps_Bias5L, ref elps_W_Bias5L, ref elps_W_Bias5H, ref elps_Bias5H);
      ShowLaneAlarms(6, ref elps_RX6L, ref elps_W_RX6L, ref elps_W_RX6H, ref elps_RX6H, ref elps_Laser6L, ref elps_W_Laser6L, ref elps_W_Laser6H, ref elps_Laser6H, ref elps_TX6L, ref elps_W_TX6L, ref elps_W_TX6H, ref elps_TX6H, ref elps_Bias6L, ref elps_W_Bias6L, ref elps_W_Bias6H, ref elps_Bias6H);
      ShowLaneAlarms(7, ref elps_RX7L, ref elps_W_RX7L, ref elps_W_RX7H, ref elps_RX7H, ref elps_Laser7L, ref elps_W_Laser7L, ref elps_W_Laser7H, ref elps_Laser7H, ref elps_TX7L, ref elps_W_TX7L, ref elps_W_TX7H, ref elps_TX7H, ref elps_Bias7L, ref elps_W_Bias7L, ref elps_W_Bias7H, ref elps_Bias7H);
      ShowLaneAlarms(8, ref elps_RX8L, ref elps_W_RX8L, ref elps_W_RX8H, ref elps_RX8H, ref elps_Laser8L, ref elps_W_Laser8L, ref elps_W_Laser8H, ref elps_Laser8H, ref elps_TX8L, ref elps_W_TX8L, ref elps_W_TX8H, ref elps_TX8H, ref elps_Bias8L, ref elps_W_Bias8L, ref elps_W_Bias8H, ref elps_Bias8H);
      ShowLaneAlarms(9, ref elps_RX9L, ref elps_W_RX9L, ref elps_W_RX9H, ref elps_RX9H, ref elps_Laser9L, ref elps_W_Laser9L, ref elps_W_Laser9H, ref elps_Laser9H, ref elps_TX9L, ref elps_W_TX9L, ref elps_W_TX9H, ref elps_TX9H, ref elps_Bias9L, ref elps_W_Bias9L, ref elps_W_Bias9H, ref elps_Bias9H);
      ShowLaneAlarms(10, ref elps_RX10L, ref elps_W_RX10L, ref elps_W_RX10H, ref elps_RX10H, ref elps_Laser10L, ref elps_W_Laser10L, ref elps_W_Laser10H, ref elps_Laser10H, ref elps_TX10L, ref elps_W_TX10L, ref elps_W_TX10H, ref elps_TX10H, ref elps_Bias10L, ref elps_W_Bias10L, ref elps_W_Bias10H, ref elps_Bias10H);
      ShowLaneAlarms(11, ref elps_RX11L, ref elps_W_RX11L, ref elps_W_RX11H, ref elps_RX11H, ref elps_Laser11L, ref elps_W_Laser11L, ref elps_W_Laser11H, ref elps_Laser11H, ref elps_TX11L, ref elps_W_TX11L, ref elps_W_TX11H, ref elps_TX11H, ref elps_Bias11L, ref elps_W_Bias11L, ref elps_W_Bias11H, ref elps_Bias11H);
      ShowLaneAlarms(12, ref elps_RX12L, ref elps_W_RX12L, ref elps_W_RX12H, ref elps_RX12H, ref elps_Laser12L, ref elps_W_Laser12L, ref elps_W_Laser12H, ref elps_Laser12H, ref elps_TX12L, ref elps_W_TX12L, ref elps_W_TX12H, ref elps_TX12H, ref elps_Bias12L, ref elps_W_Bias12L, ref elps_W_Bias12H, ref elps_Bias12H);
      ShowLaneAlarms(13, ref elps_RX13L, ref elps_W_RX13L, ref elps_W_RX13H, ref elps_RX13H, ref elps_Laser13L, ref elps_W_Laser13L, ref elps_W_Laser13H, ref elps_Laser13H, ref elps_TX13L, ref elps_W_TX13L, ref elps_W_TX13H, ref elps_TX13H, ref elps_Bias13L, ref elps_W_Bias13L, ref elps_W_Bias13H, ref elps_Bias13H);
      ShowLaneAlarms(14, ref elps_RX14L, ref elps_W_RX14L, ref elps_W_RX14H, ref elps_RX14H, ref elps_Laser14L, ref elps_W_Laser14L, ref elps_W_Laser14H, ref elps_Laser14H, ref elps_TX14L, ref elps_W_TX14L, ref elps_W_TX14H, ref elps_TX14H, ref elps_Bias14L, ref elps_W_Bias14L, ref elps_W_Bias14H, ref elps_Bias14H);
      ShowLaneAlarms(15, ref elps_RX15L, ref elps_W_RX15L, ref elps_W_RX15H, ref elps_RX15H, ref elps_Laser15L, ref elps_W_Laser15L, ref elps_W_Laser15H, ref elps_Laser15H, ref elps_TX15L, ref elps_W_TX15L, ref elps_W_TX15H, ref elps_TX15H, ref elps_Bias15L, ref elps_W_Bias15L, ref elps_W_Bias15H, ref elps_Bias15H);
    }

    // one lane's alarm/warning word: bits 0-3 RX, 4-7 laser temperature, 8-11 TX, 12-15 bias
    private void ShowLaneAlarms(int lane,
      ref Ellipse rxL, ref Ellipse wRxL, ref Ellipse wRxH, ref Ellipse rxH,
      ref Ellipse laserL, ref Ellipse wLaserL, ref Ellipse wLaserH, ref Ellipse laserH,
      ref Ellipse txL, ref Ellipse wTxL, ref Ellipse wTxH, ref Ellipse txH,
      ref Ellipse biasL, ref Ellipse wBiasL, ref Ellipse wBiasH, ref Ellipse biasH)
    {
      // Each of the sixteen bits of NetworkAlarmWarning[lane] drives exactly one ellipse. Within
      // each group of four, the parameters take bits n to n+3 in the order they are declared. For
      // example, a word of 0x0100 has only bit 8 set and so asserts only txL, while every other
      // ellipse is passed false.
      FlagAsserted(ref rxL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT0));
      FlagAsserted(ref wRxL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT1));
      FlagAsserted(ref wRxH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT2));
      FlagAsserted(ref rxH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT3));
      FlagAsserted(ref laserL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT4));
      FlagAsserted(ref wLaserL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT5));
      FlagAsserted(ref wLaserH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT6));
      FlagAsserted(ref laserH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT7));
      FlagAsserted(ref txL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT8));
      FlagAsserted(ref wTxL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT9));
      FlagAsserted(ref wTxH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT10));
      FlagAsserted(ref txH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT11));
      FlagAsserted(ref biasL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT12));
      FlagAsserted(ref wBiasL, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT13));
      FlagAsserted(ref wBiasH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT14));
      FlagAsserted(ref biasH, msaManager.IsBitSet16(NetworkAlarmWarning[lane], BITS.BIT15));
    }

    /// <summary>
    /// Uses the same per-lane pattern as the alarm display, but reads NetworkFaultStatus and passes
    /// seven ellipses per lane instead of sixteen.
    /// </summary>
    private void ShowNetworkLaneFaults()
    {
      ShowLaneFaults(0, ref elps_RXLOL0, ref elps_RXLOS0, ref elps_TXLOL0, ref elps_TXLOSF0, ref elps_APDFault0, ref elps_WUF0, ref elps_TEC0Fault);
      ShowLaneFaults(1, ref elps_RXLOL1, ref elps_RXLOS1, ref elps_TXLOL1, ref elps_TXLOSF1, ref elps_APDFault1, ref elps_WUF1, ref elps_TEC1Fault);
      ShowLaneFaults(2, ref elps_RXLOL2, ref elps_RXLOS2, ref elps_TXLOL2, ref elps_TXLOSF2, ref elps_APDFault2, ref elps_WUF2, ref elps_TEC2Fault);
      ShowLaneFaults(3, ref elps_RXLOL3, ref elps_RXLOS3, ref elps_TXLOL3, ref elps_TXLOSF3, ref elps_APDFault3, ref elps_WUF3, ref elps_TEC3Fault);
      ShowLaneFaults(4, ref elps_RXLOL4, ref elps_RXLOS4, ref elps_TXLOL4, ref elps_TXLOSF4, ref elps_APDFault4, ref elps_WUF4, ref elps_TEC4Fault);
      ShowLaneFaults(5, ref elps_RXLOL5, ref elps_RXLOS5, ref elps_TXLOL5, ref elps_TXLOSF5, ref elps_APDFault5, ref elps_WUF5, ref elps_TEC5Fault);
      ShowLaneFaults(6, ref elps_RXLOL6, ref elps_RXLOS6, ref elps_TXLOL6, ref elps_TXLOSF6, ref elps_APDFault6, ref elps_WUF6, ref elps_TEC6Fault);
      ShowLaneFaults(7, ref elps_RXLOL7, ref elps_RXLOS7, ref elps_TXLOL7, ref elps_TXLOSF7, ref elps_APDFault7, ref elps_WUF7, ref elps_TEC7Fault);
      ShowLaneFaults(8, ref elps_RXLOL8, ref elps_RXLOS8, ref elps_TXLOL8, ref elps_TXLOSF8, ref elps_APDFault8, ref elps_WUF8, ref elps_TEC8Fault);
      ShowLaneFaults(9, ref elps_RXLOL9, ref elps_RXLOS9, ref elps_TXLOL9, ref elps_TXLOSF9, ref elps_APDFault9, ref elps_WUF9, ref elps_TEC9Fault);
      ShowLaneFaults(10, ref elps_RXLOL10, ref elps_RXLOS10, ref elps_TXLOL10, ref elps_TXLOSF10, ref elps_APDFault10, ref elps_WUF10, ref elps_TEC10Fault);
      ShowLaneFaults(11, ref elps_RXLOL11, ref elps_RXLOS11, ref elps_TXLOL11, ref elps_TXLOSF11, ref elps_APDFault11, ref elps_WUF11, ref elps_TEC11Fault);
      ShowLaneFaults(12, ref elps_RXLOL12, ref elps_RXLOS12, ref elps_TXLOL12, ref elps_TXLOSF12, ref elps_APDFault12, ref elps_WUF12, ref elps_TEC12Fault);
      ShowLaneFaults(13, ref elps_RXLOL13, ref elps_RXLOS13, ref elps_TXLOL13, ref elps_TXLOSF13, ref elps_APDFault13, ref elps_WUF13, ref elps_TEC13Fault);
      ShowLaneFaults(14, ref elps_RXLOL14, ref elps_RXLOS14, ref elps_TXLOL14, ref elps_TXLOSF14, ref elps_APDFault14, ref elps_WUF14, ref elps_TEC14Fault);
      ShowLaneFaults(15, ref elps_RXLOL15, ref elps_RXLOS15, ref elps_TXLOL15, ref elps_TXLOSF15, ref elps_APDFault15, ref elps_WUF15, ref elps_TEC15Fault);
    }

    private void ShowLaneFaults(int lane, ref Ellipse rxLol, ref Ellipse rxLos, ref Ellipse txLol, ref Ellipse txLosf,
      ref Ellipse apdFault, ref Ellipse wuf, ref Ellipse tecFault)
    {
      // Only bits 3, 4, 6, 7, 13, 14 and 15 of the lane's fault word are shown, and the other nine
      // bits have no indicator. For example, 0x8008 asserts rxLol through bit 3 and tecFault
      // through bit 15.
      FlagAsserted(ref rxLol, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT3));
      FlagAsserted(ref rxLos, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT4));
      FlagAsserted(ref txLol, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT6));
      FlagAsserted(ref txLosf, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT7));
      FlagAsserted(ref apdFault, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT13));
      FlagAsserted(ref wuf, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT14));
      FlagAsserted(ref tecFault, msaManager.IsBitSet16(NetworkFaultStatus[lane], BITS.BIT15));
    }

    private void ShowModuleAlarms()
    {
      // ModAlarmWarning is decoded in three groups of four: bits 0 to 3 for SOA bias, 4 to 7 for
      // Vcc and 8 to 11 for temperature. Bits 12 to 15 are not shown. For example, 0x0020 sets
      // only bit 5 and so asserts only elps_W_ModuleVccL.
      FlagAsserted(ref elps_ModuleSOABiasL, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT0));
      FlagAsserted(ref elps_W_ModuleSOAL, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT1));
      FlagAsserted(ref elps_W_ModuleSOAH, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT2));
      FlagAsserted(ref elps_ModuleSOABiasH, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT3));
      FlagAsserted(ref elps_ModuleVccL, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT4));
      FlagAsserted(ref elps_W_ModuleVccL, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT5));
      FlagAsserted(ref elps_W_ModuleVccH, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT6));
      FlagAsserted(ref elps_ModuleVccH, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT7));
      FlagAsserted(ref elps_ModuleTempL, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT8));
      FlagAsserted(ref elps_W_ModuleTL, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT9));
      FlagAsserted(ref elps_W_ModuleTH, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT10));
      FlagAsserted(ref elps_ModuleTempH, msaManager.IsBitSet16(ModAlarmWarning, BITS.BIT11));
    }

    private void ShowModuleFaults()
    {
      // Only bits 1, 5 and 6 of Mod_FaultStatus have indicators. For example, 0x0042 sets bits 1
      // and 6, asserting the checksum and PLD ellipses while the power supply ellipse gets false.
      FlagAsserted(ref elps_Mod_CFPChecksum, msaManager.IsBitSet16(Mod_FaultStatus, BITS.BIT1));
      FlagAsserted(ref elps_Mod_PowerSupply, msaManager.IsBitSet16(Mod_FaultStatus, BITS.BIT5));
      FlagAsserted(ref elps_Mod_PLD, msaManager.IsBitSet16(Mod_FaultStatus, BITS.BIT6));
    }

    private void ShowLaneBias()
    {
      // The array order maps index to lane, so boxes[i] shows A2DBiasValue[i]. The loop runs to
      // boxes.Length, which is 16, and A2DBiasValue must be at least that long. Values are divided
      // by 1000 before the mA label, so 45000 becomes "45 mA".
      TextBox[] boxes = { txt_Bias0, txt_Bias1, txt_Bias2, txt_Bias3, txt_Bias4, txt_Bias5, txt_Bias6, txt_Bias7,
                          txt_Bias8, txt_Bias9, txt_Bias10, txt_Bias11, txt_Bias12, txt_Bias13, txt_Bias14, txt_Bias15 };
      for (int lane = 0; lane < boxes.Length; lane++)
        ValMeasurement(boxes[lane], Convert.ToString(A2DBiasValue[lane] / 1000f) + " mA");
    }

    private void ShowLaneInputPower()
    {
      // Uses the same index-to-lane mapping as the bias display. Input power is divided by 1000
      // and labelled mW, so a reading of 1250 shows as "1.25 mW".
      TextBox[] boxes = { txt_RX0, txt_RX1, txt_RX2, txt_RX3, txt_RX4, txt_RX5, txt_RX6, txt_RX7,
                          txt_RX8, txt_RX9, txt_RX10, txt_RX11, txt_RX12, txt_RX13, txt_RX14, txt_RX15 };
      for (int lane = 0; lane < boxes.Length; lane++)
        ValMeasurement(boxes[lane], Convert.ToString(A2DInputPowerValue[lane] / 1000f) + " mW");
    }

    private void ShowLaneOutputPower()
    {
      // Output power follows the same mapping and scaling, so A2DOutputPowerValue also needs at
      // least 16 entries.
      TextBox[] boxes = { txt_TX0, txt_TX1, txt_TX2, txt_TX3, txt_TX4, txt_TX5, txt_TX6, txt_TX7,
                          txt_TX8, txt_TX9, txt_TX10, txt_TX11, txt_TX12, txt_TX13, txt_TX14, txt_TX15 };
      for (int lane = 0; lane < boxes.Length; lane++)
        ValMeasurement(boxes[lane], Convert.ToString(A2DOutputPowerValue[lane] / 1000f) + " mW");
    }

    private void ShowLaneTemperature()
    {
      // Temperatures are written unscaled, unlike bias and power, so a stored 42 shows as "42 °C".
      TextBox[] boxes = { txt_LaserT0, txt_LaserT1, txt_LaserT2, txt_LaserT3, txt_LaserT4, txt_LaserT5, txt_LaserT6, txt_LaserT7,
                          txt_LaserT8, txt_LaserT9, txt_LaserT10, txt_LaserT11, txt_LaserT12, txt_LaserT13, txt_LaserT14, txt_LaserT15 };
      for (int lane = 0; lane < boxes.Length; lane++)
        ValMeasurement(boxes[lane], Convert.ToString(A2DTemperatureValue[lane]) + " °C");
    }
  }
}
