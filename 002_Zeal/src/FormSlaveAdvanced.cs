/*
 * Shows a modal dialog that edits the register groups of the slave device being set up, all in one
 * pass. The constructor takes the main form and the group settings array from the parent dialog.
 * It fills the register kind list from the current master device profile and starts with both
 * options off. Each checkbox enables its own inputs. OK walks the groups and rewrites the register
 * kind and/or address of each used slot, and Cancel leaves them as they are.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zeal
{
	internal class FormSlaveAdvanced:Form
	{
		// マスターデバイス情報
		private CMasterDeviceProfile.CDevice m_masterDevice;
		// SALVEデバイス情報
		private CViewDataSlaveDevice.CGroupSettings[] m_groupSettings;

		private CheckBox CheckBoxChangeRegKind;
		private Label labelRegKind;
		private ComboBox comboBoxRegKind;
		private CheckBox CheckBoxChangeRegAddress;
		private Label labelChangeRegAddress;
		private NumericUpDown numericUpDownRegAddress;
		private Label labelComment1;
		private Label labelComment2;
		private IContainer components;
		private Button buttonCancel;
		private Button buttonOK;
		private GroupBox groupBox1;

		private FormMain Main { get; set; }

		public FormSlaveAdvanced(FormSlaveDeviceSetting parent)
		{
			InitializeComponent();
			// 親ダイアログの設定
			Main = parent.Main;
			m_groupSettings = parent.tempSlaveDevice.GroupSettings;

			// メインウィンドウのフォントをそのまま表示
			Font = Main.Font;

			// 表示名のセット
			Text														= Main.DisplayString.GetUiInfo(2500);
			CheckBoxChangeRegKind.Text									= Main.DisplayString.GetUiInfo(2501);
			labelRegKind.Text											= Main.DisplayString.GetUiInfo(2503);
			CheckBoxChangeRegAddress.Text								= Main.DisplayString.GetUiInfo(2502);
			labelChangeRegAddress.Text									= Main.DisplayString.GetUiInfo(2504);
			labelComment1.Text											= Main.DisplayString.GetUiInfo(2505);
			labelComment2.Text											= Main.DisplayString.GetUiInfo(2506);
			buttonOK.Text												= Main.DisplayString.GetUiInfo(12);
			buttonCancel.Text											= Main.DisplayString.GetUiInfo(13);

			// マスタデバイスプロファイルを読み込み、レジスタ種別のプルダウンメニューを作る
			m_masterDevice = Main.ZealProject.GetCurrentMasterDeviceProfile();
			comboBoxRegKind.Items.Clear();
			// The items are the register objects themselves, so buttonOK_Click can cast
			// SelectedItem back and read its Id.
			foreach (CMasterDeviceProfile.CDevice.CDeviceRegister reg in m_masterDevice.DeviceRegister)
			{
				// 挿入
				comboBoxRegKind.Items.Add(reg);
			}
			// 初期状態は無効
			CheckBoxChangeRegKind.Checked								= false;
			comboBoxRegKind.Enabled										= false;
			labelRegKind.Enabled										= false;
			CheckBoxChangeRegAddress.Checked							= false;
			numericUpDownRegAddress.Enabled								= false;
			labelChangeRegAddress.Enabled								= false;
			labelComment1.Enabled										= false;
			labelComment2.Enabled										= false;
		}

		private void FormSlaveAdvanced_SizeChanged(object sender, EventArgs e)
		{
			// Minimizing this dialog also minimizes the main window.
			if (WindowState == FormWindowState.Minimized)
			{
				Main.WindowState										= FormWindowState.Minimized;
			}
		}
		/*
		 * 一括修正を行う
		 */
		private void buttonOK_Click(object sender, EventArgs e)
		{
			foreach (CViewDataSlaveDevice.CGroupSettings groupSetting in m_groupSettings)
			{
				// Null entries are skipped. Within a group, the stat, setb and monb slots are
				// handled on their own with the same two edits. A slot whose reghead is 0xFFFF
				// stays untouched, so changing the kind never turns on an unused slot.
				if (groupSetting != null)
				{
					// 不要群
					if (groupSetting.GroupData.stat_reghead != 0xFFFF)
					{
						if (CheckBoxChangeRegKind.Checked)
						{
							// SelectedItem is only set because the kind checkbox handler selects
							// index 0 whenever the box is toggled.
							groupSetting.GroupData.stat_reghead			= ((CMasterDeviceProfile.CDevice.CDeviceRegister)comboBoxRegKind.SelectedItem).Id;
						}
						if (CheckBoxChangeRegAddress.Checked)
						{
							// A shift below the first register stops at 0. For example, address
							// 100 with a shift of -30 gives 70, and with -150 gives 0.
							groupSetting.GroupData.stat_regadd = Math.Max(0, groupSetting.GroupData.stat_regadd + (int)numericUpDownRegAddress.Value);
						}
					}
					// 不要群
					if (groupSetting.GroupData.setb_reghead != 0xFFFF)
					{
						if (CheckBoxChangeRegKind.Checked)
						{
							groupSetting.GroupData.setb_reghead			= ((CMasterDeviceProfile.CDevice.CDeviceRegister)comboBoxRegKind.SelectedItem).Id;
						}
						if (CheckBoxChangeRegAddress.Checked)
						{
							// This uses the same clamp at 0 as the stat address above.
							groupSetting.GroupData.setb_regadd = Math.Max(0, groupSetting.GroupData.setb_regadd + (int)numericUpDownRegAddress.Value);
						}
					}
					// 不要群
					if (groupSetting.GroupData.monb_reghead != 0xFFFF)
					{
						if (CheckBoxChangeRegKind.Checked)
						{
							groupSetting.GroupData.monb_reghead			= ((CMasterDeviceProfile.CDevice.CDeviceRegister)comboBoxRegKind.SelectedItem).Id;
						}
						if (CheckBoxChangeRegAddress.Checked)
						{
							groupSetting.GroupData.monb_regadd = Math.Max(0, groupSetting.GroupData.monb_regadd + (int)numericUpDownRegAddress.Value);
						}
					}
				}
			}
			// Setting DialogResult closes the modal dialog, and the caller receives OK.
			DialogResult												= DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// The groups are left as they are.
			DialogResult												= DialogResult.Cancel;
		}

		private void EventCheckBoxChangeRegKind_CheckedChanged(object sender, EventArgs e)
		{
			bool flag													= CheckBoxChangeRegKind.Checked;
			labelRegKind.Enabled										= flag;
			comboBoxRegKind.Enabled										= flag;
			// Selecting the first register on every toggle means the combo box always has a
			// selection when OK reads it with this box checked.
			comboBoxRegKind.SelectedIndex								=0;
		}

		/// <summary>
		/// This only enables or disables the shift input and its two hint labels. The shift is
		/// applied in buttonOK_Click.
		/// </summary>
		private void EventCheckBoxChangeRegAddress_CheckedChanged(object sender, EventArgs e)
		{
			bool flag													= CheckBoxChangeRegAddress.Checked;
			labelChangeRegAddress.Enabled								= flag;
			numericUpDownRegAddress.Enabled								= flag;
			labelComment1.Enabled										= flag;
			labelComment2.Enabled										= flag;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The constructor runs after this and replaces the designer texts and font with display
		/// strings and the main window's font. The shift input accepts -9999999 to 9999999, because
		/// the sign bit in the fourth int of the Minimum constant makes it negative.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources							= new ComponentResourceManager(typeof(FormSlaveAdvanced));
			this.CheckBoxChangeRegKind = new System.Windows.Forms.CheckBox();
			this.labelRegKind = new System.Windows.Forms.Label();
			this.comboBoxRegKind = new System.Windows.Forms.ComboBox();
			this.CheckBoxChangeRegAddress = new System.Windows.Forms.CheckBox();
			this.labelChangeRegAddress = new System.Windows.Forms.Label();
			this.numericUpDownRegAddress = new System.Windows.Forms.NumericUpDown();
			this.labelComment1 = new System.Windows.Forms.Label();
			this.labelComment2 = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRegAddress)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CheckBoxChangeRegKind
			// 
			this.CheckBoxChangeRegKind.AutoSize = true;
			this.CheckBoxChangeRegKind.Location = new System.Drawing.Point(37, 60);
			this.CheckBoxChangeRegKind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.CheckBoxChangeRegKind.Name = "CheckBoxChangeRegKind";
			this.CheckBoxChangeRegKind.Size = new System.Drawing.Size(247, 19);
			this.CheckBoxChangeRegKind.TabIndex = 0;
			this.CheckBoxChangeRegKind.Text = "Change to the Following Register Kind";
			this.CheckBoxChangeRegKind.UseVisualStyleBackColor = true;
			this.CheckBoxChangeRegKind.CheckedChanged += new System.EventHandler(this.EventCheckBoxChangeRegKind_CheckedChanged);
			// 
			// labelRegKind
			// 
			this.labelRegKind.AutoSize = true;
			this.labelRegKind.Location = new System.Drawing.Point(56, 106);
			this.labelRegKind.Name = "labelRegKind";
			this.labelRegKind.Size = new System.Drawing.Size(97, 15);
			this.labelRegKind.TabIndex = 1;
			this.labelRegKind.Text = "Register Kind : ";
			// 
			// comboBoxRegKind
			// 
			this.comboBoxRegKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRegKind.FormattingEnabled = true;
			this.comboBoxRegKind.Location = new System.Drawing.Point(187, 100);
			this.comboBoxRegKind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxRegKind.Name = "comboBoxRegKind";
			this.comboBoxRegKind.Size = new System.Drawing.Size(102, 23);
			this.comboBoxRegKind.TabIndex = 2;
			// 
			// CheckBoxChangeRegAddress
			// 
			this.CheckBoxChangeRegAddress.AutoSize = true;
			this.CheckBoxChangeRegAddress.Location = new System.Drawing.Point(37, 180);
			this.CheckBoxChangeRegAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.CheckBoxChangeRegAddress.Name = "CheckBoxChangeRegAddress";
			this.CheckBoxChangeRegAddress.Size = new System.Drawing.Size(207, 19);
			this.CheckBoxChangeRegAddress.TabIndex = 3;
			this.CheckBoxChangeRegAddress.Text = "Change the Register Addresses";
			this.CheckBoxChangeRegAddress.UseVisualStyleBackColor = true;
			this.CheckBoxChangeRegAddress.CheckedChanged += new System.EventHandler(this.EventCheckBoxChangeRegAddress_CheckedChanged);
			// 
			// labelChangeRegAddress
			// 
			this.labelChangeRegAddress.AutoSize = true;
			this.labelChangeRegAddress.Location = new System.Drawing.Point(56, 236);
			this.labelChangeRegAddress.Name = "labelChangeRegAddress";
			this.labelChangeRegAddress.Size = new System.Drawing.Size(121, 15);
			this.labelChangeRegAddress.TabIndex = 4;
			this.labelChangeRegAddress.Text = "Quantity to Move : ";
			// 
			// numericUpDownRegAddress
			// 
			this.numericUpDownRegAddress.Location = new System.Drawing.Point(187, 230);
			this.numericUpDownRegAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numericUpDownRegAddress.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.numericUpDownRegAddress.Minimum = new decimal(new int[] {
            9999999,
            0,
            0,
            -2147483648});
			this.numericUpDownRegAddress.Name = "numericUpDownRegAddress";
			this.numericUpDownRegAddress.Size = new System.Drawing.Size(103, 23);
			this.numericUpDownRegAddress.TabIndex = 5;
			// 
			// labelComment1
			// 
			this.labelComment1.AutoSize = true;
			this.labelComment1.Location = new System.Drawing.Point(103, 300);
			this.labelComment1.Name = "labelComment1";
			this.labelComment1.Size = new System.Drawing.Size(167, 15);
			this.labelComment1.TabIndex = 6;
			this.labelComment1.Text = "(When Input a Minus Value,";
			// 
			// labelComment2
			// 
			this.labelComment2.AutoSize = true;
			this.labelComment2.Location = new System.Drawing.Point(121, 330);
			this.labelComment2.Name = "labelComment2";
			this.labelComment2.Size = new System.Drawing.Size(304, 15);
			this.labelComment2.TabIndex = 6;
			this.labelComment2.Text = " The Address Value is moved to Smaller Direction.)";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(366, 404);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 40);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(245, 404);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(112, 40);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelComment2);
			this.groupBox1.Controls.Add(this.labelComment1);
			this.groupBox1.Controls.Add(this.numericUpDownRegAddress);
			this.groupBox1.Controls.Add(this.labelChangeRegAddress);
			this.groupBox1.Controls.Add(this.CheckBoxChangeRegAddress);
			this.groupBox1.Controls.Add(this.comboBoxRegKind);
			this.groupBox1.Controls.Add(this.labelRegKind);
			this.groupBox1.Controls.Add(this.CheckBoxChangeRegKind);
			this.groupBox1.Location = new System.Drawing.Point(9, 10);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Size = new System.Drawing.Size(476, 380);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			// 
			// FormSlaveAdvanced
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(497, 461);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = "FormSlaveAdvanced";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormSlaveAdvanced";
			this.SizeChanged += new System.EventHandler(this.FormSlaveAdvanced_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownRegAddress)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
