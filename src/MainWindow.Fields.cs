using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CFP.CFPConnection;
using System.IO;
using System.Windows.Threading;
using CFP.MSA;
using System.Windows.Media.Media3D;
namespace CFP
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		private bool isDetectHWdone = false;
		private int deviceCount = 0;
		/// <summary>
		/// One signature serves all four actions below, so each target must unpack its own
		/// arguments from the array by position and cast them back.
		/// </summary>
		private delegate void SetActionDelegate(object[] objects);                                        //Delegate referencing method with an object[] parameter and no return value
		private SetActionDelegate SetActionChangeLedStatus;                               //Object to delegate method
		private SetActionDelegate SetActionFlagAssertedLed;                                //Object to delegate method
		private SetActionDelegate SetActionValMeasurement;                                //Object to delegate method
		private SetActionDelegate SetActionThermalControl;                                //Object to delegate method

		private LB_ConnectionManager LBConnection = new LB_ConnectionManager();
		int num = 0;
		/// <summary>
		/// Static, and flushed at the end of a successful connect in btn_Initialize_Click, so it
		/// must be assigned before the first Initialize click or that Flush throws.
		/// </summary>
		public static StreamWriter sw;
		FileStream fs;
		System.Windows.Media.RadialGradientBrush Ellipse_On = new System.Windows.Media.RadialGradientBrush();
		System.Windows.Media.RadialGradientBrush Ellipse_Off = new System.Windows.Media.RadialGradientBrush();
		System.Windows.Media.RadialGradientBrush Ellipse_Disabled = new System.Windows.Media.RadialGradientBrush();
		object[] FlagParameters;                                                    //Arguments to be sent to method
		object[] ValParameters;
		// flags
		ushort[] NetworkAlarmWarning;
		ushort[] NetworkFaultStatus;

		// values
		// 2Byte

		int[] A2DBiasValue;
		ushort[] A2DOutputPowerValue;
		ushort[] A2DInputPowerValue;
		int[] A2DTemperatureValue;
		int A2DModTemp;
		ushort A2DModVcc;
		int A2DModBias;
		ushort ModAlarmWarning;

		//byte
		byte GLB_ALRM;


		// 1 byte

		float Current;
		byte Current1;
		float MaxCurrent;
		bool Mod_HWInterlock;

		//2 byte

		ushort Mod_FaultStatus;
		ushort PRG_ALRM;
		ushort ModuleStates;


		//Thermal Control
		int mdioWriteStatus;

		int[] BiasValue;

		//show grid
		FileStream fGrid;
		public static StreamWriter sGrid;
		public static StreamReader sr;
	}

}
