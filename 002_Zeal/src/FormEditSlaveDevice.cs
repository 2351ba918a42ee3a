/*
 * Builds the edit dialog for one slave device grid row. The constructor loads display strings,
 * stores the main form, the row and the group settings, and fills the three register kind combos
 * from the current master device profile. On Load, InitialDraw reads the row's cells to decide
 * which assignments are on. For each one that is on, it takes the register kind, address and bit
 * from m_groupSettings.GroupData, the same object buttonOK_Click writes back to.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zeal
{
    public partial class FormEditSlaveDevice : Form
    {
        /// <summary>
        /// Its DeviceRegister order sets the combo indexes that the SelectedIndexChanged handlers
        /// use.
        /// </summary>
        private CMasterDeviceProfile.CDevice m_masterDevice = null;
        /// <summary>
        /// Supplied by the caller; read by InitialDraw and overwritten by OK.
        /// </summary>
        private CViewDataSlaveDevice.CGroupSettings m_groupSettings = null;

        /// <summary>
        /// Main must be set before Font and the display strings, which read from it. The row and
        /// settings are only stored here; controls get their values in InitialDraw on Load, after
        /// the combos are filled.
        /// </summary>
        public FormEditSlaveDevice( FormMain main, int rowIndex, DataGridViewRow dataGridViewRow, CViewDataSlaveDevice.CGroupSettings groupSettings )
        {
            // デザイン用
            InitializeComponent();

            // プロパティ初期化
            Main = main;
            // Replaces the designer's font with the main form's font.
            Font = Main.Font;

            // 表示文字列設定
            Text                         = Main.DisplayString.GetUiInfo( 1800 );
            labelRegisterRange.Text      = Main.DisplayString.GetUiInfo( 1801 );
            groupBoxComState.Text        = Main.DisplayString.GetUiInfo( 1802 );
            groupBoxSettingBit.Text      = Main.DisplayString.GetUiInfo( 1803 );
            groupBoxMonitorBit.Text      = Main.DisplayString.GetUiInfo( 1804 );
            checkBoxComState.Text        = Main.DisplayString.GetUiInfo( 1805 );
            checkBoxSettingRequest.Text  = Main.DisplayString.GetUiInfo( 1805 );
            checkBoxMonitorRequest.Text  = Main.DisplayString.GetUiInfo( 1805 );
            labelRegKind.Text            = Main.DisplayString.GetUiInfo( 1806 );
            labelSettingBitRegister.Text = Main.DisplayString.GetUiInfo( 1807 );
            labelMonitorBitRegister.Text = Main.DisplayString.GetUiInfo( 1807 );
            buttonOK.Text                = Main.DisplayString.GetUiInfo(   12 );
            buttonCancel.Text            = Main.DisplayString.GetUiInfo(   13 );

            RowIndex            = rowIndex;
            CurrentDataGridViewRow = dataGridViewRow;
            m_groupSettings        = groupSettings;

            // コントロール初期化
            m_masterDevice = Main.ZealProject.GetCurrentMasterDeviceProfile();

            // Each combo is cleared, then filled with the same register objects in the same order,
            // so index i means DeviceRegister[i] in all three.
            comboBoxComRegKind.Items.Clear();
            comboBoxSettingRegKind.Items.Clear();
            comboBoxMonitorRegKind.Items.Clear();

            foreach ( CMasterDeviceProfile.CDevice.CDeviceRegister register in m_masterDevice.DeviceRegister )
            {
                comboBoxComRegKind.Items.Add( register );

                comboBoxSettingRegKind.Items.Add( register );

                comboBoxMonitorRegKind.Items.Add( register );
            }
        }

        private FormMain Main { set; get; }

        private int RowIndex { set; get; }      // 編集対象DataGridViewCell行位置

        private System.Windows.Forms.DataGridViewRow CurrentDataGridViewRow { set; get; }   // 編集対象DataGridViewCell

        private void EventLoad( object sender, EventArgs e )
        {
            // 初期化
            InitialDraw();
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitialDraw()
        {                                                                  // ・データ
            Main.ZealProject.GetCurrentMasterDeviceProfile();

            // マップ情報の表示

            textBoxRegisterRange.ReadOnly = true;

            // The mapped range text is copied as it is from the row's MapRegister cell and cannot
            // be edited.
            textBoxRegisterRange.Text       = ( string )CurrentDataGridViewRow.Cells[ ( int )( CFixedSlaveColumnCellIndex.CColumnIndex.MapRegister )].Value;

            // ・通信状態出力情報

            if ( ( string )CurrentDataGridViewRow.Cells[ ( int )( CFixedSlaveColumnCellIndex.CColumnIndex.StateRegister )].Value == Main.DisplayString.GetUiInfo( 1712 ) )
            {
                // A cell equal to display string 1712 marks the assignment as off; any other text
                // turns it on and loads the stored register.
                checkBoxComState.Checked = false;

                comboBoxComRegKind.Enabled = false;
                numericUpDownComRegister.Enabled = false;
            }
            else
            {
                // Setting Checked raises the checkbox handler, which selects index 0; the loop
                // below then replaces that with the stored kind, so this order must stay.
                checkBoxComState.Checked = true;

                comboBoxComRegKind.Enabled = true;
                numericUpDownComRegister.Enabled = true;

                // Looks for the combo position whose register Id equals the stored head; if none
                // matches, the index 0 chosen by the checkbox handler stays.
                int index = -1;

                foreach ( CMasterDeviceProfile.CDevice.CDeviceRegister register in comboBoxComRegKind.Items )
                {
                    index++;

                    if ( register.Id == m_groupSettings.GroupData.stat_reghead )
                    {
                        comboBoxComRegKind.SelectedIndex = index;

                        break;
                    }
                }
                // Comes after the kind is selected, because that selection's handler sets the
                // Maximum the address is checked against.
                FormMain.SetValueNumericUpDownWithLimit( numericUpDownComRegister, m_groupSettings.GroupData.stat_regadd );
            }
            // ・設定要求入力情報

            if ( ( string )CurrentDataGridViewRow.Cells[ ( int )( CFixedSlaveColumnCellIndex.CColumnIndex.SettingRegister )].Value == Main.DisplayString.GetUiInfo( 1712 ) )
            {
                checkBoxSettingRequest.Checked = false;

                comboBoxSettingRegKind.Enabled = false;
                numericUpDownSettingRegister.Enabled = false;
                numericUpDownSettingBit.Enabled = false;
            }
            else
            {
                // Through checkBoxRequestEnable this also checks the monitor box and selects index
                // 0 in both request combos.
                checkBoxSettingRequest.Checked = true;

                comboBoxSettingRegKind.Enabled = true;
                numericUpDownSettingRegister.Enabled = true;
                numericUpDownSettingBit.Enabled = true;

                int index = -1;

                foreach ( CMasterDeviceProfile.CDevice.CDeviceRegister register in comboBoxSettingRegKind.Items )
                {
                    index++;

                    if ( register.Id == m_groupSettings.GroupData.setb_reghead )
                    {
                        comboBoxSettingRegKind.SelectedIndex = index;

                        break;
                    }
                }
                FormMain.SetValueNumericUpDownWithLimit( numericUpDownSettingRegister, m_groupSettings.GroupData.setb_regadd );

                // NumericUpDown.Value throws ArgumentOutOfRangeException for a stored bit outside
                // this input's 0..15 range.
                numericUpDownSettingBit.Value = m_groupSettings.GroupData.setb_regbit;
            }

            // ・モニタ要求入力情報

            if ( ( string )CurrentDataGridViewRow.Cells[ ( int )( CFixedSlaveColumnCellIndex.CColumnIndex.MonitorRegister )].Value == Main.DisplayString.GetUiInfo( 1712 ) )
            {
                // The two request boxes are coupled, so unchecking monitor here also unchecks and
                // disables the setting section, and checking it checks the setting section.
                checkBoxMonitorRequest.Checked = false;

                comboBoxMonitorRegKind.Enabled = false;
                numericUpDownMonitorRegister.Enabled = false;
                numericUpDownMonitorBit.Enabled = false;
            }
            else
            {
                checkBoxMonitorRequest.Checked = true;

                comboBoxMonitorRegKind.Enabled = true;
                numericUpDownMonitorRegister.Enabled = true;
                numericUpDownMonitorBit.Enabled = true;

                int index = -1;

                // The setting combo holds the same registers in the same order as the monitor
                // combo, so the index found here is valid for the monitor combo.
                foreach ( CMasterDeviceProfile.CDevice.CDeviceRegister register in comboBoxSettingRegKind.Items )
                {
                    index++;

                    if ( register.Id == m_groupSettings.GroupData.monb_reghead )
                    {
                        comboBoxMonitorRegKind.SelectedIndex = index;

                        break;
                    }
                }
                FormMain.SetValueNumericUpDownWithLimit( numericUpDownMonitorRegister, m_groupSettings.GroupData.monb_regadd );

                numericUpDownMonitorBit.Value = m_groupSettings.GroupData.monb_regbit;
            }
        }
    }
}
