using System;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 新規プロジェクトのデバイス選択ビュー。
    // 同じインスタンスをマスター、スレーブの順に表示する。
    //==================================================================
    internal partial class FormSelectDevice : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        /// <summary>
        /// スレーブデバイスを選択中か
        /// </summary>
        private bool IsSlaveStep { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormSelectDevice(FormMain main)
        {
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3000);
            buttonBack.Text = Main.DisplayString.GetUiInfo(3003);
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);
        }

        //==================================================================
        // マスターデバイスの一覧を表示する。
        //==================================================================
        public void SelectMasterDevice()
        {
            IsSlaveStep = false;
            labelMessage.Text = Main.DisplayString.GetUiInfo(3001);
            listBoxDevice.Items.Clear();
            foreach (CMasterDeviceProfile.CDevice device in Main.MasterDeviceProfile.Device)
            {
                listBoxDevice.Items.Add(device.DeviceName);
            }
            // The list position, not DeviceNum, is what CreateNewProject indexes.
            listBoxDevice.SelectedIndex = Main.MasterDeviceNumOfNewProject;
            buttonBack.Visible = false;
            buttonCancel.Visible = true;
        }

        //==================================================================
        // スレーブデバイスの一覧を表示する。
        //==================================================================
        public void SelectSlaveDevice()
        {
            IsSlaveStep = true;
            labelMessage.Text = Main.DisplayString.GetUiInfo(3002);
            listBoxDevice.Items.Clear();
            foreach (CSlaveDeviceProfile.CDevice device in Main.SlaveDeviceProfile.Device)
            {
                listBoxDevice.Items.Add(device.DeviceName);
            }
            listBoxDevice.SelectedIndex = Main.SlaveDeviceNumOfNewProject;
            // On the slave step Back (any result but OK) returns to the master step.
            buttonBack.Visible = true;
            buttonCancel.Visible = false;
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (IsSlaveStep)
            {
                Main.SlaveDeviceNumOfNewProject = listBoxDevice.SelectedIndex;
            }
            else
            {
                Main.MasterDeviceNumOfNewProject = listBoxDevice.SelectedIndex;
            }
        }
    }
}
