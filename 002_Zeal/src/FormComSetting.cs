/*
 * Shows a dialog for choosing the communication port name. The constructor fills a drop-down list
 * with the port names the system reports through SerialPort.GetPortNames, or with COM1 to COM256
 * if that call throws, and preselects the name held in Main.ComMain.ComPort.Set. Ticking the check
 * box swaps the list for the fixed 256 names, and clearing it asks the system again. OK stores the
 * chosen text in Main.CurrentMode.ComSet.Name before closing, Cancel closes without storing, and
 * minimizing the dialog also minimizes the main form.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Ports;


namespace Zeal
{
    //==================================================================
    // 通信ポート設定ビュー。
    //==================================================================
    internal partial class FormComSetting : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormComSetting(FormMain main)
        {
            // InitializeComponent must run first, because the steps below set text and items on
            // the controls it creates.
            InitializeComponent();

            // プロパティの初期化
            Main = main;



            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(2600);
            // Captions come from the main form's display strings by ID and replace the designer's
            // English defaults.
            labelComPort.Text = Main.DisplayString.GetUiInfo(2601);
            checkBoxSelect.Text = Main.DisplayString.GetUiInfo(2602);
            ButtonDeviceManager.Text = Main.DisplayString.GetUiInfo(2603);

            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);

            // The 256 slots are used only by the fallback. A successful GetPortNames call replaces
            // the array, while on an exception the loop fills the original slots, with index 0
            // giving COM1 and index 255 giving COM256.
            string[] comList = new String[256];
            try
            {
                comList = SerialPort.GetPortNames();
            }
            catch
            {
                for (int i = 0; i < 256; i++)
                    comList[i] = string.Format("COM{0:d}", i + 1);
            }

            comboBox1.Items.AddRange(comList);


            // Selects the list entry whose text matches the name in Main.ComMain.ComPort.Set.
            comboBox1.Text = Main.ComMain.ComPort.Set.Name;



        }


        /// <summary>
        /// Chains to the main constructor, so all setup is done before the Cancel button is shown
        /// or hidden.
        /// </summary>
        public FormComSetting(FormMain main, bool bButtonCancel) : this(main)
        {
            buttonCancel.Visible = bButtonCancel;
        }


        //==================================================================
        // ビューのイベント
        //==================================================================

        //==================================================================
        // ボタン及びメニュー
        //==================================================================

        //==================================================================
        // チェック選択が変更されたとき
        //==================================================================
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            string[] comList = new String[256];

            // Checked means the full COM1 to COM256 list, whichever ports the system detects.
            if (checkBoxSelect.CheckState == CheckState.Checked)
            {
                for (int i = 0; i < 256; i++)
                    comList[i] = string.Format("COM{0:d}", i + 1);
            }
            else
            {
                try
                {
                    comList = SerialPort.GetPortNames();
                }
                catch
                {
                    for (int i = 0; i < 256; i++)
                        comList[i] = string.Format("COM{0:d}", i + 1);
                }

            }

            // Clearing first keeps the list from growing on each toggle. Clearing also drops the
            // selection, so the current name is set again afterwards.
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(comList);

            comboBox1.Text = Main.ComMain.ComPort.Set.Name;

        }


        //==================================================================
        // デバイスマネージャーボタンが押されたとき。
        //==================================================================
        private void DeviceManager_Click(object sender, EventArgs e)
        {
            // Opens the Windows Device Manager console so the user can look up which port a device
            // uses.
            Process.Start("devmgmt.msc");
        }
        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The name is assigned only when it differs from the stored one. The button's
            // DialogResult is OK, so a modal caller sees OK after Close.
            if (Main.CurrentMode.ComSet.Name != comboBox1.Text)
            {
                Main.CurrentMode.ComSet.Name = comboBox1.Text;
            }

            Close();
        }
        //==================================================================
        // Cancelボタンが押されたとき。
        //==================================================================
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormOptionSetting_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing this dialog also minimizes the main form.
            if (WindowState == FormWindowState.Minimized)
            {
                Main.WindowState = FormWindowState.Minimized;
            }
        }

    }
}
