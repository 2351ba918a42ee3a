/*
 * Holds the designer-built layout. InitializeComponent creates three assignment group boxes, each
 * with a checkbox, a register kind combo and register and bit inputs, and wires their events.
 * Dispose releases the component container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zeal
{
    public partial class FormEditSlaveDevice : Form
    {
        #region " Windows Form Designer"
        // メモ: この手順は、Windows フォーム デザイナで必要です。
        // オブジェクトの作成および破棄をデザイナで行ってください。
        // コード エディタで変更しないでください。

        // Form は、コンポーネント一覧に後処理を実行するために dispose をオーバーライドします。
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormEditSlaveDevice ) );
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox0 = new System.Windows.Forms.GroupBox();
            this.textBoxRegisterRange = new System.Windows.Forms.TextBox();
            this.labelRegisterRange = new System.Windows.Forms.Label();
            this.groupBoxMonitorBit = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.numericUpDownMonitorBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMonitorRegister = new System.Windows.Forms.NumericUpDown();
            this.comboBoxMonitorRegKind = new System.Windows.Forms.ComboBox();
            this.labelMonitorBitRegister = new System.Windows.Forms.Label();
            this.checkBoxMonitorRequest = new System.Windows.Forms.CheckBox();
            this.groupBoxSettingBit = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.numericUpDownSettingBit = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownSettingRegister = new System.Windows.Forms.NumericUpDown();
            this.comboBoxSettingRegKind = new System.Windows.Forms.ComboBox();
            this.checkBoxSettingRequest = new System.Windows.Forms.CheckBox();
            this.labelSettingBitRegister = new System.Windows.Forms.Label();
            this.groupBoxComState = new System.Windows.Forms.GroupBox();
            this.numericUpDownComRegister = new System.Windows.Forms.NumericUpDown();
            this.comboBoxComRegKind = new System.Windows.Forms.ComboBox();
            this.labelRegKind = new System.Windows.Forms.Label();
            this.checkBoxComState = new System.Windows.Forms.CheckBox();
            this.labellabelSettingBit = new System.Windows.Forms.Label();
            this.labelMonitorBit = new System.Windows.Forms.Label();
            this.groupBox0.SuspendLayout();
            this.groupBoxMonitorBit.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownMonitorBit ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownMonitorRegister ) ).BeginInit();
            this.groupBoxSettingBit.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownSettingBit ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownSettingRegister ) ).BeginInit();
            this.groupBoxComState.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownComRegister ) ).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point( 383, 509 );
            this.buttonOK.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 87, 29 );
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 477, 509 );
            this.buttonCancel.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 87, 29 );
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // groupBox0
            // 
            this.groupBox0.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.groupBox0.Controls.Add( this.textBoxRegisterRange );
            this.groupBox0.Controls.Add( this.labelRegisterRange );
            this.groupBox0.Controls.Add( this.groupBoxMonitorBit );
            this.groupBox0.Controls.Add( this.groupBoxSettingBit );
            this.groupBox0.Controls.Add( this.groupBoxComState );
            this.groupBox0.Location = new System.Drawing.Point( 14, 15 );
            this.groupBox0.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox0.Name = "groupBox0";
            this.groupBox0.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBox0.Size = new System.Drawing.Size( 551, 486 );
            this.groupBox0.TabIndex = 2;
            this.groupBox0.TabStop = false;
            // 
            // textBoxRegisterRange
            // 
            this.textBoxRegisterRange.Location = new System.Drawing.Point( 229, 22 );
            this.textBoxRegisterRange.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.textBoxRegisterRange.Name = "textBoxRegisterRange";
            this.textBoxRegisterRange.Size = new System.Drawing.Size( 186, 23 );
            this.textBoxRegisterRange.TabIndex = 4;
            // 
            // labelRegisterRange
            // 
            this.labelRegisterRange.AutoSize = true;
            this.labelRegisterRange.Location = new System.Drawing.Point( 66, 26 );
            this.labelRegisterRange.Name = "labelRegisterRange";
            this.labelRegisterRange.Size = new System.Drawing.Size( 153, 15 );
            this.labelRegisterRange.TabIndex = 3;
            this.labelRegisterRange.Text = "Mapped Register Range :";
            // 
            // groupBoxMonitorBit
            // 
            this.groupBoxMonitorBit.Controls.Add( this.labelMonitorBit );
            this.groupBoxMonitorBit.Controls.Add( this.label32 );
            this.groupBoxMonitorBit.Controls.Add( this.numericUpDownMonitorBit );
            this.groupBoxMonitorBit.Controls.Add( this.numericUpDownMonitorRegister );
            this.groupBoxMonitorBit.Controls.Add( this.comboBoxMonitorRegKind );
            this.groupBoxMonitorBit.Controls.Add( this.labelMonitorBitRegister );
            this.groupBoxMonitorBit.Controls.Add( this.checkBoxMonitorRequest );
            this.groupBoxMonitorBit.Location = new System.Drawing.Point( 7, 344 );
            this.groupBoxMonitorBit.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBoxMonitorBit.Name = "groupBoxMonitorBit";
            this.groupBoxMonitorBit.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBoxMonitorBit.Size = new System.Drawing.Size( 537, 138 );
            this.groupBoxMonitorBit.TabIndex = 2;
            this.groupBoxMonitorBit.TabStop = false;
            this.groupBoxMonitorBit.Text = "Monitor Request Bit";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point( 369, 85 );
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size( 11, 15 );
            this.label32.TabIndex = 15;
            this.label32.Text = ".";
            // 
            // numericUpDownMonitorBit
            // 
            this.numericUpDownMonitorBit.Location = new System.Drawing.Point( 384, 82 );
            this.numericUpDownMonitorBit.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.numericUpDownMonitorBit.Maximum = new decimal( new int[] {
            15,
            0,
            0,
            0} );
            this.numericUpDownMonitorBit.Name = "numericUpDownMonitorBit";
            this.numericUpDownMonitorBit.Size = new System.Drawing.Size( 56, 23 );
            this.numericUpDownMonitorBit.TabIndex = 14;
            this.numericUpDownMonitorBit.Enter += new System.EventHandler( this.EventEnter_numericUpDownMonitorBit );
            // 
            // numericUpDownMonitorRegister
            // 
            this.numericUpDownMonitorRegister.Location = new System.Drawing.Point( 222, 82 );
            this.numericUpDownMonitorRegister.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.numericUpDownMonitorRegister.Maximum = new decimal( new int[] {
            1042431,
            0,
            0,
            0} );
            this.numericUpDownMonitorRegister.Name = "numericUpDownMonitorRegister";
            this.numericUpDownMonitorRegister.Size = new System.Drawing.Size( 140, 23 );
            this.numericUpDownMonitorRegister.TabIndex = 11;
            this.numericUpDownMonitorRegister.Enter += new System.EventHandler( this.EventEnter_numericUpDownMonitorRegister );
            // 
            // comboBoxMonitorRegKind
            // 
            this.comboBoxMonitorRegKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonitorRegKind.FormattingEnabled = true;
            this.comboBoxMonitorRegKind.Location = new System.Drawing.Point( 159, 81 );
            this.comboBoxMonitorRegKind.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.comboBoxMonitorRegKind.Name = "comboBoxMonitorRegKind";
            this.comboBoxMonitorRegKind.Size = new System.Drawing.Size( 55, 23 );
            this.comboBoxMonitorRegKind.TabIndex = 10;
            this.comboBoxMonitorRegKind.SelectedIndexChanged += new System.EventHandler( this.comboBoxMonitorRegKind_SelectedIndexChanged );
            // 
            // labelMonitorBitRegister
            // 
            this.labelMonitorBitRegister.Location = new System.Drawing.Point( 6, 85 );
            this.labelMonitorBitRegister.Name = "labelMonitorBitRegister";
            this.labelMonitorBitRegister.Size = new System.Drawing.Size( 147, 15 );
            this.labelMonitorBitRegister.TabIndex = 9;
            this.labelMonitorBitRegister.Text = "Register and Bit :";
            this.labelMonitorBitRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxMonitorRequest
            // 
            this.checkBoxMonitorRequest.AutoSize = true;
            this.checkBoxMonitorRequest.Location = new System.Drawing.Point( 30, 41 );
            this.checkBoxMonitorRequest.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.checkBoxMonitorRequest.Name = "checkBoxMonitorRequest";
            this.checkBoxMonitorRequest.Size = new System.Drawing.Size( 136, 19 );
            this.checkBoxMonitorRequest.TabIndex = 8;
            this.checkBoxMonitorRequest.Text = "Enable Assignment";
            this.checkBoxMonitorRequest.UseVisualStyleBackColor = true;
            this.checkBoxMonitorRequest.CheckedChanged += new System.EventHandler( this.checkBoxMonitorRequest_CheckedChanged );
            // 
            // groupBoxSettingBit
            // 
            this.groupBoxSettingBit.Controls.Add( this.labellabelSettingBit );
            this.groupBoxSettingBit.Controls.Add( this.label22 );
            this.groupBoxSettingBit.Controls.Add( this.numericUpDownSettingBit );
            this.groupBoxSettingBit.Controls.Add( this.numericUpDownSettingRegister );
            this.groupBoxSettingBit.Controls.Add( this.comboBoxSettingRegKind );
            this.groupBoxSettingBit.Controls.Add( this.checkBoxSettingRequest );
            this.groupBoxSettingBit.Controls.Add( this.labelSettingBitRegister );
            this.groupBoxSettingBit.Location = new System.Drawing.Point( 7, 199 );
            this.groupBoxSettingBit.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBoxSettingBit.Name = "groupBoxSettingBit";
            this.groupBoxSettingBit.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBoxSettingBit.Size = new System.Drawing.Size( 537, 138 );
            this.groupBoxSettingBit.TabIndex = 1;
            this.groupBoxSettingBit.TabStop = false;
            this.groupBoxSettingBit.Text = "Setting Request Bit";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point( 369, 85 );
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size( 11, 15 );
            this.label22.TabIndex = 14;
            this.label22.Text = ".";
            // 
            // numericUpDownSettingBit
            // 
            this.numericUpDownSettingBit.Location = new System.Drawing.Point( 384, 82 );
            this.numericUpDownSettingBit.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.numericUpDownSettingBit.Maximum = new decimal( new int[] {
            15,
            0,
            0,
            0} );
            this.numericUpDownSettingBit.Name = "numericUpDownSettingBit";
            this.numericUpDownSettingBit.Size = new System.Drawing.Size( 56, 23 );
            this.numericUpDownSettingBit.TabIndex = 13;
            this.numericUpDownSettingBit.Enter += new System.EventHandler( this.EventEnter_numericUpDownSettingBit );
            // 
            // numericUpDownSettingRegister
            // 
            this.numericUpDownSettingRegister.Location = new System.Drawing.Point( 222, 82 );
            this.numericUpDownSettingRegister.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.numericUpDownSettingRegister.Maximum = new decimal( new int[] {
            1042431,
            0,
            0,
            0} );
            this.numericUpDownSettingRegister.Name = "numericUpDownSettingRegister";
            this.numericUpDownSettingRegister.Size = new System.Drawing.Size( 140, 23 );
            this.numericUpDownSettingRegister.TabIndex = 7;
            this.numericUpDownSettingRegister.Enter += new System.EventHandler( this.EventEnter_numericUpDownSettingRegister );
            // 
            // comboBoxSettingRegKind
            // 
            this.comboBoxSettingRegKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSettingRegKind.FormattingEnabled = true;
            this.comboBoxSettingRegKind.Location = new System.Drawing.Point( 159, 81 );
            this.comboBoxSettingRegKind.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.comboBoxSettingRegKind.Name = "comboBoxSettingRegKind";
            this.comboBoxSettingRegKind.Size = new System.Drawing.Size( 55, 23 );
            this.comboBoxSettingRegKind.TabIndex = 6;
            this.comboBoxSettingRegKind.SelectedIndexChanged += new System.EventHandler( this.comboBoxSettingRegKind_SelectedIndexChanged );
            // 
            // checkBoxSettingRequest
            // 
            this.checkBoxSettingRequest.AutoSize = true;
            this.checkBoxSettingRequest.Location = new System.Drawing.Point( 30, 41 );
            this.checkBoxSettingRequest.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.checkBoxSettingRequest.Name = "checkBoxSettingRequest";
            this.checkBoxSettingRequest.Size = new System.Drawing.Size( 136, 19 );
            this.checkBoxSettingRequest.TabIndex = 4;
            this.checkBoxSettingRequest.Text = "Enable Assignment";
            this.checkBoxSettingRequest.UseVisualStyleBackColor = true;
            this.checkBoxSettingRequest.CheckedChanged += new System.EventHandler( this.checkBoxSettingRequest_CheckedChanged );
            // 
            // labelSettingBitRegister
            // 
            this.labelSettingBitRegister.Location = new System.Drawing.Point( 6, 85 );
            this.labelSettingBitRegister.Name = "labelSettingBitRegister";
            this.labelSettingBitRegister.Size = new System.Drawing.Size( 147, 15 );
            this.labelSettingBitRegister.TabIndex = 5;
            this.labelSettingBitRegister.Text = "Register and Bit :";
            this.labelSettingBitRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxComState
            // 
            this.groupBoxComState.Controls.Add( this.numericUpDownComRegister );
            this.groupBoxComState.Controls.Add( this.comboBoxComRegKind );
            this.groupBoxComState.Controls.Add( this.labelRegKind );
            this.groupBoxComState.Controls.Add( this.checkBoxComState );
            this.groupBoxComState.Location = new System.Drawing.Point( 7, 54 );
            this.groupBoxComState.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBoxComState.Name = "groupBoxComState";
            this.groupBoxComState.Padding = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.groupBoxComState.Size = new System.Drawing.Size( 537, 138 );
            this.groupBoxComState.TabIndex = 0;
            this.groupBoxComState.TabStop = false;
            this.groupBoxComState.Text = "Communication State";
            // 
            // numericUpDownComRegister
            // 
            this.numericUpDownComRegister.Location = new System.Drawing.Point( 222, 82 );
            this.numericUpDownComRegister.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.numericUpDownComRegister.Maximum = new decimal( new int[] {
            1042431,
            0,
            0,
            0} );
            this.numericUpDownComRegister.Name = "numericUpDownComRegister";
            this.numericUpDownComRegister.Size = new System.Drawing.Size( 140, 23 );
            this.numericUpDownComRegister.TabIndex = 3;
            this.numericUpDownComRegister.Enter += new System.EventHandler( this.EventEnter_numericUpDownComRegister );
            // 
            // comboBoxComRegKind
            // 
            this.comboBoxComRegKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxComRegKind.FormattingEnabled = true;
            this.comboBoxComRegKind.Location = new System.Drawing.Point( 159, 81 );
            this.comboBoxComRegKind.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.comboBoxComRegKind.Name = "comboBoxComRegKind";
            this.comboBoxComRegKind.Size = new System.Drawing.Size( 55, 23 );
            this.comboBoxComRegKind.TabIndex = 2;
            this.comboBoxComRegKind.SelectedIndexChanged += new System.EventHandler( this.comboBoxComRegKind_SelectedIndexChanged );
            // 
            // labelRegKind
            // 
            this.labelRegKind.Location = new System.Drawing.Point( 6, 84 );
            this.labelRegKind.Name = "labelRegKind";
            this.labelRegKind.Size = new System.Drawing.Size( 148, 15 );
            this.labelRegKind.TabIndex = 1;
            this.labelRegKind.Text = "Register :";
            this.labelRegKind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxComState
            // 
            this.checkBoxComState.AutoSize = true;
            this.checkBoxComState.Location = new System.Drawing.Point( 30, 41 );
            this.checkBoxComState.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.checkBoxComState.Name = "checkBoxComState";
            this.checkBoxComState.Size = new System.Drawing.Size( 136, 19 );
            this.checkBoxComState.TabIndex = 0;
            this.checkBoxComState.Text = "Enable Assignment";
            this.checkBoxComState.UseVisualStyleBackColor = true;
            this.checkBoxComState.CheckedChanged += new System.EventHandler( this.checkBoxcheckBoxComState_CheckedChanged );
            // 
            // labellabelSettingBit
            // 
            this.labellabelSettingBit.AutoSize = true;
            this.labellabelSettingBit.Location = new System.Drawing.Point( 446, 85 );
            this.labellabelSettingBit.Name = "labellabelSettingBit";
            this.labellabelSettingBit.Size = new System.Drawing.Size( 42, 15 );
            this.labellabelSettingBit.TabIndex = 15;
            this.labellabelSettingBit.Text = "(Dec.)";
            // 
            // labelMonitorBit
            // 
            this.labelMonitorBit.AutoSize = true;
            this.labelMonitorBit.Location = new System.Drawing.Point( 446, 85 );
            this.labelMonitorBit.Name = "labelMonitorBit";
            this.labelMonitorBit.Size = new System.Drawing.Size( 42, 15 );
            this.labelMonitorBit.TabIndex = 16;
            this.labelMonitorBit.Text = "(Dec.)";
            // 
            // FormEditSlaveDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 579, 552 );
            this.Controls.Add( this.groupBox0 );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonOK );
            this.Font = new System.Drawing.Font( "Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.MaximizeBox = false;
            this.Name = "FormEditSlaveDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication State or Request Bit Setting";
            this.Load += new System.EventHandler( this.EventLoad );
            this.SizeChanged += new System.EventHandler( this.FormEditSlaveDevice_SizeChanged );
            this.groupBox0.ResumeLayout( false );
            this.groupBox0.PerformLayout();
            this.groupBoxMonitorBit.ResumeLayout( false );
            this.groupBoxMonitorBit.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownMonitorBit ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownMonitorRegister ) ).EndInit();
            this.groupBoxSettingBit.ResumeLayout( false );
            this.groupBoxSettingBit.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownSettingBit ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownSettingRegister ) ).EndInit();
            this.groupBoxComState.ResumeLayout( false );
            this.groupBoxComState.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.numericUpDownComRegister ) ).EndInit();
            this.ResumeLayout( false );

        }
        #endregion
    }
}
