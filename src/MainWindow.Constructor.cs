/*
 * Builds the main window. The constructor opens an appending log file and shares its writer with
 * the MSA manager, then prepares status brushes, per-entry arrays and UI delegates. It lays out
 * two identical 1152-row memory grids, one in wfh_DataGridView and one in WindowsFormsHost_CFPLB,
 * where each row maps to one register address: rows 0–639 hold bytes shown as two hex digits and
 * rows 640–1151 hold 16-bit words shown as four. Cell-change handlers are attached only after both
 * grids are filled, and they then trim, check and mirror each hex edit into the decimal and ASCII
 * columns. Last, one current reading is shown and a background thread starts polling the monitor
 * every 50 ms until softwareRunning turns false.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using System.ComponentModel;
using CFP.CFPConnection;
using CFP.MSA;
using System.Xml.Serialization;
using Microsoft.VisualBasic;

#endregion

namespace CFP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Variables

        public bool isACO = false;

        int mb = 0;

        /// <summary>
        /// Set true only as the last step of grid setup, after both grids are filled and their
        /// handlers attached.
        /// </summary>
        bool mainInitialized = false;

        /// <summary>
        /// Loop condition of the monitor thread started in the constructor; clearing it stops
        /// polling once the pass in progress ends.
        /// </summary>
        public bool softwareRunning = true;

        public bool threadIsSleep = false;

        public List<bool> running = new List<bool>();
        public bool autolog = false;

        bool initialized = false;
        bool status = true;

        /// <summary>
        /// Two WinForms grid controls hosted in WPF; the constructor gives both the same 1152×5
        /// layout, and each has its own CellValueChanged handler below.
        /// </summary>
        private DataGridViewUserControl dgv_MemoryContent = new DataGridViewUserControl();
        private DataGridViewUserControl dgv_MemoryContent_LB = new DataGridViewUserControl();

        public int GlbChecksum = 0;
        public int GlbChecksumSerialNumber = 0;

        #endregion

        #region Constructor

        public MainWindow()
        {
            // InitializeComponent must run first, since XAML-declared controls such as
            // lb_DisplayStatus and the two hosts are used right after it.
            InitializeComponent();

            isDetectHWdone = false;
            deviceCount = 0;
            // Full-scale value used at the end of the constructor to turn a raw current reading
            // into amperes.
            MaxCurrent = 3.58f;
            // The log is opened in append mode in the current directory, and FileShare.ReadWrite
            // lets other processes open the file while this window holds it.
            fs = new FileStream("CFP4Log.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            sw = new StreamWriter(fs, System.Text.Encoding.ASCII);
            // The writer is passed by reference, so the manager and this window write to the same
            // log stream; the manager's connection also gets the status label.
            msaManager = new MSAManager(ref sw);
            msaManager.cn.lb_MainWindow = this.lb_DisplayStatus;

            LBConnection = new LB_ConnectionManager(0);

            // A start-up header of time, working set, OS platform, OS version string and working
            // directory is written, and Flush pushes it to disk at once.
            sw.WriteLine(DateTime.Now);
            sw.WriteLine(System.Environment.WorkingSet);
            sw.WriteLine(System.Environment.OSVersion.Platform);
            sw.WriteLine(System.Environment.OSVersion.VersionString);
            sw.WriteLine(System.Environment.CurrentDirectory);
            sw.WriteLine("CFP4 Host");
            sw.Flush();

            // All three brushes fade to light grey; the lime, red and transparent centres are kept
            // as Ellipse_On, Ellipse_Off and Ellipse_Disabled.
            Ellipse_On = new RadialGradientBrush(Colors.Lime, Colors.LightGray);
            Ellipse_Off = new RadialGradientBrush(Colors.Red, Colors.LightGray);
            Ellipse_Disabled = new RadialGradientBrush(Colors.Transparent, Colors.LightGray);

            // Each per-entry array has 16 slots and starts zeroed.
            NetworkAlarmWarning = new ushort[16];
            NetworkFaultStatus = new ushort[16];

            FlagParameters = new object[2];
            ValParameters = new object[2];
            A2DBiasValue = new int[16];
            A2DInputPowerValue = new ushort[16];
            A2DOutputPowerValue = new ushort[16];
            A2DTemperatureValue = new int[16];

            this.SetActionChangeLedStatus = new SetActionDelegate(ChangeLedStatus);
            this.SetActionFlagAssertedLed = new SetActionDelegate(FlagAssertedLed);
            this.SetActionValMeasurement = new SetActionDelegate(ValMeasurement);
            this.SetActionThermalControl = new SetActionDelegate(ThermalControl);


            this.wfh_DataGridView.Child = this.dgv_MemoryContent;
            // 1152 rows are 640 byte rows followed by 512 word rows; the address loops below split
            // them into nine blocks of 128 rows.
            this.dgv_MemoryContent.DataGridView.RowCount = 1152;
            this.dgv_MemoryContent.DataGridView.ColumnCount = 5;

            // Sorting is turned off so each row stays tied to its register address; the handlers
            // pick byte or word width from the row index alone.
            foreach (System.Windows.Forms.DataGridViewColumn c in this.dgv_MemoryContent.DataGridView.Columns)
            {
                c.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }

            this.dgv_MemoryContent.DataGridView.Columns[0].HeaderText = "Address";
            this.dgv_MemoryContent.DataGridView.Columns[1].HeaderText = "Data(Hex)";
            this.dgv_MemoryContent.DataGridView.Columns[2].HeaderText = "Data(Dec.)";
            this.dgv_MemoryContent.DataGridView.Columns[3].HeaderText = "Data(Ascii)";
            this.dgv_MemoryContent.DataGridView.Columns[4].HeaderText = "MSA Description";

            // Only column 1, the hex data, stays editable; address, decimal, ASCII and description
            // are read-only.
            this.dgv_MemoryContent.DataGridView.Columns[0].ReadOnly = true;
            this.dgv_MemoryContent.DataGridView.Columns[2].ReadOnly = true;
            this.dgv_MemoryContent.DataGridView.Columns[3].ReadOnly = true;
            this.dgv_MemoryContent.DataGridView.Columns[4].ReadOnly = true;



            // Columns 1 and 2 start as zero text whose width follows the row kind: "00" for byte
            // rows below 640 and "0000" for word rows from 640 on.
            for (int i = 1; i < 3; i++)
            {
                for (int j = 0; j < 640; j++)
                { this.dgv_MemoryContent.DataGridView[i, j].Value = Convert.ToInt32(0).ToString("X2"); }
                for (int j = 640; j < 1152; j++)
                { this.dgv_MemoryContent.DataGridView[i, j].Value = Convert.ToInt32(0).ToString("X4"); }
            }

            // ASCII and description cells are cleared first, so any row FillMSADescription leaves
            // untouched keeps an empty description.
            for (int j = 0; j < 1152; j++)
            {
                this.dgv_MemoryContent.DataGridView[3, j].Value = "";
                this.dgv_MemoryContent.DataGridView[4, j].Value = "";
            }


            // Grey shading marks the four read-only columns; column 1 keeps the default colour.
            for (int j = 0; j < 1152; j++)
            {
                this.dgv_MemoryContent.DataGridView[0, j].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgv_MemoryContent.DataGridView[2, j].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgv_MemoryContent.DataGridView[3, j].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgv_MemoryContent.DataGridView[4, j].Style.BackColor = System.Drawing.Color.LightGray;
            }
            this.FillMSADescription();

            // Each label shows the register address in decimal then in hex with an h suffix. Rows
            // 0–383 map straight to 32768 + row, giving 8000h–817Fh.
            for (int i = 0; i < 128; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "CFP NVR 1  " + (i + 32768).ToString() + "(" + (i + 32768).ToString("X4") + "h)"; }
            for (int i = 128; i < 256; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "CFP NVR 2  " + (i + 32768).ToString() + "(" + (i + 32768).ToString("X4") + "h)"; }
            for (int i = 256; i < 384; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "CFP NVR 3  " + (i + 32768).ToString() + "(" + (i + 32768).ToString("X4") + "h)"; }
            // The User NVR blocks add 1664: row 384 gives 384 + 1664 + 32768 = 34816 (8800h), up
            // to 88FFh at row 639.
            for (int i = 384; i < 512; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "User NVR 1  " + (i + 1664 + 32768).ToString() + "(" + (i + 1664 + 32768).ToString("X4") + "h)"; }
            for (int i = 512; i < 640; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "User NVR 2  " + (i + 1664 + 32768).ToString() + "(" + (i + 1664 + 32768).ToString("X4") + "h)"; }
            // Adding 5888 more starts the Module VR block at A000h: row 640 gives 640 + 1664 +
            // 5888 + 32768 = 40960, up to A07Fh at row 767.
            for (int i = 640; i < 768; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "CFP Module VR 1  " + (i + 1664 + 5888 + 32768).ToString() + "(" + (i + 1664 + 5888 + 32768).ToString("X4") + "h)"; }
            // A further 384 moves to A200h: row 768 gives 41472, so the two Network Lane blocks
            // cover A200h–A2FFh.
            for (int i = 768; i < 896; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "Network Lane VR 1  " + (i + 1664 + 5888 + 384 + 32768).ToString() + "(" + (i + 1664 + 5888 + 384 + 32768).ToString("X4") + "h)"; }
            for (int i = 896; i < 1024; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "Network Lane VR 2  " + (i + 1664 + 5888 + 384 + 32768).ToString() + "(" + (i + 1664 + 5888 + 384 + 32768).ToString("X4") + "h)"; }
            // Another 256 starts the Host Lane block at A400h: row 1024 gives 41984, ending at
            // A47Fh on row 1151.
            for (int i = 1024; i < 1152; i++)
            { this.dgv_MemoryContent.DataGridView[0, i].Value = "Host Lane VR 1  " + (i + 1664 + 5888 + 384 + 256 + 32768).ToString() + "(" + (i + 1664 + 5888 + 384 + 256 + 32768).ToString("X4") + "h)"; }



            // The second grid repeats the first grid's layout, zero fill, shading and address
            // labels, differing only in its host control and its description fill call.
            this.WindowsFormsHost_CFPLB.Child = this.dgv_MemoryContent_LB;
            this.dgv_MemoryContent_LB.DataGridView.RowCount = 1152;
            this.dgv_MemoryContent_LB.DataGridView.ColumnCount = 5;

            foreach (System.Windows.Forms.DataGridViewColumn c in this.dgv_MemoryContent_LB.DataGridView.Columns)
            {
                c.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }

            this.dgv_MemoryContent_LB.DataGridView.Columns[0].HeaderText = "Address";
            this.dgv_MemoryContent_LB.DataGridView.Columns[1].HeaderText = "Data(Hex)";
            this.dgv_MemoryContent_LB.DataGridView.Columns[2].HeaderText = "Data(Dec.)";
            this.dgv_MemoryContent_LB.DataGridView.Columns[3].HeaderText = "Data(Ascii)";
            this.dgv_MemoryContent_LB.DataGridView.Columns[4].HeaderText = "MSA Description";

            this.dgv_MemoryContent_LB.DataGridView.Columns[0].ReadOnly = true;
            this.dgv_MemoryContent_LB.DataGridView.Columns[2].ReadOnly = true;
            this.dgv_MemoryContent_LB.DataGridView.Columns[3].ReadOnly = true;
            this.dgv_MemoryContent_LB.DataGridView.Columns[4].ReadOnly = true;



            for (int i = 1; i < 3; i++)
            {
                for (int j = 0; j < 640; j++)
                { this.dgv_MemoryContent_LB.DataGridView[i, j].Value = Convert.ToInt32(0).ToString("X2"); }
                for (int j = 640; j < 1152; j++)
                { this.dgv_MemoryContent_LB.DataGridView[i, j].Value = Convert.ToInt32(0).ToString("X4"); }
            }

            for (int j = 0; j < 1152; j++)
            {
                this.dgv_MemoryContent_LB.DataGridView[3, j].Value = "";
                this.dgv_MemoryContent_LB.DataGridView[4, j].Value = "";
            }


            for (int j = 0; j < 1152; j++)
            {
                this.dgv_MemoryContent_LB.DataGridView[0, j].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgv_MemoryContent_LB.DataGridView[2, j].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgv_MemoryContent_LB.DataGridView[3, j].Style.BackColor = System.Drawing.Color.LightGray;
                this.dgv_MemoryContent_LB.DataGridView[4, j].Style.BackColor = System.Drawing.Color.LightGray;
            }
            this.FillMSADescription_LB();

            for (int i = 0; i < 128; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "CFP NVR 1  " + (i + 32768).ToString() + "(" + (i + 32768).ToString("X4") + "h)"; }
            for (int i = 128; i < 256; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "CFP NVR 2  " + (i + 32768).ToString() + "(" + (i + 32768).ToString("X4") + "h)"; }
            for (int i = 256; i < 384; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "CFP NVR 3  " + (i + 32768).ToString() + "(" + (i + 32768).ToString("X4") + "h)"; }
            for (int i = 384; i < 512; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "User NVR 1  " + (i + 1664 + 32768).ToString() + "(" + (i + 1664 + 32768).ToString("X4") + "h)"; }
            for (int i = 512; i < 640; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "User NVR 2  " + (i + 1664 + 32768).ToString() + "(" + (i + 1664 + 32768).ToString("X4") + "h)"; }
            for (int i = 640; i < 768; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "CFP Module VR 1  " + (i + 1664 + 5888 + 32768).ToString() + "(" + (i + 1664 + 5888 + 32768).ToString("X4") + "h)"; }
            for (int i = 768; i < 896; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "Network Lane VR 1  " + (i + 1664 + 5888 + 384 + 32768).ToString() + "(" + (i + 1664 + 5888 + 384 + 32768).ToString("X4") + "h)"; }
            for (int i = 896; i < 1024; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "Network Lane VR 2  " + (i + 1664 + 5888 + 384 + 32768).ToString() + "(" + (i + 1664 + 5888 + 384 + 32768).ToString("X4") + "h)"; }
            for (int i = 1024; i < 1152; i++)
            { this.dgv_MemoryContent_LB.DataGridView[0, i].Value = "Host Lane VR 1  " + (i + 1664 + 5888 + 384 + 256 + 32768).ToString() + "(" + (i + 1664 + 5888 + 384 + 256 + 32768).ToString("X4") + "h)"; }


            // Handlers are attached only after every cell has its start-up value, so none of the
            // fills above runs the validation or shows a message box.
            this.dgv_MemoryContent.DataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_CellValueChanged);
            this.dgv_MemoryContent_LB.DataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(DataGridView_CellValueChanged_LB);
            mainInitialized = true;

            // One reading is taken at start-up and scaled so a raw 255 equals MaxCurrent: a raw
            // 128 gives 128 × 3.58 / 255 ≈ 1.797, shown as "1.80 A" by the N2 format.
            Current1 = msaManager.Current_Monitor();
            Current = Current1 * MaxCurrent / 255f;
            ValMeasurement(txt_Current, Current.ToString("N2") + " A");

            // Each pass calls WaitExecution before UpdateMonitor and then pauses 50 ms; the loop
            // ends only when softwareRunning becomes false.
            System.Threading.Thread monitor = new System.Threading.Thread(() =>
            {
                while (softwareRunning)
                {
                    WaitExecution();
                    UpdateMonitor();
                    System.Threading.Thread.Sleep(50);
                }
            });
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            monitor.IsBackground = true;
            monitor.Start();
        }

        #endregion


        /// <summary>
        /// Checks an edit to the hex column of the first grid and refreshes the decimal and ASCII
        /// cells of the same row; edits to other columns are ignored.
        /// </summary>
        public void DataGridView_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Any exception, for example from a cell whose Value is null, is swallowed, leaving
            // the row's other columns unchanged.
            try
            {
                if (e.ColumnIndex == 1)
                {
                    // The row index decides the width: rows below 640 hold one byte, later rows
                    // one 16-bit word.
                    if (e.RowIndex < 640)
                    {
                        string strValue = this.dgv_MemoryContent.DataGridView[1, e.RowIndex].Value.ToString();
                        // Characters beyond the second are cut off rather than rejected: "1F3"
                        // becomes "1F" (31).
                        if (strValue.Length > 2)
                            strValue = strValue.Remove(2, strValue.Length - 2);
                        byte temp = 0;
                        bool err = byte.TryParse(strValue, System.Globalization.NumberStyles.HexNumber, null, out temp);
                        // A failed parse, such as "ZZ", shows a message and resets the text to
                        // "00".
                        if (err == false)
                        {
                            System.Windows.MessageBox.Show("Please Enter the Memory Content in the Correct Format");
                            strValue = "00";
                        }
                        // Writing back replaces what the user typed with the trimmed or reset
                        // text.
                        this.dgv_MemoryContent.DataGridView[1, e.RowIndex].Value = strValue;
                    }
                    else
                    {
                        string strValue = this.dgv_MemoryContent.DataGridView[1, e.RowIndex].Value.ToString();
                        // Word rows keep at most four characters and reset to "0000" on a failed
                        // parse; "12345" becomes "1234" (4660).
                        if (strValue.Length > 4)
                            strValue = strValue.Remove(4, strValue.Length - 4);
                        ushort temp = 0;
                        bool err = ushort.TryParse(strValue, System.Globalization.NumberStyles.HexNumber, null, out temp);
                        if (err == false)
                        {
                            System.Windows.MessageBox.Show("Please Enter the Memory Content in the Correct Format");
                            strValue = "0000";
                        }
                        this.dgv_MemoryContent.DataGridView[1, e.RowIndex].Value = strValue;
                    }
                    // Decimal is parsed from the hex text just stored, and ASCII takes the
                    // character with that code: "41" gives 65 and "A", while a word such as "4142"
                    // gives 16706 and the character U+4142.
                    this.dgv_MemoryContent.DataGridView[2, e.RowIndex].Value = int.Parse(this.dgv_MemoryContent.DataGridView[1, e.RowIndex].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    this.dgv_MemoryContent.DataGridView[3, e.RowIndex].Value = Convert.ToChar(this.dgv_MemoryContent.DataGridView[2, e.RowIndex].Value).ToString();
                }

            }
            catch { }
        }

        /// <summary>
        /// Same checking and mirroring as DataGridView_CellValueChanged, applied to the second
        /// grid's cells.
        /// </summary>
        public void DataGridView_CellValueChanged_LB(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 1)
                {
                    // Same 640-row split between byte and word widths as in the first grid.
                    if (e.RowIndex < 640)
                    {
                        string strValue = this.dgv_MemoryContent_LB.DataGridView[1, e.RowIndex].Value.ToString();
                        if (strValue.Length > 2)
                            strValue = strValue.Remove(2, strValue.Length - 2);
                        byte temp = 0;
                        bool err = byte.TryParse(strValue, System.Globalization.NumberStyles.HexNumber, null, out temp);
                        // Invalid text resets the cell to "00"; word rows below are cut to four
                        // characters and reset to "0000".
                        if (err == false)
                        {
                            System.Windows.MessageBox.Show("Please Enter the Memory Content in the Correct Format");
                            strValue = "00";
                        }
                        this.dgv_MemoryContent_LB.DataGridView[1, e.RowIndex].Value = strValue;
                    }
                    else
                    {
                        string strValue = this.dgv_MemoryContent_LB.DataGridView[1, e.RowIndex].Value.ToString();
                        if (strValue.Length > 4)
                            strValue = strValue.Remove(4, strValue.Length - 4);
                        ushort temp = 0;
                        bool err = ushort.TryParse(strValue, System.Globalization.NumberStyles.HexNumber, null, out temp);
                        if (err == false)
                        {
                            System.Windows.MessageBox.Show("Please Enter the Memory Content in the Correct Format");
                            strValue = "0000";
                        }
                        this.dgv_MemoryContent_LB.DataGridView[1, e.RowIndex].Value = strValue;
                    }

                    // Decimal and ASCII cells follow the stored hex text, as in the first grid's
                    // handler.
                    this.dgv_MemoryContent_LB.DataGridView[2, e.RowIndex].Value = int.Parse(this.dgv_MemoryContent_LB.DataGridView[1, e.RowIndex].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    this.dgv_MemoryContent_LB.DataGridView[3, e.RowIndex].Value = Convert.ToChar(this.dgv_MemoryContent_LB.DataGridView[2, e.RowIndex].Value).ToString();
                } 
                     
            }
            catch { }
        }
    }
}
