/*
 * Event handlers for three register assignments: a communication state output, a setting request
 * bit and a monitor request bit. Each one is switched on or off, given a register kind, an address
 * and (for the request bits) a bit, and written into m_groupSettings.GroupData on OK. Checking an
 * assignment enables its controls and selects the first register kind. That kind's
 * SelectedIndexChanged handler then sets the address limit and the decimal or hex display from the
 * master device profile. The setting and monitor checkboxes go through one helper, so toggling
 * either one toggles both, and Cancel closes without touching the group data.
 */
using System;
using System.Windows.Forms;

namespace Zeal
{
    public partial class FormEditSlaveDevice : Form
    {
        /// <summary>
        /// Copies the dialog state into the caller's group data one section at a time. An unchecked
        /// section stores 0xFFFF in its register head, bit and module select fields and -1 in its
        /// address. Main.m_bModified is set whether or not anything changed. The designer gives
        /// this button DialogResult.OK, so the caller sees OK after Close.
        /// </summary>
        private void buttonOK_Click( object sender, EventArgs e )
        {
            // ・通信状態出力情報

            if ( checkBoxComState.Checked )
            {
                // SelectedItem is cast to the register type, so a checked section needs a selected
                // kind; checking the box selects index 0 for that reason.
                m_groupSettings.GroupData.stat_reghead = ( ( CMasterDeviceProfile.CDevice.CDeviceRegister )( comboBoxComRegKind.SelectedItem ) ).Id;
                // Value is numeric, so a hex display does not change what is stored; the address
                // is bounded by the Maximum that the kind's handler set.
                m_groupSettings.GroupData.stat_regadd  = ( int )numericUpDownComRegister.Value;
                m_groupSettings.GroupData.stat_modsel  = 0;
            }
            else
            {
                m_groupSettings.GroupData.stat_reghead = 0xFFFF;
                m_groupSettings.GroupData.stat_regadd  = -1;
                m_groupSettings.GroupData.stat_modsel  = 0xFFFF;
            }

            // ・設定要求出力情報

            if ( checkBoxSettingRequest.Checked )
            {
                m_groupSettings.GroupData.setb_reghead = ( ( CMasterDeviceProfile.CDevice.CDeviceRegister )( comboBoxSettingRegKind.SelectedItem ) ).Id;
                m_groupSettings.GroupData.setb_regadd  = ( int )numericUpDownSettingRegister.Value;
                // The bit is limited to 0..15 by the Maximum the designer gives this input.
                m_groupSettings.GroupData.setb_regbit  = ( int )numericUpDownSettingBit.Value;
                m_groupSettings.GroupData.setb_modsel  = 0;
            }
            else
            {
                m_groupSettings.GroupData.setb_reghead = 0xFFFF;
                m_groupSettings.GroupData.setb_regadd  = -1;
                m_groupSettings.GroupData.setb_regbit  = 0xFFFF;
                m_groupSettings.GroupData.setb_modsel  = 0xFFFF;
            }

            // ・モニタ要求出力情報

            if ( checkBoxMonitorRequest.Checked )
            {
                m_groupSettings.GroupData.monb_reghead = ( ( CMasterDeviceProfile.CDevice.CDeviceRegister )( comboBoxMonitorRegKind.SelectedItem ) ).Id;
                m_groupSettings.GroupData.monb_regadd  = ( int )numericUpDownMonitorRegister.Value;
                m_groupSettings.GroupData.monb_regbit  = ( int )numericUpDownMonitorBit.Value;
                m_groupSettings.GroupData.monb_modsel  = 0;
            }
            else
            {
                m_groupSettings.GroupData.monb_reghead = 0xFFFF;
                m_groupSettings.GroupData.monb_regadd  = -1;
                m_groupSettings.GroupData.monb_regbit  = 0xFFFF;
                m_groupSettings.GroupData.monb_modsel  = 0xFFFF;
            }

            // ・データ
            Main.m_bModified = true;

            // ・コントロール

            Close();
        }

