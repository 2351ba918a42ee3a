/*
 * Lets the user choose the devices for a new project, reusing one form instance for two steps.
 * SelectMasterDevice or SelectSlaveDevice refills the list from the matching FormMain profile,
 * preselects the index FormMain already holds, and records which step is active. When OK is
 * clicked, the selected list position is written back to the FormMain field for that step. The
 * Back button is shown only on the slave step and the Cancel button only on the master step, so
 * revisiting a step shows the earlier choice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
            // Back gets its text even on the master step, where ShowDevices hides it.
            buttonBack.Text = Main.DisplayString.GetUiInfo(3003);
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);
        }

        //==================================================================
        // マスターデバイスの一覧を表示する。
        //==================================================================
        public void SelectMasterDevice()
        {
            // The list position, not DeviceNum, is what CreateNewProject indexes.
            ShowDevices(false, 3001, Main.MasterDeviceProfile.Device.Select(d => d.DeviceName), Main.MasterDeviceNumOfNewProject);
        }

        //==================================================================
        // スレーブデバイスの一覧を表示する。
        //==================================================================
        public void SelectSlaveDevice()
        {
            // Same routine as the master step, but with the slave profile and the slave index. The
            // true flag makes OK store into SlaveDeviceNumOfNewProject.
            ShowDevices(true, 3002, Main.SlaveDeviceProfile.Device.Select(d => d.DeviceName), Main.SlaveDeviceNumOfNewProject);
        }

        /// <summary>
        /// Does all the per-step setup, so calling it again on the same instance fully switches the
        /// form from one step to the other.
        /// </summary>
        private void ShowDevices(bool isSlaveStep, int messageId, IEnumerable<string> deviceNames, int selectedIndex)
        {
            IsSlaveStep = isSlaveStep;
            labelMessage.Text = Main.DisplayString.GetUiInfo(messageId);
            // Clearing is needed because the same list serves both steps; without it the slave
            // names would follow the master names and the indices would no longer match the
            // profile's Device order.
            listBoxDevice.Items.Clear();
            foreach (string deviceName in deviceNames)
            {
                listBoxDevice.Items.Add(deviceName);
            }
            // Throws ArgumentOutOfRangeException unless the stored index lies between -1 and the
            // item count minus one. For example, 2 with three devices selects the third.
            listBoxDevice.SelectedIndex = selectedIndex;
            // On the slave step Back (any result but OK) returns to the master step.
            buttonBack.Visible = isSlaveStep;
            // With Cancel hidden, OK and Back are the buttons left on the slave step.
            buttonCancel.Visible = !isSlaveStep;
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // IsSlaveStep, as last set by ShowDevices, decides which FormMain field receives the
            // index. If no item is selected, -1 is stored.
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
