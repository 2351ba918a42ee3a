/*
 * Reads PLC map and system register data from a connected slave device and checks it against what
 * the program held before the read. The constructor snapshots Main's map group and map data and
 * starts a 100 ms timer. Each tick advances one step of a state machine, but only while
 * Main.ComMain reports no active thread: start communication, check device support, read the map,
 * read the system register, then end communication and compare. Read errors and an unsupported
 * device can lead the user to retry or to the Error step. A successful run fills ComparedResult in
 * DoCompare and passes it to a FormComparedResult dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Zeal
{
    internal partial class FormComCompare : Form
    {
        //Internal Class & Enum

        private enum EnumComProcessCounter
        {
            /// <summary>
            /// Resting state after EndCom, Abort or Error; ticks then only refresh the progress
            /// bar.
            /// </summary>
            Idle,
            StartCom,
            CheckSupport,
            ComparePlcMap,
            CompareSystemRegister,
            EndCom,
            /// <summary>
            /// Reached only when StartCom fails; Error is reached when the user declines a retry or
            /// rejects an unsupported device.
            /// </summary>
            Abort,
            Error
        }

        /// <summary>
        /// Holds one flag per compared item; every flag is false until DoCompare sets it.
        /// </summary>
        public class CComparedResult
        {
            public bool IsSamePlcGroup { get; set; }
            public bool IsSamePlcData { get; set; }
            public bool IsSameSystemRegisterQZ { get; set; }
            public bool IsSameSystemRegisterQSQX { get; set; }
            public bool IsSameSystemRegisterQQ { get; set; }
            public bool IsSameSystemRegisterRK { get; set; }

            public CComparedResult()
            {
                IsSamePlcGroup = false;
                IsSamePlcData = false;
                IsSameSystemRegisterQZ = false;
                IsSameSystemRegisterQSQX = false;
                IsSameSystemRegisterQQ = false;
                IsSameSystemRegisterRK = false;
            }

            /// <summary>
            /// True only when all six flags are true; for example, if only IsSameSystemRegisterQQ
            /// is false, the result is false.
            /// </summary>
            public bool GetTotalResult()
            {
                if (IsSamePlcGroup && IsSamePlcData &&
                    IsSameSystemRegisterQZ && IsSameSystemRegisterQSQX &&
                    IsSameSystemRegisterQQ && IsSameSystemRegisterRK)
                    return true;
                else
                    return false;
            }
        }

        private FormMain Main { get; set; }
        private bool IsOk { get; set; }
        private EnumComProcessCounter ProcessCounter { get; set; }
        /// <summary>
        /// Snapshots of Main's map group and data, taken in the constructor before any read, so
        /// DoCompare can compare them with Main.PlcMap afterwards.
        /// </summary>
        private CPlcMap.CPlcMapGroup PlcMapGroupCopy { get; set; }
        private CPlcMap.CPlcMapData PlcMapDataCopy { get; set; }
        public CComparedResult ComparedResult { get; set; }

        //Form Constructor

        public FormComCompare(FormMain main)
        {
            InitializeComponent();

            Main = main;
            // Cleared here; later set to ComError, AbortByUser or ReadError depending on how the
            // run ends.
            Main.ComResult = CComMain.EnumComResult.NoError;

            this.Font = Main.Font;
            this.Text = Main.DisplayString.GetUiInfo(2200);
            labelDetect.Text = Main.DisplayString.GetUiInfo(2201);
            labelCheckMap.Text = Main.DisplayString.GetUiInfo(2203);
            labelCheckSystem.Text = Main.DisplayString.GetUiInfo(2204);
            labelDone.Text = Main.DisplayString.GetUiInfo(2205);
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);

            IsOk = true;

            // Lengths are set before the copies are built below; DoCompare passes the copies'
            // Length to CompareRomImage.
            Main.PlcMap.PlcMapGroup.Length = CPlcMap.CPlcMapGroup.DataLength_6400;
            Main.PlcMap.PlcMapData.Length = CPlcMap.CPlcMapData.DataLength_12300;

            // The first tick calls StartCom.
            ProcessCounter = EnumComProcessCounter.StartCom;

            PlcMapGroupCopy = new CPlcMap.CPlcMapGroup(Main.PlcMap.PlcMapGroup);
            PlcMapDataCopy = new CPlcMap.CPlcMapData(Main.PlcMap.PlcMapData);
            ComparedResult = new CComparedResult();

            // Timer ticks run on the UI thread, so the state machine, the labels and the message
            // boxes all run on that thread.
            timer1_FormComCompare.Interval = 100;
            timer1_FormComCompare.Start();
        }

        //Stop Com

        private void StopComThread()
        {
            // Sets the stop flag, then polls IsActThread every 500 ms for at most 30 * 1000 / 500
            // = 60 polls, about 30 s, leaving early once the thread reports inactive. Returns at
            // once if ComMain is null or its thread is not active.
            if (Main.ComMain != null && Main.ComMain.IsActThread)
            {
                Main.ComMain.IsStopThread = true;
                for (int i = 0; i < (30 * 1000 / 500); i++)
                {
                    if (!Main.ComMain.IsActThread) break;
                    Main.ComMain.ComPort.ThreadSleep(500);
                }
            }
        }

        //Button Action (OK)

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The com thread is stopped before the timer, so no further step starts. Close then
            // raises FormClosing, which repeats this cleanup; by then StopComThread returns at
            // once if the thread has ended.
            StopComThread();

            timer1_FormComCompare.Stop();

            Main.ComMain.ComPort.ThreadSleep(100);

            Close();
        }

        //Button Action (Cancel)

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            StopComThread();

            timer1_FormComCompare.Stop();

            Main.ComMain.ComPort.ThreadSleep(100);

            // Set after the thread has stopped so the caller sees the user abort as the result.
            Main.ComResult = CComMain.EnumComResult.AbortByUser;

            Close();
        }

        //Commnication Controller

        private void timer1_FormComCompare_Tick(object sender, EventArgs e)
        {
            // Steps advance only while the com thread is idle; while it runs, each tick only
            // updates the progress bar.
            if (!Main.ComMain.IsActThread)
            {
                switch (ProcessCounter)
                {
                    case EnumComProcessCounter.Idle:
                        break;

                    case EnumComProcessCounter.StartCom:

                        IsOk = Main.ComMain.StartCom();

                        if (IsOk)
                        {
                            // OK stays disabled and Cancel enabled while the run is in progress;
                            // the EndCom and Error steps swap them back.
                            buttonOK.Enabled = false;
                            buttonCancel.Enabled = true;

                            labelDetect.Font = new Font(labelDetect.Font, FontStyle.Bold);
                            labelDetect.Enabled = true;
                            labelCheckMap.Enabled = false;
                            labelCheckSystem.Enabled = false;
                            labelDone.Enabled = false;

                            ProcessCounter = EnumComProcessCounter.CheckSupport;
                        }
                        else
                        {
                            Main.ComResult = CComMain.EnumComResult.ComError;
                            ProcessCounter = EnumComProcessCounter.Abort;

                            // The timer waits while the box is open, so Abort runs after it.
                            timer1_FormComCompare.Stop();
                            MessageBox.Show(Main.DisplayString.GetMessage(604), Main.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            timer1_FormComCompare.Start();
                        }

                        break;

                    case EnumComProcessCounter.CheckSupport:

                        // If the check fails with a communication error, Yes on the retry box
                        // leaves the state at CheckSupport, so the next tick asks again with
                        // IsIgnoreError set. No moves to Error.
                        if (Main.ComMain.IsSlaveDeviceSupported())
                        {
                            ProcessCounter = EnumComProcessCounter.ComparePlcMap;
                        }
                        else
                        {
                            if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                            {
                                if (IsRetryReceiveError())
                                    break;
                                else
                                {
                                    ProcessCounter = EnumComProcessCounter.Error;
                                    break;
                                }
                            }
                            // With no communication error but an unsupported device, the user
                            // chooses whether to compare anyway. No is the default button.
                            timer1_FormComCompare.Stop();
                            var msg = MessageBox.Show(Main.DisplayString.GetUiInfo(2707), Main.ThisProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            timer1_FormComCompare.Start();

                            if (msg == DialogResult.Yes)
                                ProcessCounter = EnumComProcessCounter.ComparePlcMap;
                            else
                                ProcessCounter = EnumComProcessCounter.Error;
                        }
                        break;

                    case EnumComProcessCounter.ComparePlcMap:

                        labelDetect.Font = new Font(labelDetect.Font, FontStyle.Regular);
                        labelDetect.Enabled = false;

                        labelCheckMap.Font = new Font(labelCheckMap.Font, FontStyle.Bold);
                        labelCheckMap.Enabled = true;

                        // The next step runs only once IsActThread is false again, and then checks
                        // ComMain.ComResult for this read.
                        Main.ComMain.ReadPlcMap();

                        ProcessCounter = EnumComProcessCounter.CompareSystemRegister;
                        break;

                    case EnumComProcessCounter.CompareSystemRegister:

                        // On a read error, Yes re-issues ReadPlcMap and stays in this state. No
                        // has already set Error inside IsRetryReceiveError.
                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            if (IsRetryReceiveError())
                                Main.ComMain.ReadPlcMap();
                            break;
                        }

                        labelCheckMap.Font = new Font(labelCheckMap.Font, FontStyle.Regular);
                        labelCheckMap.Enabled = false;

                        labelCheckSystem.Font = new Font(labelCheckSystem.Font, FontStyle.Bold);
                        labelCheckSystem.Enabled = true;

                        // Its result is checked in EndCom the same way the map read is checked
                        // above.
                        Main.ComMain.ReadSystemRegister();

                        ProcessCounter = EnumComProcessCounter.EndCom;
                        break;

                    case EnumComProcessCounter.EndCom:

                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            if (IsRetryReceiveError())
                                Main.ComMain.ReadSystemRegister();
                            break;
                        }

                        // Progress is shown before EndCom.
                        progressBar1.Value = Main.ComMain.ComProgress.GetPercent();
                        progressBar1.Refresh();

                        Main.ComMain.EndCom();

                        labelCheckSystem.Font = new Font(labelCheckSystem.Font, FontStyle.Regular);
                        labelCheckSystem.Enabled = false;

                        labelDone.Font = new Font(labelDone.Font, FontStyle.Bold);
                        labelDone.Enabled = true;

                        buttonOK.Enabled = true;
                        buttonCancel.Enabled = false;

                        // DoCompare fills ComparedResult, and the result dialog receives that
                        // object.
                        DoCompare();

                        // The timer is stopped before the modal dialog opens and is not restarted.
                        // After the dialog closes the state becomes Idle and the form waits for
                        // OK.
                        timer1_FormComCompare.Stop();

                        FormComparedResult frm = new FormComparedResult(Main, this, ComparedResult);
                        frm.ShowDialog();

                        ProcessCounter = EnumComProcessCounter.Idle;
                        break;

                    // Close raises FormClosing, which stops the thread and the timer.
                    case EnumComProcessCounter.Abort:

                        Main.ComMain.EndCom();
                        ProcessCounter = EnumComProcessCounter.Idle;
                        this.Close();
                        break;

                    // Leaves the UI in the same end state as EndCom, but sets ReadError and skips
                    // the comparison. The timer keeps ticking in Idle.
                    case EnumComProcessCounter.Error:

                        progressBar1.Value = Main.ComMain.ComProgress.GetPercent();
                        progressBar1.Refresh();

                        Main.ComMain.EndCom();

                        labelCheckSystem.Font = new Font(labelCheckSystem.Font, FontStyle.Regular);
                        labelCheckSystem.Enabled = false;

                        labelDone.Font = new Font(labelDone.Font, FontStyle.Bold);
                        labelDone.Enabled = true;

                        buttonOK.Enabled = true;
                        buttonCancel.Enabled = false;

                        Main.ComResult = CComMain.EnumComResult.ReadError;
                        ProcessCounter = EnumComProcessCounter.Idle;
                        break;
                }
            }

            // Runs on every tick, whatever the state and whether or not the com thread is active.
            progressBar1.Value = Main.ComMain.ComProgress.GetPercent();
        }

        //Comparison

        private bool IsRetryReceiveError()
        {
            // A modal message box still lets timer ticks fire, so the timer is paused to keep
            // ticks from re-entering the state machine while the box is open. Yes sets
            // IsIgnoreError and returns true so the caller re-issues its read. No sets Error and
            // returns false.
            timer1_FormComCompare.Stop();
            var msg = MessageBox.Show(Main.DisplayString.GetUiInfo(2706), Main.ThisProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            timer1_FormComCompare.Start();
            if (msg == DialogResult.Yes)
            {
                Main.ComMain.IsIgnoreError = true;
                return true;
            }
            else
            {
                ProcessCounter = EnumComProcessCounter.Error;
                return false;
            }
        }

        /// <summary>
        /// The map group and map data are compared with CompareRomImage, and DeepCopy runs between
        /// Main's map and the snapshot on a mismatch. For the three system values, a mismatch
        /// overwrites the Main.PlcMap value with the ViewDataSlaveDevice value. Returns true only
        /// if every item matched.
        /// </summary>
        private bool DoCompare()
        {
            bool ret = true;

            ComparedResult.IsSamePlcGroup = PlcMapGroupCopy.CompareRomImage(Main.PlcMap.PlcMapGroup, PlcMapGroupCopy.Length);
            if (!ComparedResult.IsSamePlcGroup)
            {
                CPlcMap.CPlcMapGroup.DeepCopy(Main.PlcMap.PlcMapGroup, PlcMapGroupCopy);
                ret = false;
            }

            ComparedResult.IsSamePlcData = PlcMapDataCopy.CompareRomImage(Main.PlcMap.PlcMapData, PlcMapDataCopy.Length);
            if (!ComparedResult.IsSamePlcData)
            {
                CPlcMap.CPlcMapData.DeepCopy(Main.PlcMap.PlcMapData, PlcMapDataCopy);
                ret = false;
            }

            // Each check below sets its own flag to true or false, so each ComparedResult flag
            // reflects this comparison alone.
            if (Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ != Main.ViewDataSlaveDevice.SystemDataRegisterNameNum)
            {
                ComparedResult.IsSameSystemRegisterQZ = false;
                Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ = Main.ViewDataSlaveDevice.SystemDataRegisterNameNum;
                ret = false;
            }
            else
            {
                ComparedResult.IsSameSystemRegisterQZ = true;
            }

            if (Main.PlcMap.SystemDataRegisterAddress_QSQX != Main.ViewDataSlaveDevice.SystemDataRegisterNum)
            {
                ComparedResult.IsSameSystemRegisterQSQX = false;
                Main.PlcMap.SystemDataRegisterAddress_QSQX = Main.ViewDataSlaveDevice.SystemDataRegisterNum;
                ret = false;
            }
            else
            {
                ComparedResult.IsSameSystemRegisterQSQX = true;
            }

            if (Main.PlcMap.AddressBiasValue_QQ != Main.ViewDataSlaveDevice.AddressBias)
            {
                ComparedResult.IsSameSystemRegisterQQ = false;
                Main.PlcMap.AddressBiasValue_QQ = Main.ViewDataSlaveDevice.AddressBias;
                ret = false;
            }
            else
            {
                ComparedResult.IsSameSystemRegisterQQ = true;
            }

            // A flag of 0x0001 counts as enabled; any other value counts as disabled. For example,
            // a flag of 0x0002 with IsEnableAddressBias false counts as the same, while with true
            // the flag is set to 0x0001.
            switch (Main.PlcMap.EnableAddressBiasFlag_RK)
            {
                case 0x0001:
                    {
                        if (Main.ViewDataSlaveDevice.IsEnableAddressBias != true)
                        {
                            ComparedResult.IsSameSystemRegisterRK = false;
                            Main.PlcMap.EnableAddressBiasFlag_RK = 0x0000;
                            ret = false;
                        }
                        else
                        {
                            ComparedResult.IsSameSystemRegisterRK = true;
                        }
                    }
                    break;

                case 0x0000:
                default:
                    {
                        if (Main.ViewDataSlaveDevice.IsEnableAddressBias != false)
                        {
                            ComparedResult.IsSameSystemRegisterRK = false;
                            Main.PlcMap.EnableAddressBiasFlag_RK = 0x0001;
                            ret = false;
                        }
                        else
                        {
                            ComparedResult.IsSameSystemRegisterRK = true;
                        }
                    }
                    break;
            }

            return ret;
        }

        //Form Closing

        private void FormComCompare_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path (OK, Cancel and Abort), so the thread and the timer are
            // always stopped here. The wait cursor set by the buttons is reset.
            StopComThread();

            timer1_FormComCompare.Stop();

            Main.ComMain.ComPort.ThreadSleep(100);

            Cursor.Current = Cursors.Default;
        }

        //Form State Change

        private void FormComCompare_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing this dialog also minimizes the main window.
            if (this.WindowState == FormWindowState.Minimized)
            {
                Main.WindowState = FormWindowState.Minimized;
            }
        }

    }
}
