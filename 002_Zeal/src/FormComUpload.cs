/*
 * Runs an upload from a connected device as a timer-driven sequence. Each 100 ms tick advances one
 * step, but only while the communication worker in Main.ComMain reports no active thread, so a
 * read issued in one state has its result checked through ComMain.ComResult in the next state. The
 * steps go StartCom, CheckSupport, ReadPlcMap, ReadSystemRegister, EndCom and then Idle, bolding
 * the label of the current step and refreshing the progress bar on every tick. Failures either ask
 * the user to retry, close the form through Abort, or finish in Error. The buttons and the closing
 * handler stop the worker thread before the form goes away, and the outcome reaches the caller
 * through Main.ComResult and Main.m_bModified.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zeal

{
    internal class FormComUpload : System.Windows.Forms.Form
    {
        /// <summary>
        /// States of the upload sequence, which the tick handler moves through in this order on
        /// success; in Idle a tick does nothing but refresh the progress bar.
        /// </summary>
        private enum EnumComProcessCounter
        {
            Idle,
            StartCom,
            CheckSupport,
            ReadPlcMap,
            ReadSystemRegister,
            EndCom,
            Abort,
            Error
        }

        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Label labelDetect;
        private Label labelUploading;
        private Label labelReading;
        private Label labelDone;
        private ProgressBar progressBar1;
        private Timer timer1_FormComUpload;

        /// <summary>
        /// Holds the result of ComMain.StartCom; false sends the sequence to Abort.
        /// </summary>
        private bool IsOk { get; set; }
        private EnumComProcessCounter ProcessCounter { get; set; }
        private FormMain Main { get; set; }

        /// <summary>
        /// Resets Main.ComResult to NoError so an earlier run's result cannot carry over into this
        /// one. Then loads localized captions, sets the map buffer lengths and starts the timer in
        /// StartCom, so communication begins on the first tick.
        /// </summary>
        public FormComUpload(FormMain main)
        {
            this.InitializeComponent();

            this.Main = main;
            Main.ComResult = CComMain.EnumComResult.NoError;
            Font = Main.Font;

            Text = Main.DisplayString.GetUiInfo(1900);
            labelDetect.Text = Main.DisplayString.GetUiInfo(1901);
            labelUploading.Text = Main.DisplayString.GetUiInfo(1903);
            labelReading.Text = Main.DisplayString.GetUiInfo(1904);
            labelDone.Text = Main.DisplayString.GetUiInfo(1905);
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);

            IsOk = true;
            Main.PlcMap.PlcMapGroup.Length = 6400;
            Main.PlcMap.PlcMapData.Length = 12300;

            ProcessCounter = EnumComProcessCounter.StartCom;
            timer1_FormComUpload.Interval = (100);
            timer1_FormComUpload.Start();
        }

        /// <summary>
        /// Asks the worker to stop through IsStopThread and polls IsActThread every 500 ms for at
        /// most 60 rounds. It therefore waits up to about 30 seconds and then returns even if the
        /// thread is still running; it does nothing when ComMain is null or no thread is active.
        /// </summary>
        private void StopComThread()
        {
            if (Main.ComMain != null && Main.ComMain.IsActThread)
            {
                Main.ComMain.IsStopThread = true;
                for (int i = 0; i < 60; i++)
                {
                    if (Main.ComMain.IsActThread == false)
                        break;
                    Main.ComMain.ComPort.ThreadSleep(500);
                }
            }
        }

        /// <summary>
        /// Stops the worker before the timer so no further step can start, then flags Main as
        /// modified and closes; the button is only enabled once the sequence shows Done, either by
        /// success or Error.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            StopComThread();

            timer1_FormComUpload.Stop();
            Main.ComMain.ComPort.ThreadSleep(100);
            Main.m_bModified = true;
            Close();
        }

        /// <summary>
        /// Reports AbortByUser to the caller; the button is enabled from a successful StartCom
        /// until the sequence finishes.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            StopComThread();

            timer1_FormComUpload.Stop();
            Main.ComMain.ComPort.ThreadSleep(100);
            Main.ComResult = CComMain.EnumComResult.AbortByUser;
            Close();
        }

        /// <summary>
        /// Runs at most one step per tick. While the worker thread is active the switch is skipped,
        /// so a state waits as many ticks as the worker needs.
        /// </summary>
        private void timer1_FormComUpload_Tick(object sender, System.EventArgs e)
        {
            if (Main.ComMain.IsActThread == false)
            {
                switch (ProcessCounter)
                {
                    case EnumComProcessCounter.Idle:
                        break;

                    case EnumComProcessCounter.StartCom:
                        // On failure the result becomes ComError, and the first tick after the
                        // message box closes ends communication and closes the form through Abort.
                        IsOk = Main.ComMain.StartCom();
                        if (IsOk == false)
                        {
                            Main.ComResult = CComMain.EnumComResult.ComError;
                            ProcessCounter = EnumComProcessCounter.Abort;
                            // The timer waits while the box is open, so Abort runs after it.
                            timer1_FormComUpload.Stop();
                            MessageBox.Show(Main.DisplayString.GetMessage(604), Main.DisplayString.GetMessage(11),
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            timer1_FormComUpload.Start();
                        }
                        else
                        {
                            buttonOK.Enabled = false;
                            buttonCancel.Enabled = true;
                            labelDetect.Font = new Font(labelDetect.Font, FontStyle.Bold);
                            labelDetect.Enabled = true;
                            labelUploading.Enabled = false;
                            labelReading.Enabled = false;
                            labelDone.Enabled = false;
                            ProcessCounter = EnumComProcessCounter.CheckSupport;
                        }
                        break;

                    case EnumComProcessCounter.CheckSupport:
                        // A failed check with NoError means the device answered but is not
                        // supported, and the user may go on anyway. Any other result is a receive
                        // error: on retry the state stays CheckSupport, so the next tick repeats
                        // the check with IsIgnoreError set.
                        if (Main.ComMain.IsSlaveDeviceSupported())
                        {
                            ProcessCounter = EnumComProcessCounter.ReadPlcMap;
                        }
                        else
                        {
                            switch (Main.ComMain.ComResult)
                            {
                                case CComMain.EnumComResult.NoError:
                                    timer1_FormComUpload.Stop();
                                    // Button2 (No) is the default, so pressing Enter stops the
                                    // upload.
                                    if (MessageBox.Show(Main.DisplayString.GetUiInfo(2707),
                                        Main.ThisProductName,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                                        == DialogResult.Yes)
                                    {
                                        ProcessCounter = EnumComProcessCounter.ReadPlcMap;
                                    }
                                    else
                                    {
                                        ProcessCounter = EnumComProcessCounter.Error;
                                    }
                                    timer1_FormComUpload.Start();
                                    break;

                                default:
                                    if (IsRetryReceiveError() == false)
                                        ProcessCounter = EnumComProcessCounter.Error;
                                    break;
                            }
                        }
                        break;

                    // Moves the bold marker from detection to uploading and issues the map read;
                    // its result is only checked in the next state, once the worker thread has
                    // ended.
                    case EnumComProcessCounter.ReadPlcMap:
                        labelDetect.Font = new Font(labelDetect.Font, FontStyle.Regular);
                        labelDetect.Enabled = false;
                        labelUploading.Font = new Font(labelUploading.Font, FontStyle.Bold);
                        labelUploading.Enabled = true;
                        Main.ComMain.ReadPlcMap();
                        ProcessCounter = EnumComProcessCounter.ReadSystemRegister;
                        break;

                    case EnumComProcessCounter.ReadSystemRegister:
                        // On a receive error with retry, the map read is issued again and the
                        // state is kept, so the same check runs once the worker finishes; on No
                        // the retry helper has already switched to Error.
                        switch (Main.ComMain.ComResult)
                        {
                            case CComMain.EnumComResult.NoError:
                                labelUploading.Font = new Font(labelUploading.Font, FontStyle.Regular);
                                labelUploading.Enabled = false;
                                labelReading.Font = new Font(labelReading.Font, FontStyle.Bold);
                                labelReading.Enabled = true;
                                Main.ComMain.ReadSystemRegister();
                                ProcessCounter = EnumComProcessCounter.EndCom;
                                break;
                            default:
                                if (IsRetryReceiveError() == true)
                                {
                                    Main.ComMain.ReadPlcMap();
                                }
                                break;
                        }
                        break;

                    case EnumComProcessCounter.EndCom:
                        // Checks the system register read the same way; on NoError it ends
                        // communication, enables only OK and marks Done, so the user can only
                        // confirm.
                        switch (Main.ComMain.ComResult)
                        {
                            case CComMain.EnumComResult.NoError:
                                Main.ComMain.EndCom();
                                buttonOK.Enabled = true;
                                buttonCancel.Enabled = false;
                                labelReading.Font = new Font(labelReading.Font, FontStyle.Regular);
                                labelReading.Enabled = false;
                                labelDone.Font = new Font(labelDone.Font, FontStyle.Bold);
                                labelDone.Enabled = true;
                                ProcessCounter = EnumComProcessCounter.Idle;
                                break;
                            default:
                                if (IsRetryReceiveError() == true)
                                {
                                    Main.ComMain.ReadSystemRegister();
                                }
                                break;
                        }
                        break;

                    // Reached only from a failed StartCom; Close raises FormClosing, which stops
                    // the thread and the timer.
                    case EnumComProcessCounter.Abort:
                        Main.ComMain.EndCom();
                        ProcessCounter = EnumComProcessCounter.Idle;
                        Close();
                        break;

                    // Ends communication and shows Done just as on success, but leaves ReadError
                    // in Main.ComResult so the caller can tell the two apart.
                    case EnumComProcessCounter.Error:
                        Main.ComMain.EndCom();
                        buttonOK.Enabled = true;
                        buttonCancel.Enabled = false;
                        labelReading.Font = new Font(labelReading.Font, FontStyle.Regular);
                        labelReading.Enabled = false;
                        labelDone.Font = new Font(labelDone.Font, FontStyle.Bold);
                        labelDone.Enabled = true;
                        Main.ComResult = CComMain.EnumComResult.ReadError;
                        ProcessCounter = EnumComProcessCounter.Idle;
                        break;

                    default:
                        break;
                }
            }

            // Runs on every tick, including Idle and ticks skipped for a busy worker, so the bar
            // also moves during a read.
            progressBar1.Value = Main.ComMain.ComProgress.GetPercent();
        }

        /// <summary>
        /// Asks whether to retry after a receive error, stopping the timer so no tick runs while
        /// the modal box is open. Yes sets IsIgnoreError and returns true, leaving the caller to
        /// re-run the step; No sets the state to Error and returns false. The timer restarts on
        /// both paths.
        /// </summary>
        private bool IsRetryReceiveError()
        {
            timer1_FormComUpload.Stop();
            if (MessageBox.Show(Main.DisplayString.GetUiInfo(2706),
                Main.ThisProductName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                == DialogResult.Yes)
            {
                Main.ComMain.IsIgnoreError = true;
                timer1_FormComUpload.Start();
                return true;
            }
            else
            {
                ProcessCounter = EnumComProcessCounter.Error;
                timer1_FormComUpload.Start();
                return false;
            }
        }

        /// <summary>
        /// Runs for every way the form closes, including both buttons and Abort. It stops the
        /// thread even if a button handler already did, which is harmless because StopComThread
        /// returns at once when no thread is active.
        /// </summary>
        private void FormComUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopComThread();

            timer1_FormComUpload.Stop();
            Main.ComMain.ComPort.ThreadSleep(100);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Minimizing this dialog also minimizes the main window.
        /// </summary>
        private void FormComUpload_SizeChanged(object sender, System.EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                Main.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Disposes the container that owns the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. ControlBox is false, so the window has no close box and closes only
        /// through the buttons or Abort; the captions set here are replaced by localized text in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormComUpload));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.labelDetect = new Label();
            this.labelUploading = new Label();
            this.labelReading = new Label();
            this.labelDone = new Label();
            this.progressBar1 = new ProgressBar();
            this.timer1_FormComUpload = new Timer(this.components);
            this.SuspendLayout();

            this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(233, 330);
            this.buttonOK.Margin = new Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(112, 40);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);

            this.buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(355, 330);
            this.buttonCancel.Margin = new Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(112, 40);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);

            this.labelDetect.AutoSize = true;
            this.labelDetect.Location = new Point(35, 50);
            this.labelDetect.Name = "labelDetect";
            this.labelDetect.Size = new Size(256, 15);
            this.labelDetect.TabIndex = 2;
            this.labelDetect.Text = "- Detecting a Communication Converter ...";

            this.labelUploading.AutoSize = true;
            this.labelUploading.Location = new Point(35, 100);
            this.labelUploading.Name = "labelUploading";
            this.labelUploading.Size = new Size(89, 15);
            this.labelUploading.TabIndex = 3;
            this.labelUploading.Text = "- Uploading ...";

            this.labelReading.AutoSize = true;
            this.labelReading.Location = new Point(35, 150);
            this.labelReading.Name = "labelReading";
            this.labelReading.Size = new Size(234, 15);
            this.labelReading.TabIndex = 4;
            this.labelReading.Text = "- Reading the System Data Register ...";

            this.labelDone.AutoSize = true;
            this.labelDone.Location = new Point(35, 200);
            this.labelDone.Name = "labelDone";
            this.labelDone.Size = new Size(46, 15);
            this.labelDone.TabIndex = 5;
            this.labelDone.Text = "- Done";

            this.progressBar1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.progressBar1.Location = new Point(14, 250);
            this.progressBar1.Margin = new Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(455, 40);
            this.progressBar1.TabIndex = 6;

            this.timer1_FormComUpload.Tick += new EventHandler(this.timer1_FormComUpload_Tick);

            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(483, 378);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelDone);
            this.Controls.Add(this.labelReading);
            this.Controls.Add(this.labelUploading);
            this.Controls.Add(this.labelDetect);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormComUpload";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Upload";
            this.FormClosing += new FormClosingEventHandler(this.FormComUpload_FormClosing);
            this.SizeChanged += new EventHandler(this.FormComUpload_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
