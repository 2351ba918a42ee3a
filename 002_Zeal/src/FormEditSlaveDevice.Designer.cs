namespace Zeal
{
    partial class FormEditSlaveDevice
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBox0;
        private System.Windows.Forms.GroupBox groupBoxMonitorBit;
        private System.Windows.Forms.GroupBox groupBoxSettingBit;
        private System.Windows.Forms.GroupBox groupBoxComState;
        private System.Windows.Forms.TextBox textBoxRegisterRange;
        private System.Windows.Forms.Label labelRegisterRange;
        private System.Windows.Forms.ComboBox comboBoxComRegKind;
        private System.Windows.Forms.Label labelRegKind;
        private System.Windows.Forms.CheckBox checkBoxComState;
        private System.Windows.Forms.NumericUpDown numericUpDownComRegister;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numericUpDownMonitorBit;
        private System.Windows.Forms.NumericUpDown numericUpDownMonitorRegister;
        private System.Windows.Forms.ComboBox comboBoxMonitorRegKind;
        private System.Windows.Forms.Label labelMonitorBitRegister;
        private System.Windows.Forms.CheckBox checkBoxMonitorRequest;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numericUpDownSettingBit;
        private System.Windows.Forms.NumericUpDown numericUpDownSettingRegister;
        private System.Windows.Forms.ComboBox comboBoxSettingRegKind;
        private System.Windows.Forms.CheckBox checkBoxSettingRequest;
        private System.Windows.Forms.Label labelSettingBitRegister;
        private System.Windows.Forms.Label labellabelSettingBit;
        private System.Windows.Forms.Label labelMonitorBit;
    }
}
