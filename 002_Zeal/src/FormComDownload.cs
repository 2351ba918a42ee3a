/*
 * Runs a device download as a modal dialog: a 100 ms timer advances a state machine that compiles,
 * opens the connection, checks device support, writes the group data, the register map and the
 * system register, reads both back, and then closes the connection. Each state starts one
 * operation on Main.ComMain, which runs on its own thread. The next state runs only once that
 * thread is idle, and it first checks Main.ComMain.ComResult for the previous step. When the
 * sequence ends, DoCompare checks the read-back data against snapshots taken in the constructor
 * and against the slave-device settings. The outcome is left in Main.ComResult for the caller.
 */
using System;


namespace Zeal
{
    partial class FormComDownload : System.Windows.Forms.Form
    {
        /// <summary>
        /// 通信プロセスの定義
        /// </summary>
        enum EnumComProcessCounter
        {
            /// <summary>
            /// 通信プロセス終了
            /// </summary>
            Idle,

            /// <summary>
            /// １．コンパイル
            /// </summary>
            Compile,

            /// <summary>
            /// ２．通信開始
            /// </summary>
            StartCom,

            /// <summary>
            /// ３．サポートチェック
            /// </summary>
            CheckSupport,

            /// <summary>
            /// ４．グループ書き込み
            /// </summary>
            WritePlcMapGroup,

            /// <summary>
            /// ５．レジスターマップ書き込み
            /// </summary>
            WritePlcMapData,

            /// <summary>
            /// ６．データレジスタ設定
            /// </summary>
            WriteSystemRegister,

            /// <summary>
            /// ７．レジスタマップ読み出し
            /// </summary>
            ReadPlcMap,

            /// <summary>
            /// ８．データレジスタ読み出し
            /// </summary>
            ReadSystemRegister,

            /// <summary>
            /// ９．通信終了
            /// </summary>
            EndCom,

            /// <summary>
            /// 中断確認
            /// </summary>
            Abort,

            /// <summary>
            /// エラーありで終了
            /// </summary>
            Error,

        }   // end of enum EnumComProcessCounter


        // メンバー変数 --------------------------------------------------
        FormMain Main { get; set; }
        /// <summary>
        /// Starts true and is replaced by the result of StartCom; it is read only right after that
        /// call.
        /// </summary>
        bool IsOk { get; set; }

        /// <summary>
        /// Read on every tick. Each case sets the next value itself, and Idle makes later ticks do
        /// nothing but refresh the progress bar.
        /// </summary>
        EnumComProcessCounter ProcessCounter { get; set; }  // 通信プロセスのカウンター

        // マップ設定時にデバイスから書き換わった場合に動的に読み出してくる
        // があまり意味はなく、書き込む前の構成で不一致を確認する意義のほう
        // が大きい
        CPlcMap.CPlcMapGroup PlcMapGroupCopy { get; set; }          // グループ・ディスクのコピー用
        /// <summary>
        /// Both copies are taken once in the constructor and are read again only in DoCompare.
        /// </summary>
        CPlcMap.CPlcMapData PlcMapDataCopy { get; set; }            // レジスタマップ・ディスクのコピー用
        // end of メンバー変数 -------------------------------------------


