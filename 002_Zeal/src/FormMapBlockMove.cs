/*
 * Moves a block of registers from a fixed source register and address to a destination the user
 * picks. The caller sets iBeforeRegId and iBeforeAddress before showing the dialog. Load turns
 * them into the read-only source text and preloads the destination controls through
 * Main.DataTools. Each register-kind change re-fits the address spinner's range and radix. OK asks
 * Main.ViewDataRegisterMap to perform the move. The designer gives the OK button no DialogResult,
 * so the dialog closes only when this code sets one after a successful move.
 */
using System;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 選択アイテム後のレジスタのブロック移動ビュー。
    //==================================================================
    internal partial class FormMapBlockMove : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        /// <summary>
        /// 移動元のレジスタID (FormMainが表示前に設定する)
        /// </summary>
        public int iBeforeRegId;

        /// <summary>
        /// 移動元の先頭アドレス (FormMainが表示前に設定する)
        /// </summary>
        public int iBeforeAddress;

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormMapBlockMove(FormMain main)
        {
            // Must precede the caption assignments, which need the controls it creates.
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3055);
            labelSource.Text = Main.DisplayString.GetUiInfo(3056);
            // This caption is rewritten again in comboBoxRegisterKind_SelectedIndexChanged to add
            // or drop the hex marker.
            labelDestination.Text = Main.DisplayString.GetUiInfo(3057);

            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);
        }

        //==================================================================
        // ビューのイベント
        //==================================================================
        private void FormMapBlockMove_Load(object sender, EventArgs e)
        {
            // The source is set after the constructor, so the controls are filled here. The
            // destination starts at the source register and address.
            string strSource;
            // Builds the display text of the source register and address through the out
            // parameter.
            Main.DataTools.GetFormattedRegisterNameAndNum(iBeforeRegId, iBeforeAddress, out strSource);
            textBoxSource.Text = strSource;

            // The page index is looked up from the current device name and the source register ID.
            // RenewEditRegisterForm uses it, with the source address, to fill the combo and the
            // spinner.
            int iPageIndex = Main.MasterDeviceProfile.GetRegisterPageIndex(Main.ZealProject.MasterDevice.DeviceName, iBeforeRegId);
            Main.DataTools.RenewEditRegisterForm(comboBoxRegisterKind, numericUpDownAddress, iPageIndex, iBeforeAddress);
        }

        //==================================================================
        // レジスタの種類が変更されたとき
        //==================================================================
        private void comboBoxRegisterKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address range and radix follow the chosen register.
            CMasterDeviceProfile.CDevice.CDeviceRegister deviceRegister =
                Main.ZealProject.GetCurrentMasterDeviceProfile().DeviceRegister[comboBoxRegisterKind.SelectedIndex];
            // Min, Max and radix come from the device register at the same position as the combo
            // selection. Setting Minimum or Maximum makes the NumericUpDown pull its current Value
            // into the new range.
            numericUpDownAddress.Minimum = deviceRegister.Min;
            numericUpDownAddress.Maximum = deviceRegister.Max;
            if (deviceRegister.Radix == 16)
            {
                numericUpDownAddress.Hexadecimal = true;
                // The hex marker is inserted only where the caption contains " :"; for example,
                // "Destination :" becomes "Destination (Hex.):".
                labelDestination.Text = Main.DisplayString.GetUiInfo(3057).Replace(" :", " (Hex.):");
            }
            else
            {
                numericUpDownAddress.Hexadecimal = false;
                // Restores the plain caption when switching back from a hex register to a decimal
                // one.
                labelDestination.Text = Main.DisplayString.GetUiInfo(3057);
            }
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Turns the selected combo position into a register ID for the current device.
            int afterRegId = Main.MasterDeviceProfile.GetRegisterId(Main.ZealProject.MasterDevice.DeviceName, comboBoxRegisterKind.SelectedIndex);
            // The move is passed as a relative offset in addresses. For example, a source of 16
            // and a destination of 24 give 8, and a destination of 10 gives -6. The offset is
            // computed from the addresses alone, even when the register kind changes.
            int iMoveNum = (int)numericUpDownAddress.Value - iBeforeAddress;

            // A refused move keeps the dialog open so that another destination can be chosen.
            if (Main.ViewDataRegisterMap.BlockMoveRegisterMap(iBeforeRegId, iBeforeAddress, afterRegId, iMoveNum) == false)
            {
                // Error message 920 is shown with caption 11. Returning without setting
                // DialogResult leaves the dialog open.
                MessageBox.Show(Main.DisplayString.GetMessage(920), Main.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The modified flag is set only after the move succeeds.
            Main.m_bModified = true;
            // Closes the modal dialog with OK; this assignment is the only path that does so.
            DialogResult = DialogResult.OK;
        }
    }
}