        /// <summary>
        /// Closes without writing to m_groupSettings; the caller sees the button's
        /// DialogResult.Cancel.
        /// </summary>
        private void buttonCancel_Click( object sender, System.EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// The communication state inputs follow the checkbox. On checking, index 0 is selected,
        /// which raises comboBoxComRegKind_SelectedIndexChanged when the index actually changes.
        /// Any kind chosen before the box was unchecked is replaced by the first one.
        /// </summary>
        private void checkBoxcheckBoxComState_CheckedChanged( object sender, EventArgs e )
        {
            comboBoxComRegKind.Enabled = checkBoxComState.Checked;
            numericUpDownComRegister.Enabled = checkBoxComState.Checked;

            if( checkBoxComState.Checked )
            {
                comboBoxComRegKind.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Setting and monitor share one helper, so checking or unchecking either section applies
        /// the same state to both.
        /// </summary>
        private void checkBoxSettingRequest_CheckedChanged( object sender, EventArgs e )
        {
            checkBoxRequestEnable( checkBoxSettingRequest.Checked );
        }

        private void checkBoxMonitorRequest_CheckedChanged( object sender, EventArgs e )
        {
            checkBoxRequestEnable( checkBoxMonitorRequest.Checked );
        }

        /// <summary>
        /// Sets both request checkboxes and all their inputs to bChecked. Assigning Checked on the
        /// other box raises that box's CheckedChanged, which calls back here with the same value.
        /// WinForms raises CheckedChanged only when the value changes, so the nested call finds
        /// both boxes already set and stops after one level. Example: ticking the setting box calls
        /// here with true; setting the monitor box to true re-enters once, then both combos end at
        /// index 0.
        /// </summary>
        private void checkBoxRequestEnable( bool bChecked )
        {
            checkBoxSettingRequest.Checked = bChecked;

            comboBoxSettingRegKind.Enabled       = bChecked;
            numericUpDownSettingRegister.Enabled = bChecked;
            numericUpDownSettingBit.Enabled      = bChecked;

            checkBoxMonitorRequest.Checked = bChecked;

            comboBoxMonitorRegKind.Enabled       = bChecked;
            numericUpDownMonitorRegister.Enabled = bChecked;
            numericUpDownMonitorBit.Enabled      = bChecked;

            // Index 0 in both combos gives OK a register kind to read and triggers each combo's
            // limit and radix update.
            if ( bChecked )
            {
                comboBoxSettingRegKind.SelectedIndex = 0;
                comboBoxMonitorRegKind.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Minimizing this dialog also minimizes the main window; other window states are not
        /// passed on.
        /// </summary>
        private void FormEditSlaveDevice_SizeChanged( object sender, EventArgs e )
        {
            if ( WindowState == FormWindowState.Minimized )
            {
                Main.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Fits the address input to the newly selected register kind. SelectedIndex indexes both
        /// DeviceRegister and MasterDevice.RegisterInfos, so the combo items must stay in
        /// DeviceRegister order, as the constructor adds them.
        /// </summary>
        private void comboBoxComRegKind_SelectedIndexChanged( object sender, EventArgs e )
        {                                                                              // Sender = super class of VALUE or EVENT like ButtonClick, CheckBoxChanged etc.
            CMasterDeviceProfile.CDevice.CDeviceRegister masterRegister = ( CMasterDeviceProfile.CDevice.CDeviceRegister )comboBoxComRegKind.SelectedItem;

            // The current Value is pulled into the current Minimum..Maximum range before Maximum
            // is replaced by the new kind's limit.
            if ( numericUpDownComRegister.Value > numericUpDownComRegister.Maximum )
            {
                numericUpDownComRegister.Value = numericUpDownComRegister.Maximum;
            }
            if ( numericUpDownComRegister.Value < numericUpDownComRegister.Minimum )
            {
                numericUpDownComRegister.Value = numericUpDownComRegister.Minimum;
            }

            CMasterDeviceProfile.CDevice masterDevice = Main.ZealProject.GetCurrentMasterDeviceProfile();

            numericUpDownComRegister.Maximum = masterDevice.DeviceRegister[ comboBoxComRegKind.SelectedIndex ].Max;

            // Radix 10 shows decimal and 16 shows hex with a marked label; any other radix leaves
            // the display and the label as they were.
            switch ( Main.ZealProject.MasterDevice.RegisterInfos[ comboBoxComRegKind.SelectedIndex ].Radix )
            {
                case 10:
                    numericUpDownComRegister.Hexadecimal = false;
                    labelRegKind.Text                    = Main.DisplayString.GetUiInfo( 1806 );
                    break;

                case 16:
                    numericUpDownComRegister.Hexadecimal = true;
                    // Only the label text changes for hex: a text ending in "Register :" becomes
                    // "Register (Hex.):", and a text without " :" is left as it is.
                    labelRegKind.Text                    = Main.DisplayString.GetUiInfo( 1806 ).Replace( " :", " (Hex.):" );
                    break;
            }
        }

        /// <summary>
        /// Same steps as the communication state handler, applied to the setting request address;
        /// the bit input keeps its fixed 0..15 range.
        /// </summary>
        private void comboBoxSettingRegKind_SelectedIndexChanged( object sender, EventArgs e )
        {                                                                              // Sender = super class of VALUE or EVENT like ButtonClick, CheckBoxChanged etc.
            CMasterDeviceProfile.CDevice.CDeviceRegister masterRegister = ( CMasterDeviceProfile.CDevice.CDeviceRegister )comboBoxSettingRegKind.SelectedItem;

            if ( numericUpDownSettingRegister.Value > numericUpDownSettingRegister.Maximum )
            {
                numericUpDownSettingRegister.Value = numericUpDownSettingRegister.Maximum;
            }
            if ( numericUpDownSettingRegister.Value < numericUpDownSettingRegister.Minimum )
            {
                numericUpDownSettingRegister.Value = numericUpDownSettingRegister.Minimum;
            }

            CMasterDeviceProfile.CDevice masterDevice = Main.ZealProject.GetCurrentMasterDeviceProfile();

            numericUpDownSettingRegister.Maximum = masterDevice.DeviceRegister[ comboBoxSettingRegKind.SelectedIndex ].Max;

            switch ( Main.ZealProject.MasterDevice.RegisterInfos[ comboBoxSettingRegKind.SelectedIndex ].Radix )
            {
                case 10:
                    numericUpDownSettingRegister.Hexadecimal = false;
                    labelSettingBitRegister.Text             = Main.DisplayString.GetUiInfo( 1807 );
                    break;

                case 16:
                    numericUpDownSettingRegister.Hexadecimal = true;
                    labelSettingBitRegister.Text             = Main.DisplayString.GetUiInfo( 1807 ).Replace( " :", " (Hex.):" );
                    break;
            }
        }

        /// <summary>
        /// Same steps applied to the monitor request address; its label uses the same display
        /// string as the setting section.
        /// </summary>
        private void comboBoxMonitorRegKind_SelectedIndexChanged( object sender, EventArgs e )
        {                                                                              // Sender = super class of VALUE or EVENT like ButtonClick, CheckBoxChanged etc.
            CMasterDeviceProfile.CDevice.CDeviceRegister masterRegister = ( CMasterDeviceProfile.CDevice.CDeviceRegister )comboBoxMonitorRegKind.SelectedItem;

            if ( numericUpDownMonitorRegister.Value > numericUpDownMonitorRegister.Maximum )
            {
                numericUpDownMonitorRegister.Value = numericUpDownMonitorRegister.Maximum;
            }
            if ( numericUpDownMonitorRegister.Value < numericUpDownMonitorRegister.Minimum )
            {
                numericUpDownMonitorRegister.Value = numericUpDownMonitorRegister.Minimum;
            }

            CMasterDeviceProfile.CDevice masterDevice = Main.ZealProject.GetCurrentMasterDeviceProfile();

            numericUpDownMonitorRegister.Maximum = masterDevice.DeviceRegister[ comboBoxMonitorRegKind.SelectedIndex ].Max;

            switch ( Main.ZealProject.MasterDevice.RegisterInfos[ comboBoxMonitorRegKind.SelectedIndex ].Radix )
            {
                case 10:
                    numericUpDownMonitorRegister.Hexadecimal = false;
                    labelMonitorBitRegister.Text             = Main.DisplayString.GetUiInfo( 1807 );
                    break;

                case 16:
                    numericUpDownMonitorRegister.Hexadecimal = true;
                    labelMonitorBitRegister.Text             = Main.DisplayString.GetUiInfo( 1807 ).Replace( " :", " (Hex.):" );
                    break;
            }
        }

        // 'numericUpDownComRegister' control event

        private void EventEnter_numericUpDownComRegister( object sender, EventArgs e )
        {
            //---------------------------------------------------------- 2014-0805 ADD:修正(マウス選択による数値入力欄の全体選択)
            numericUpDownComRegister.Select( 0, numericUpDownComRegister.Text.Length );
        }

        // 'numericUpDownSettingRegister' control event

        private void EventEnter_numericUpDownSettingRegister( object sender, EventArgs e )
        {
            //---------------------------------------------------------- 2014-0805 ADD:修正(マウス選択による数値入力欄の全体選択)
            numericUpDownSettingRegister.Select( 0, numericUpDownSettingRegister.Text.Length );
        }

        // 'numericUpDownSettingBit' control event

        private void EventEnter_numericUpDownSettingBit( object sender, EventArgs e )
        {
            //---------------------------------------------------------- 2014-0805 ADD:修正(マウス選択による数値入力欄の全体選択)
            numericUpDownSettingBit.Select( 0, numericUpDownSettingBit.Text.Length );
        }

        // 'numericUpDownMonitorRegister' control event

        private void EventEnter_numericUpDownMonitorRegister( object sender, EventArgs e )
        {
            //---------------------------------------------------------- 2014-0805 ADD:修正(マウス選択による数値入力欄の全体選択)
            numericUpDownMonitorRegister.Select( 0, numericUpDownMonitorRegister.Text.Length );
        }

        // 'numericUpDownMonitorBit' control event

        private void EventEnter_numericUpDownMonitorBit( object sender, EventArgs e )
        {
            //---------------------------------------------------------- 2014-0805 ADD:修正(マウス選択による数値入力欄の全体選択)
            numericUpDownMonitorBit.Select( 0, numericUpDownMonitorBit.Text.Length );
        }
    }
}