        // コンストラクタ =====================================================
        public FormComDownload(
            FormMain main
            )
        {
            // Designer controls must exist before the localized texts below are assigned to them.
            InitializeComponent();
            // Main must be set first, because every later step goes through it: the display
            // strings, the map, the connection and the result.
            Main = main;

            // 通信結果初期化
            Main.ComResult = CComMain.EnumComResult.NoError;

            this.Font = Main.Font;
            // Each caption is fetched by a numeric ID from Main.DisplayString, so the designer
            // texts only show if these lookups are removed.
            this.Text = Main.DisplayString.GetUiInfo(1600);         // "ダウンロード";
            this.labelCompile.Text = Main.DisplayString.GetUiInfo(1601);         // "・コンパイル中 ...";
            this.labelDetect.Text = Main.DisplayString.GetUiInfo(1602);         // "・対応する変換器を検出中 ...";
            this.labelWriteGroup.Text = Main.DisplayString.GetUiInfo(1604);         // "・グループデータを書き込み中 ...";
            this.labelWriteRegisterMap.Text = Main.DisplayString.GetUiInfo(1605);         // "・レジスタマップデータを書き込み中 ...";
            this.labelSetSystemRegister.Text = Main.DisplayString.GetUiInfo(1606);         // "・データレジスタを設定中 ...";
            this.labelVerification.Text = Main.DisplayString.GetUiInfo(1607);         // "・検証中 ...";
            this.labelDone.Text = Main.DisplayString.GetUiInfo(1608);         // "・完了";
            this.buttonOK.Text = Main.DisplayString.GetUiInfo(12);         // "OK";
            this.buttonCancel.Text = Main.DisplayString.GetUiInfo(13);         // "キャンセル";

            // Set before the first tick so the flag is defined even before StartCom has run.
            IsOk = true;

            // グループ数を64に拡張するために、レジスタ上書き防止エリアをずらす
            Main.PlcMap.PlcMapGroup.Length = 6400;

            // 当初はコンパイル
            ProcessCounter = EnumComProcessCounter.Compile;

            // 作業用ディスク作成
            PlcMapGroupCopy = new CPlcMap.CPlcMapGroup(Main.PlcMap.PlcMapGroup);
            // The snapshots are taken before the timer starts, so they hold the map as it was
            // before anything is written or read back; DoCompare depends on this.
            PlcMapDataCopy = new CPlcMap.CPlcMapData(Main.PlcMap.PlcMapData);

            // タイマ起動
            this.timer1_FormComDownload.Interval = 100;
            // The first tick arrives about 100 ms later and runs the Compile state. After that,
            // the state can change at most once per interval.
            timer1_FormComDownload.Start();
        }
        // end of コンストラクタ ------------------------------------------


        /// <summary>
        /// スレッドを止める
        /// </summary>
        void StopComThread()
        {
            // Does nothing if there is no connection object or its thread is not running.
            // Otherwise it asks the thread to stop and polls up to 60 times with 500 ms sleeps,
            // which is at most about 30 seconds. It returns even if the thread is still active.
            if (Main.ComMain != null)
            {
                if (Main.ComMain.IsActThread)
                {
                    Main.ComMain.IsStopThread = true;

                    // 念のため timeout 付き
                    for (int counter = 0; counter < 60; counter++)
                    {
                        if (!Main.ComMain.IsActThread)
                        {
                            break;
                        }

                        // The sleep goes through the port object, so Main.ComMain.ComPort must
                        // exist whenever ComMain does.
                        Main.ComMain.ComPort.ThreadSleep(500);
                    }
                }
            }
        }


        // button events ==================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 待機マウスカーソル表示
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // スレッドを止める
            StopComThread();

            // エンドCom timer を止める
            timer1_FormComDownload.Stop();

            // Short pause after the thread and timer are stopped. Close then raises FormClosing,
            // which stops the thread and timer again; those calls have no effect once both are
            // already stopped.
            Main.ComMain.ComPort.ThreadSleep(100);

            this.Close();
        }

        /// <summary>
        /// Same shutdown as OK, but the user abort is recorded so the caller can tell it apart from
        /// a finished or failed run.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // 待機マウスカーソル表示
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // スレッドを止める
            StopComThread();

            // エンドCom timer を止める
            timer1_FormComDownload.Stop();

            Main.ComMain.ComPort.ThreadSleep(100);

            // Set after StopComThread so that this value is what the caller sees. Nothing later in
            // the closing path changes it.
            Main.ComResult = CComMain.EnumComResult.AbortByUser;
            this.Close();
        }
        // end of button events -----------------------------------------


        /// <summary>
        /// 通信プロセス用タイマー
        /// </summary>
        void timer1_FormComDownload_Tick(object sender, EventArgs e)
        {
            // While the communication thread is busy, the state machine waits. Ticks still fall
            // through to the progress update at the end.
            if (!Main.ComMain.IsActThread)
            {
                switch (ProcessCounter)
                {
                    // Also reached after every terminal path: success, Error and the device-name
                    // mismatch all set Idle.
                    case EnumComProcessCounter.Idle:            // 通信プロセス終了
                        break;

                    // １．コンパイル
                    // ２．通信ポート確認
                    case EnumComProcessCounter.Compile:
                        // フォントを太字
                        this.labelCompile.Font = new System.Drawing.Font(labelCompile.Font, System.Drawing.FontStyle.Bold);
                        // No compile work happens in this state. It only sets up the labels, and
                        // the next tick opens the connection.
                        this.labelCompile.Enabled = true;
                        this.labelDetect.Enabled = false;
                        this.labelWriteGroup.Enabled = false;
                        this.labelWriteRegisterMap.Enabled = false;
                        this.labelSetSystemRegister.Enabled = false;
                        this.labelVerification.Enabled = false;
                        this.labelDone.Enabled = false;

                        // From here on, every state change waits for at least one more tick.
                        ProcessCounter = EnumComProcessCounter.StartCom;
                        break;

                    case EnumComProcessCounter.StartCom:
                        // StartCom runs on the UI thread inside the tick. Its bool result decides
                        // between the normal path and Abort.
                        IsOk = Main.ComMain.StartCom();
                        if (IsOk)
                        {
                            // OKボタンを押せないようにする
                            this.buttonOK.Enabled = false;
                            // From now on, OK stays disabled until a terminal state turns it back
                            // on. Cancel is the only way out while the device is being written.
                            this.buttonCancel.Enabled = true;

                            // フォントを太字
                            this.labelCompile.Font = new System.Drawing.Font(labelCompile.Font, System.Drawing.FontStyle.Regular);
                            this.labelCompile.Enabled = false;
                            this.labelDetect.Font = new System.Drawing.Font(labelDetect.Font, System.Drawing.FontStyle.Bold);
                            this.labelDetect.Enabled = true;

                            ProcessCounter = EnumComProcessCounter.CheckSupport;
                        }
                        else
                        {
                            // ComError is recorded before the message box, so the result is
                            // already set when the Abort state closes the form.
                            Main.ComResult = CComMain.EnumComResult.ComError;
                            ProcessCounter = EnumComProcessCounter.Abort;
                            // The timer waits while the box is open, so Abort runs after it.
                            timer1_FormComDownload.Stop();
                            System.Windows.Forms.MessageBox.Show(
                                Main.DisplayString.GetMessage(604),             // "通信変換変換器が見つかりませんでした。",
                                Main.DisplayString.GetMessage(11),             // "通信ポート変換器",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                            // Restarting the timer lets the next tick run the Abort case, which
                            // ends the connection and closes the dialog.
                            timer1_FormComDownload.Start();
                        }
                        break;

                    // ３．サポートチェック
                    case EnumComProcessCounter.CheckSupport:
                        // A supported device goes straight to the group write. The else branch
                        // covers both a communication error and an unsupported device.
                        if (Main.ComMain.IsSlaveDeviceSupported())
                        {
                            ProcessCounter = EnumComProcessCounter.WritePlcMapGroup;
                        }
                        else
                        {
                            // A non-NoError result means the support query itself failed, not that
                            // the device model differs.
                            if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                            {
                                // On retry the state stays CheckSupport, so the next idle tick
                                // asks the device again.
                                if (IsRetryReceiveError())
                                {
                                    // 再試行
                                    break;
                                }

                                // Set explicitly here even though IsRetryReceiveError already sets
                                // Error when it returns false.
                                ProcessCounter = EnumComProcessCounter.Error;
                                break;
                            }

                            // タイマー止める
                            timer1_FormComDownload.Stop();

                            // Scans every register-map item of every register entry of the master
                            // device. It stops at the first item whose name contains either
                            // literal.
                            bool IsMatchComName = false;
                            for (int deviceIndex = 0; deviceIndex < Main.ZealProject.MasterDevice.RegisterInfos.Count; deviceIndex++)
                            {
                                int itemCount = Main.ZealProject.MasterDevice.RegisterInfos[deviceIndex].RegisterMapItemInfos.Count;
                                for (int i = 0; i < itemCount; i++)
                                {
                                    string itemName = Main.ZealProject.MasterDevice.RegisterInfos[deviceIndex].RegisterMapItemInfos[i].ItemName;
                                    // Both forms are checked as substrings, so any longer name
                                    // that contains one of them also matches.
                                    string ms_gothicName = "通信 1";
                                    string name = "Communication 1";
                                    if (itemName.Contains(ms_gothicName) || itemName.Contains(name))
                                    {
                                        System.Windows.Forms.MessageBox.Show(
                                            Main.DisplayString.GetMessage(822), // 新しい通信先アドレス以降に「通信 1」が設定されています。
                                            Main.DisplayString.GetMessage(11),  // 通信ポート変換器
                                            System.Windows.Forms.MessageBoxButtons.OK,
                                            System.Windows.Forms.MessageBoxIcon.Error);
                                        IsMatchComName = true;
                                        // This break leaves only the inner loop; the flag check
                                        // below leaves the outer one.
                                        break;
                                    }
                                }
                                if (IsMatchComName)
                                {
                                    break;
                                }
                            }
                            // When no item matches, the user decides whether to write to the
                            // different device model anyway.
                            if (!IsMatchComName)
                            {
                                // Button2 makes No the default, so pressing Enter leads to the
                                // Error state.
                                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
                                    Main.DisplayString.GetUiInfo(2707),                         // 制御機器の機種は新デバイスとは異なります。それでも接続しますか？
                                    Main.ThisProductName,
                                    System.Windows.Forms.MessageBoxButtons.YesNo,
                                    System.Windows.Forms.MessageBoxIcon.Warning,
                                    System.Windows.Forms.MessageBoxDefaultButton.Button2);


                                // The timer is restarted before the state is chosen; either choice
                                // is then handled by the next idle tick.
                                timer1_FormComDownload.Start();
                                if (result == System.Windows.Forms.DialogResult.Yes)
                                {
                                    ProcessCounter = EnumComProcessCounter.WritePlcMapGroup;
                                }
                                else
                                {
                                    ProcessCounter = EnumComProcessCounter.Error;
                                }
                                break;
                            }

                            // On the name-match path the timer stays stopped from above, so the
                            // dialog stays in this finished state until OK closes it.
                            Main.ComMain.EndCom();

                            // フォント変更
                            this.labelVerification.Font = new System.Drawing.Font(labelVerification.Font, System.Drawing.FontStyle.Regular);
                            this.labelVerification.Enabled = false;
                            this.labelDone.Font = new System.Drawing.Font(labelDone.Font, System.Drawing.FontStyle.Bold);
                            this.labelDone.Enabled = true;
                            // OK is enabled and Cancel disabled, which is the same end layout as
                            // the success and Error paths.
                            this.buttonOK.Enabled = true;
                            this.buttonCancel.Enabled = false;

                            // The run is reported as a write error even though nothing has been
                            // written to the device.
                            Main.ComResult = CComMain.EnumComResult.WriteError;
                            ProcessCounter = EnumComProcessCounter.Idle;
                        }
                        break;

                    // ４．グループ書き込み
                    case EnumComProcessCounter.WritePlcMapGroup:
                        // フォント変更
                        this.labelDetect.Font = new System.Drawing.Font(labelDetect.Font, System.Drawing.FontStyle.Regular);
                        // The label highlight moves one step forward on each state change: the
                        // previous label goes regular and disabled, the current one bold and
                        // enabled.
                        this.labelDetect.Enabled = false;
                        this.labelWriteGroup.Font = new System.Drawing.Font(labelWriteGroup.Font, System.Drawing.FontStyle.Bold);
                        this.labelWriteGroup.Enabled = true;

                        // Starts the group write; the next state runs only after the thread
                        // finishes and checks the result.
                        Main.ComMain.WritePlcMapGroup();
                        ProcessCounter = EnumComProcessCounter.WritePlcMapData;
                        break;

                    // ５．レジスターマップ書き込み
                    case EnumComProcessCounter.WritePlcMapData:
                        // Each later state first checks the result of the operation started by the
                        // previous state. On retry it starts that same operation again and keeps
                        // its own state, so the check repeats after the next idle tick.
                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            if (IsRetryReceiveError())
                            {
                                // 再実行
                                Main.ComMain.WritePlcMapGroup();
                                break;
                            }

                            // When the user declines, IsRetryReceiveError has already set Error,
                            // and the next tick runs the Error case.
                            break;
                        }

                        // フォント変更
                        this.labelWriteGroup.Font = new System.Drawing.Font(labelWriteGroup.Font, System.Drawing.FontStyle.Regular);
                        this.labelWriteGroup.Enabled = false;
                        this.labelWriteRegisterMap.Font = new System.Drawing.Font(labelWriteRegisterMap.Font, System.Drawing.FontStyle.Bold);
                        this.labelWriteRegisterMap.Enabled = true;

                        // The register-map write is started only after the group write has
                        // reported NoError.
                        Main.ComMain.WritePlcMapData();
                        ProcessCounter = EnumComProcessCounter.WriteSystemRegister;
                        break;

                    // ６．データレジスタ設定
                    case EnumComProcessCounter.WriteSystemRegister:
                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            // A retry here starts the register-map write again, not the system
                            // register write.
                            if (IsRetryReceiveError())
                            {
                                // 再実行
                                Main.ComMain.WritePlcMapData();
                                break;
                            }

                            break;
                        }

                        // フォント変更
                        this.labelWriteRegisterMap.Font = new System.Drawing.Font(labelWriteRegisterMap.Font, System.Drawing.FontStyle.Regular);
                        this.labelWriteRegisterMap.Enabled = false;
                        this.labelSetSystemRegister.Font = new System.Drawing.Font(labelSetSystemRegister.Font, System.Drawing.FontStyle.Bold);
                        this.labelSetSystemRegister.Enabled = true;

                        // Starts the system register write; the read-back state checks its result.
                        Main.ComMain.WriteSystemRegister();
                        ProcessCounter = EnumComProcessCounter.ReadPlcMap;
                        break;

                    // ７．レジスタマップ読み出し
                    case EnumComProcessCounter.ReadPlcMap:
                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            // A retry starts the system register write again before any read-back
                            // begins.
                            if (IsRetryReceiveError())
                            {
                                // 再実行
                                Main.ComMain.WriteSystemRegister();
                                break;
                            }

                            break;
                        }

                        // フォント変更
                        this.labelSetSystemRegister.Font = new System.Drawing.Font(labelSetSystemRegister.Font, System.Drawing.FontStyle.Regular);
                        this.labelSetSystemRegister.Enabled = false;
                        this.labelVerification.Font = new System.Drawing.Font(labelVerification.Font, System.Drawing.FontStyle.Bold);
                        this.labelVerification.Enabled = true;

                        // The register-map read-back starts the verification stage shown by
                        // labelVerification.
                        Main.ComMain.ReadPlcMap();
                        ProcessCounter = EnumComProcessCounter.ReadSystemRegister;
                        break;

                    // ８．データレジスタ読み出し
                    case EnumComProcessCounter.ReadSystemRegister:
                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            // A retry starts the register-map read again.
                            if (IsRetryReceiveError())
                            {
                                // 再実行
                                Main.ComMain.ReadPlcMap();
                                break;
                            }

                            break;
                        }

                        // Debug
                        //
                        System.Diagnostics.Debug.WriteLine("recognize num on master device      {0}", Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ);
                        // These values are logged before ReadSystemRegister is issued below, so
                        // they show the system register fields as held before that read.
                        System.Diagnostics.Debug.WriteLine("address num on master device        {0}", Main.PlcMap.SystemDataRegisterAddress_QSQX);
                        System.Diagnostics.Debug.WriteLine("address bias value on master device {0}", Main.PlcMap.AddressBiasValue_QQ);
                        System.Diagnostics.Debug.WriteLine("enable address bias flag on master device {0}", Main.PlcMap.EnableAddressBiasFlag_RK);
                        //
                        // End of Debug

                        Main.ComMain.ReadSystemRegister();
                        // EndCom checks this read's result before closing the connection.
                        ProcessCounter = EnumComProcessCounter.EndCom;
                        break;

                    // ９．通信終了
                    case EnumComProcessCounter.EndCom:
                        if (Main.ComMain.ComResult != CComMain.EnumComResult.NoError)
                        {
                            // A retry starts the system register read again.
                            if (IsRetryReceiveError())
                            {
                                // 再実行
                                Main.ComMain.ReadSystemRegister();
                                break;
                            }

                            break;
                        }

                        // The connection is closed before the comparison, so DoCompare works only
                        // on data already in memory.
                        Main.ComMain.EndCom();

                        // フォント変更
                        this.labelVerification.Font = new System.Drawing.Font(labelVerification.Font, System.Drawing.FontStyle.Regular);
                        this.labelVerification.Enabled = false;
                        this.labelDone.Font = new System.Drawing.Font(labelDone.Font, System.Drawing.FontStyle.Bold);
                        this.labelDone.Enabled = true;
                        // OK becomes the way to close the dialog; Cancel is disabled because
                        // nothing is running any more.
                        this.buttonOK.Enabled = true;
                        this.buttonCancel.Enabled = false;

                        //
                        // 検証
                        // コアに保持されていたディスクイメージと現在、
                        // 保持している内容と比較して差異を確認する
                        if (!DoCompare())
                        {
                            // A mismatch is reported as a write error even though every device
                            // operation returned NoError.
                            Main.ComResult = CComMain.EnumComResult.WriteError;
                        }
                        else
                        {
                            Main.ComResult = CComMain.EnumComResult.NoError;
                        }

                        // Once Idle, later ticks only refresh the progress bar until the user
                        // presses OK.
                        ProcessCounter = EnumComProcessCounter.Idle;     // 通信プロセス終了（メインのプロセスへ戻る）
                        break;

                    // 中断確認
                    case EnumComProcessCounter.Abort:
                        // Reached only after StartCom fails. Close raises FormClosing, which stops
                        // the thread and the timer.
                        Main.ComMain.EndCom();
                        ProcessCounter = EnumComProcessCounter.Idle;     // 通信プロセス終了（メインのプロセスへ戻る）
                        this.Close();
                        break;

                    // エラー
                    case EnumComProcessCounter.Error:
                        // Reached by a declined retry or by a No answer to the model warning. The
                        // connection is closed and the form stays open showing the Done label.
                        Main.ComMain.EndCom();

                        // フォント変更
                        this.labelVerification.Font = new System.Drawing.Font(labelVerification.Font, System.Drawing.FontStyle.Regular);
                        this.labelVerification.Enabled = false;
                        this.labelDone.Font = new System.Drawing.Font(labelDone.Font, System.Drawing.FontStyle.Bold);
                        this.labelDone.Enabled = true;
                        this.buttonOK.Enabled = true;
                        this.buttonCancel.Enabled = false;

                        // Written last, so this value overrides any result set earlier in the run.
                        Main.ComResult = CComMain.EnumComResult.WriteError;
                        ProcessCounter = EnumComProcessCounter.Idle;     // 通信プロセス終了（メインのプロセスへ戻る）
                        break;
                }
            }

            // Updated on every tick, including while the thread is busy or the state is Idle, so
            // the bar follows ComMain.ComProgress.
            this.progressBar1.Value = Main.ComMain.ComProgress.GetPercent();
        }


        /// <summary>
        /// 受信エラー再試行
        /// </summary>
        bool IsRetryReceiveError()
        {
            // The timer is stopped while the modal box is open so that no tick can run the state
            // machine during the question.
            timer1_FormComDownload.Stop();

            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
                Main.DisplayString.GetUiInfo(2706),         // 受信データが不正です。再接続しますか？
                Main.ThisProductName,
                System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Warning,
                System.Windows.Forms.MessageBoxDefaultButton.Button2);

            timer1_FormComDownload.Start();

            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                ProcessCounter = EnumComProcessCounter.Error;
                return false;
            }

            // Set only when the user accepts; the caller then starts the failed operation again.
            Main.ComMain.IsIgnoreError = true;

            return true;
        }


        /// <summary>
        /// Returns true only if every check matches. Each mismatch updates the data in memory and
        /// clears the flag, but the remaining checks still run, so all differences are handled in a
        /// single pass.
        /// </summary>
        bool DoCompare()
        {
            bool IsMatch = true;

            // コア保持データとディスク上のレジスタマップの旧データと比較する
            if (!PlcMapGroupCopy.CompareRomImage(Main.PlcMap.PlcMapGroup, PlcMapGroupCopy.Length))
            {
                // 一致しない場合にデータを上書きしておいて、、、
                CPlcMap.CPlcMapGroup.DeepCopy(Main.PlcMap.PlcMapGroup, PlcMapGroupCopy);
                // 最終的に返す結果を上書きする
                IsMatch = false;
            }

            // The register-map data is handled the same way as the group data, with DeepCopy
            // called on the pair.
            if (!PlcMapDataCopy.CompareRomImage(Main.PlcMap.PlcMapData, PlcMapDataCopy.Length))
            {
                CPlcMap.CPlcMapData.DeepCopy(Main.PlcMap.PlcMapData, PlcMapDataCopy);
                IsMatch = false;
            }

            // データ登録レジスタNoが一致しない場合
            if (Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ != Main.ViewDataSlaveDevice.SystemDataRegisterNameNum)
            {
                // The slave-device setting is written into Main.PlcMap, so after a mismatch the
                // map in memory holds the configured value.
                Main.PlcMap.SystemDataRegisterRecognizeNumber_QZ = Main.ViewDataSlaveDevice.SystemDataRegisterNameNum;
                IsMatch = false;
            }

            // システムデータレジスタアドレス”の「レジスタマップの既定値
            if (Main.PlcMap.SystemDataRegisterAddress_QSQX != Main.ViewDataSlaveDevice.SystemDataRegisterNum)
            {
                // Same rule for the system data register address: the configured value replaces
                // the read value.
                Main.PlcMap.SystemDataRegisterAddress_QSQX = Main.ViewDataSlaveDevice.SystemDataRegisterNum;
                IsMatch = false;
            }

            // “#3～”のデータ
            if (Main.PlcMap.AddressBiasValue_QQ != Main.ViewDataSlaveDevice.AddressBias)
            {
                // Same rule for the address bias value.
                Main.PlcMap.AddressBiasValue_QQ = Main.ViewDataSlaveDevice.AddressBias;
                IsMatch = false;
            }

            // “#2“ラベルの右側にある「なし」
            // “0” = False = 「なし（レジスタ）」 = Hex選択
            // “1” = True = 「あり（ワード数）」 = Dec選択
            switch (Main.PlcMap.EnableAddressBiasFlag_RK)
            {
                // The flag is read as 0 or 1. Any other value matches neither case, so it is left
                // as it is and does not affect the result.
                case 0:
                {
                    if (Main.ViewDataSlaveDevice.IsEnableAddressBias)
                    {
                        // デバイスのフラグはFalseだが設定上はTrue なので不一致を設定
                        Main.PlcMap.EnableAddressBiasFlag_RK = 1;
                        IsMatch = false;
                    }
                    break;
                }

                // Value 1 with the bias disabled in the settings is the opposite mismatch, and the
                // flag is set to 0.
                case 1:
                {
                    if (!Main.ViewDataSlaveDevice.IsEnableAddressBias)
                    {
                        // デバイスのフラグはTrueだが設定上はFalse なので不一致を設定
                        Main.PlcMap.EnableAddressBiasFlag_RK = 0;
                        IsMatch = false;
                    }
                    break;
                }
            }

            // False if any comparison above found a difference.
            return IsMatch;
        }


        /// <summary>
        /// Runs for every close, whether through OK, Cancel or Abort, so the thread and timer are
        /// stopped here even when a button handler already did so.
        /// </summary>
        void FormComDownload_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            StopComThread();

            timer1_FormComDownload.Stop();
            Main.ComMain.ComPort.ThreadSleep(100);

            // Resets the wait cursor set by the button handlers.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        void FormComDownload_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                // Minimizing this dialog also minimizes the main window; restoring is not handled
                // here.
                Main.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
        }
    }
}
