/*
 * Dialog that builds a register-map line from the item selected in the item list, or edits the
 * line selected in the register map. The constructor records the selected page and row of both tab
 * controls, fills the register kind, device and attribute lists, and calls Renew to load the
 * controls from the item list (append) or from the existing line (edit). On OK, Determine turns
 * the controls into a new line and buttonOK_Click checks its channel and register ranges. It then
 * hands the line to the register-map view data to append or replace and marks the project
 * modified. Two selection handlers keep the register number format and the auto-update checkbox in
 * step with their combo boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Zeal
{
    internal class FormEditRegisterMap : Form
    {
        private IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupBox1;
        private ComboBox comboBoxRegisterKind;
        private Label labelBackColor;
        private Label labelTextColor;
        private Label labelComment;
        private Label labelAttribute;
        private Label labelItemId;
        private Label labelItemName;
        private Label labelSlaveDevice;
        private Label labelQty;
        private Label labelRegister;
        private CheckBox checkBoxAutoUpdate;
        private TextBox textBoxComment;
        private TextBox textBoxItemId;
        private TextBox textBoxItemName;
        private NumericUpDown numericUpDownQty;
        private NumericUpDown numericUpDownRegNo;
        private ComboBox comboBoxComAttribute;
        private ComboBox comboBoxSlaveDevice;
        private Button buttonBackgroundColor;
        private Button buttonTextColor;
        private NumericUpDown numericUpDownStartCh;
        private Label labelStartCh;
        /// <summary>
        /// Owner form whose project, profiles, view data and display strings every method here
        /// reads and writes.
        /// </summary>
        private FormMain Main { get; set; }
        /// <summary>
        /// Supplies the two tab controls and the IsAppend flag that Renew and buttonOK_Click branch
        /// on.
        /// </summary>
        private FormMain.CEditFormInformation Information { get; set; }
        /// <summary>
        /// Page and row indexes captured once in the constructor; Renew and buttonOK_Click index
        /// the item list and register map with them, so later changes to the grids' selection do
        /// not affect this dialog.
        /// </summary>
        private int ItemListPageNum { get; set; }
        private int ItemListRowNum { get; set; }
        private int RegisterMapPageNum { get; set; }
        private int RegisterMapRowNum { get; set; }

        public FormEditRegisterMap(
            FormMain main, FormMain.CEditFormInformation information
        ) {
            this.InitializeComponent();
            this.Main = main;
            this.Font = this.Main.Font;
            // Every caption comes from DisplayString by ID, replacing the designer's default
            // texts.
            this.Text = this.Main.DisplayString.GetUiInfo(1401);
            this.labelRegister.Text = this.Main.DisplayString.GetUiInfo(1402);
            this.labelQty.Text = this.Main.DisplayString.GetUiInfo(1403);
            this.labelSlaveDevice.Text = this.Main.DisplayString.GetUiInfo(1404);
            this.labelItemName.Text = this.Main.DisplayString.GetUiInfo(1405);
            this.labelItemId.Text = this.Main.DisplayString.GetUiInfo(1406);
            this.labelStartCh.Text = this.Main.DisplayString.GetUiInfo(1407);
            this.checkBoxAutoUpdate.Text = this.Main.DisplayString.GetUiInfo(1409);
            this.labelAttribute.Text = this.Main.DisplayString.GetUiInfo(1408);
            this.labelComment.Text = this.Main.DisplayString.GetUiInfo(1410);
            this.labelTextColor.Text = this.Main.DisplayString.GetUiInfo(1307);
            this.labelBackColor.Text = this.Main.DisplayString.GetUiInfo(1308);
            this.buttonCancel.Text = this.Main.DisplayString.GetUiInfo(13);
            this.Information = information;
            this.ItemListPageNum = this.Information.TabItemList.SelectedIndex;
            // Assumes the first control on each tab page is its DataGridView; with no current row
            // the index falls back to 0.
            DataGridView dataGridView = (DataGridView)this.Information.TabItemList.SelectedTab.Controls[0];
            if (dataGridView.CurrentRow != null) {
                this.ItemListRowNum = dataGridView.CurrentRow.Index;
            }
            else {
                this.ItemListRowNum = 0;
            }
            this.RegisterMapPageNum = this.Information.TabRegisterMap.SelectedIndex;
            dataGridView = (DataGridView)this.Information.TabRegisterMap.SelectedTab.Controls[0];
            if (dataGridView.CurrentRow != null) {
                this.RegisterMapRowNum = dataGridView.CurrentRow.Index;
            }
            else {
                this.RegisterMapRowNum = 0;
            }
            // The designer's placeholder strings are replaced by CRegisterInfos objects, which
            // Determine relies on when it casts SelectedItem back to that type.
            this.comboBoxRegisterKind.Items.Clear();
            foreach (CZealProject.CMasterDevice.CRegisterInfos registerInfo in this.Main.ZealProject.MasterDevice.RegisterInfos) {
                this.comboBoxRegisterKind.Items.Add(registerInfo);
            }
            this.comboBoxSlaveDevice.Items.Clear();
            foreach (CSlaveDeviceProfile.CDevice device in this.Main.SlaveDeviceProfile.Device) {
                // Only devices with a count above zero are listed, each shown as kind, name and ":
                // 0".
                if (0 < device.DeviceNum) {
                    string deviceText = device.DeviceKind + " " + device.DeviceName + ": " + 0.ToString();
                    this.comboBoxSlaveDevice.Items.Add(deviceText);
                }
            }
            this.comboBoxComAttribute.Items.Clear();
            // Six entries, indexes 0 to 5, so a SelectedIndex here is the attribute value passed
            // to GetCommAttributeString.
            for (int i = 0; i <= 5; i += 1) {
                string attributeText = this.Main.DataTools.GetCommAttributeString(i);
                this.comboBoxComAttribute.Items.Add(attributeText);
            }
            // Renew must run after the lists are filled, because it sets SelectedIndex on them.
            this.Renew();
            this.labelSlaveDevice.Visible = this.comboBoxSlaveDevice.Visible = main.CurrentMode.IsEnableShowTargetDevice;
        }

        /// <summary>
        /// Loads every control either from the selected item-list entry (append) or from the
        /// selected register-map line (edit). Setting a combo box's SelectedIndex raises its change
        /// handler, so each branch selects the register kind before setting
        /// numericUpDownRegNo.Maximum and its value, which overrides the maximum that the handler
        /// just set.
        /// </summary>
        private void Renew() {
            if (this.Information.IsAppend) {
                this.Text = this.Main.DisplayString.GetUiInfo(1400);
                // The view item and the project's internal info are indexed by the same page and
                // row, so both collections must stay parallel to the item-list grid.
                CViewDataItemList.CItemListPage.CItemListItem item = this.Main.ViewDataItemList.ItemListPage[this.ItemListPageNum].Item[this.ItemListRowNum];
                CZealProject.CMasterDevice.CItemCatalogUserInfos.CInternalInfo internalInfo = this.Main.ZealProject.SlaveDevice.ItemCatalogTabPages[this.ItemListPageNum].ItemCatalogUserInfos[this.ItemListRowNum].InternalInfo;
                this.comboBoxRegisterKind.SelectedIndex = this.RegisterMapPageNum;
                this.numericUpDownRegNo.Maximum = (Decimal)this.Main.DataTools.GetRegisterNum(this.Main.MasterDeviceProfile.GetRegisterId(this.Main.ZealProject.MasterDevice.DeviceName, this.RegisterMapPageNum), this.Main.ZealProject.MasterDevice.RegisterInfos[this.comboBoxRegisterKind.SelectedIndex].EndAddress);
                // A new line defaults to the page's MappedRegisterAddressMax; it is applied only
                // after Maximum so that the new limit is already in place.
                FormMain.SetValueNumericUpDownWithLimit(this.numericUpDownRegNo, (Decimal)this.Main.ViewDataRegisterMap.Page[this.RegisterMapPageNum].MappedRegisterAddressMax);
                this.numericUpDownQty.Maximum = (Decimal)internalInfo.MaxDataCount;
                // Qty defaults to the item's full data count and StartCh to 1, so a new line
                // covers every channel.
                this.numericUpDownQty.Value = (Decimal)internalInfo.MaxDataCount;
                this.comboBoxSlaveDevice.SelectedIndex = this.Main.SlaveDeviceNumOfNewProject;
                // An empty user name falls back to the item's default name.
                if (0 < item.UserItemName.Length) {
                    this.textBoxItemName.Text = item.UserItemName;
                }
                else {
                    this.textBoxItemName.Text = item.DefaultItemName;
                }
                this.textBoxItemId.Text = item.ModbusId;
                this.numericUpDownStartCh.Maximum = (Decimal)internalInfo.MaxDataCount;
                this.numericUpDownStartCh.Value = 1;
                // Raises comboBox3_SelectedIndexChanged, which enables or disables the checkbox
                // set just below.
                this.comboBoxComAttribute.SelectedIndex = internalInfo.CommAttribute;
                // Only flag value 1 clears auto-update; every other value leaves it checked.
                switch (internalInfo.NotAutoUpdateFlag) {
                    case 1:
                        this.checkBoxAutoUpdate.Checked = false;
                        break;
                    default:
                        this.checkBoxAutoUpdate.Checked = true;
                        break;
                }
                this.textBoxComment.Text = item.Comment;
                this.buttonTextColor.BackColor = item.FgColor;
                this.buttonBackgroundColor.BackColor = item.BgColor;
            }
            else {
                this.Text = this.Main.DisplayString.GetUiInfo(1401);
                CViewDataRegisterMap.CPage.CLine line = this.Main.ViewDataRegisterMap.Page[this.RegisterMapPageNum].Line[this.RegisterMapRowNum];
                this.comboBoxRegisterKind.SelectedIndex = this.Main.MasterDeviceProfile.GetRegisterPageIndex(this.Main.ZealProject.MasterDevice.DeviceName, line.RegisterNameNum);
                this.numericUpDownRegNo.Maximum = (Decimal)this.Main.DataTools.GetRegisterNum(this.Main.MasterDeviceProfile.GetRegisterId(this.Main.ZealProject.MasterDevice.DeviceName, this.RegisterMapPageNum), this.Main.ZealProject.MasterDevice.RegisterInfos[this.comboBoxRegisterKind.SelectedIndex].EndAddress);
                FormMain.SetValueNumericUpDownWithLimit(this.numericUpDownRegNo, (Decimal)line.StartAddress);
                // If line.ModbusId is not in ItemListDic the indexer throws, a message is shown,
                // and the fields from Qty to Attribute keep their previous contents while the rest
                // of the line still loads.
                try {
                    CViewDataItemList.CItemListPage.CItemListItem listItem = this.Main.ViewDataItemList.ItemListDic[line.ModbusId];
                    this.numericUpDownQty.Maximum = (Decimal)listItem.MaxDataCount;
                    this.numericUpDownQty.Value = (Decimal)line.Length;
                    this.comboBoxSlaveDevice.Text = line.SlaveDeviceName;
                    this.textBoxItemName.Text = line.ItemName;
                    this.textBoxItemId.Text = line.ModbusId;
                    this.numericUpDownStartCh.Maximum = (Decimal)listItem.MaxDataCount;
                    this.numericUpDownStartCh.Value = (Decimal)line.StartCh;
                    this.comboBoxComAttribute.SelectedIndex = this.Main.DataTools.GetCommAttributeValue(line.strCommAttribute);
                }
                catch (Exception e) {
                    MessageBox.Show("ItemListDic検索error : " + line.ModbusId + " " + e.Message);
                }
                // The stored flag string is turned back into a number; as in append mode, only 1
                // unchecks the box.
                switch (this.Main.DataTools.GetNotAutoUpdateFlagValue(line.NotAutoUpdateFlag)) {
                    case 1:
                        this.checkBoxAutoUpdate.Checked = false;
                        break;
                    default:
                        this.checkBoxAutoUpdate.Checked = true;
                        break;
                }
                this.textBoxComment.Text = line.Comment;
                this.buttonTextColor.BackColor = line.FgColor;
                this.buttonBackgroundColor.BackColor = line.BgColor;
            }
            // The designer creates the comment box disabled; it becomes editable only once Renew
            // has filled it.
            this.textBoxComment.Enabled = true;
        }

        /// <summary>
        /// Creates a fresh line from the current control values, without touching the register map.
        /// The attribute is stored both as its display string and as its index.
        /// </summary>
        private CViewDataRegisterMap.CPage.CLine Determine() {
            CViewDataRegisterMap.CPage.CLine result = new CViewDataRegisterMap.CPage.CLine();
            result.RegisterNameNum = ((CZealProject.CMasterDevice.CRegisterInfos)this.comboBoxRegisterKind.SelectedItem).RegisterRecognizeNumber;
            result.StartAddress = (int)this.numericUpDownRegNo.Value;
            result.Length = (int)this.numericUpDownQty.Value;
            result.SlaveDeviceName = this.comboBoxSlaveDevice.Text;
            result.ItemName = this.textBoxItemName.Text;
            result.ModbusId = this.textBoxItemId.Text;
            result.StartCh = (int)this.numericUpDownStartCh.Value;
            result.strCommAttribute = this.Main.DataTools.GetCommAttributeString(this.comboBoxComAttribute.SelectedIndex);
            result.iCommAttribute = this.comboBoxComAttribute.SelectedIndex;
            // The flag string is built from 1 when auto-update is unchecked and 0 when checked,
            // combined with the attribute index.
            if (!this.checkBoxAutoUpdate.Checked) {
                result.NotAutoUpdateFlag = this.Main.DataTools.GetNotAutoUpdateFlagString(1, this.comboBoxComAttribute.SelectedIndex);
            }
            else {
                result.NotAutoUpdateFlag = this.Main.DataTools.GetNotAutoUpdateFlagString(0, this.comboBoxComAttribute.SelectedIndex);
            }
            result.Comment = this.textBoxComment.Text;
            result.FgColor = this.buttonTextColor.BackColor;
            result.BgColor = this.buttonBackgroundColor.BackColor;
            return result;
        }

        /// <summary>
        /// Validates the line from Determine and, only when every check passes, appends or replaces
        /// it, marks the project modified and closes; any failure shows a message and leaves the
        /// dialog open for correction.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            bool flag = true;
            CViewDataRegisterMap.CPage.CLine line = this.Determine();
            int maxDataCount;
            if (this.Information.IsAppend) {
                // In edit mode the limit comes from the item found by ID; an unknown ID gives a
                // limit of 1, so only StartCh 1 with Qty 1 passes.
                maxDataCount = this.Main.ViewDataItemList.ItemListPage[this.ItemListPageNum].Item[this.ItemListRowNum].MaxDataCount;
            }
            else if (this.Main.ViewDataItemList.ItemListDic.ContainsKey(line.ModbusId)) {
                maxDataCount = this.Main.ViewDataItemList.ItemListDic[line.ModbusId].MaxDataCount;
            }
            else {
                maxDataCount = 1;
            }
            // The last channel used is StartCh - 1 + Length; for a limit of 8, StartCh 3 with
            // Length 6 reaches 8 and passes, while Length 7 reaches 9 and is rejected.
            if (maxDataCount < line.StartCh - 1 + line.Length) {
                flag = false;
                MessageBox.Show(this.Main.DisplayString.GetMessage(253), this.Main.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            if (flag) {
                int currentDeviceRegisterIndex = this.Main.ZealProject.GetCurrentDeviceRegisterIndex(line.RegisterNameNum);
                // The last register is StartAddress + Length - 1; with a Max of 9999, start 9990
                // and length 10 end at 9999 and pass, while length 11 ends at 10000 and fails.
                if (this.Main.ZealProject.GetCurrentMasterDeviceProfile().DeviceRegister[currentDeviceRegisterIndex].Max < line.StartAddress + (line.Length - 1)) {
                    MessageBox.Show(this.Main.DisplayString.GetMessage(508), this.Main.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    flag = false;
                }
            }
            if (flag) {
                if (this.Information.IsAppend) {
                    string text;
                    // flag takes the result of the append or replace, so a rejected change skips
                    // the modified mark and Close below.
                    if (!(flag = this.Main.ViewDataRegisterMap.AppendRegisterMap(this.RegisterMapPageNum, line, out text))) {
                        MessageBox.Show(text, this.Main.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (!(flag = this.Main.ViewDataRegisterMap.ReplaceRegistaerMap(this.RegisterMapPageNum, this.RegisterMapRowNum, line))) {
                    MessageBox.Show(this.Main.DisplayString.GetMessage(251), this.Main.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            if (flag) {
                this.Main.m_bModified = true;
                base.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            base.Close();
        }

        /// <summary>
        /// Attribute indexes 0 to 3 enable the auto-update checkbox; indexes 4 and 5 disable it,
        /// though its checked state is kept and still goes into Determine.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e) {
            switch (this.comboBoxComAttribute.SelectedIndex) {
                case 0:
                case 1:
                case 2:
                case 3:
                    this.checkBoxAutoUpdate.Enabled = true;
                    return;
                default:
                    this.checkBoxAutoUpdate.Enabled = false;
                    return;
            }
        }

        private void buttonTextColor_Click(object sender, EventArgs e) {
            ColorDialog colorDialog = new ColorDialog();
            // Packs the current color as blue * 65536 + green * 256 + red, the order CustomColors
            // expects; pure red (255, 0, 0) becomes 255.
            colorDialog.CustomColors = new int[] {
        this.buttonTextColor.BackColor.B * 65536 + this.buttonTextColor.BackColor.G * 256 + this.buttonTextColor.BackColor.R
      };
            colorDialog.Color = this.buttonTextColor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                this.buttonTextColor.BackColor = colorDialog.Color;
            }
        }

        private void buttonBackgroundColor_Click(object sender, EventArgs e) {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.CustomColors = new int[] {
        65535,
        12639424
      };
            // The dialog opens on the current color, and the button's BackColor changes only when
            // OK is pressed; that BackColor is what Determine stores.
            colorDialog.Color = this.buttonBackgroundColor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK) {
                this.buttonBackgroundColor.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Fires whenever the register kind changes, including from Renew; it sets the register
        /// number's maximum from the master device profile and switches hexadecimal display when
        /// the kind's Radix is 16.
        /// </summary>
        private void comboBoxRegisterKind_SelectedIndexChanged(object sender, EventArgs e) {
            CMasterDeviceProfile.CDevice currentMasterDeviceProfile = this.Main.ZealProject.GetCurrentMasterDeviceProfile();
            this.numericUpDownRegNo.Maximum = (Decimal)currentMasterDeviceProfile.DeviceRegister[this.comboBoxRegisterKind.SelectedIndex].Max;
            switch (this.Main.ZealProject.MasterDevice.RegisterInfos[this.comboBoxRegisterKind.SelectedIndex].Radix) {
                case 16:
                    this.numericUpDownRegNo.Hexadecimal = true;
                    // Inserts " (Hex.)" before the colon of the caption; a caption without " :"
                    // stays as it is.
                    this.labelRegister.Text = this.Main.DisplayString.GetUiInfo(1402).Replace(" :", " (Hex.):");
                    break;
                default:
                    this.numericUpDownRegNo.Hexadecimal = false;
                    this.labelRegister.Text = this.Main.DisplayString.GetUiInfo(1402);
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls; the combo box lists and captions set here are
        /// replaced by the constructor. Cancel closes through DialogResult and CancelButton, while
        /// OK carries no DialogResult and closes only when buttonOK_Click passes its checks. Item
        /// name and ID are read-only and the device list is disabled.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditRegisterMap));
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBox1 = new GroupBox();
            this.numericUpDownStartCh = new NumericUpDown();
            this.labelStartCh = new Label();
            this.buttonBackgroundColor = new Button();
            this.buttonTextColor = new Button();
            this.checkBoxAutoUpdate = new CheckBox();
            this.textBoxComment = new TextBox();
            this.textBoxItemId = new TextBox();
            this.textBoxItemName = new TextBox();
            this.numericUpDownQty = new NumericUpDown();
            this.numericUpDownRegNo = new NumericUpDown();
            this.comboBoxComAttribute = new ComboBox();
            this.comboBoxSlaveDevice = new ComboBox();
            this.comboBoxRegisterKind = new ComboBox();
            this.labelBackColor = new Label();
            this.labelTextColor = new Label();
            this.labelComment = new Label();
            this.labelAttribute = new Label();
            this.labelItemId = new Label();
            this.labelItemName = new Label();
            this.labelSlaveDevice = new Label();
            this.labelQty = new Label();
            this.labelRegister = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.numericUpDownStartCh).BeginInit();
            ((ISupportInitialize)this.numericUpDownQty).BeginInit();
            ((ISupportInitialize)this.numericUpDownRegNo).BeginInit();
            this.SuspendLayout();
            this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonOK.Location = new Point(345, 598);
            this.buttonOK.Margin = new Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(87, 29);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(440, 598);
            this.buttonCancel.Margin = new Padding(3, 4, 3, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(87, 29);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.groupBox1.Controls.Add(this.numericUpDownStartCh);
            this.groupBox1.Controls.Add(this.labelStartCh);
            this.groupBox1.Controls.Add(this.buttonBackgroundColor);
            this.groupBox1.Controls.Add(this.buttonTextColor);
            this.groupBox1.Controls.Add(this.checkBoxAutoUpdate);
            this.groupBox1.Controls.Add(this.textBoxComment);
            this.groupBox1.Controls.Add(this.textBoxItemId);
            this.groupBox1.Controls.Add(this.textBoxItemName);
            this.groupBox1.Controls.Add(this.numericUpDownQty);
            this.groupBox1.Controls.Add(this.numericUpDownRegNo);
            this.groupBox1.Controls.Add(this.comboBoxComAttribute);
            this.groupBox1.Controls.Add(this.comboBoxSlaveDevice);
            this.groupBox1.Controls.Add(this.comboBoxRegisterKind);
            this.groupBox1.Controls.Add(this.labelBackColor);
            this.groupBox1.Controls.Add(this.labelTextColor);
            this.groupBox1.Controls.Add(this.labelComment);
            this.groupBox1.Controls.Add(this.labelAttribute);
            this.groupBox1.Controls.Add(this.labelItemId);
            this.groupBox1.Controls.Add(this.labelItemName);
            this.groupBox1.Controls.Add(this.labelSlaveDevice);
            this.groupBox1.Controls.Add(this.labelQty);
            this.groupBox1.Controls.Add(this.labelRegister);
            this.groupBox1.Location = new Point(14, 15);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(513, 559);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.numericUpDownStartCh.Location = new Point(177, 292);
            this.numericUpDownStartCh.Margin = new Padding(3, 4, 3, 4);
            this.numericUpDownStartCh.Minimum = new Decimal(new int[] {
                1,
                0,
                0,
                0
            });
            this.numericUpDownStartCh.Name = "numericUpDownStartCh";
            this.numericUpDownStartCh.Size = new Size(87, 23);
            this.numericUpDownStartCh.TabIndex = 14;
            this.numericUpDownStartCh.Value = new Decimal(new int[] {
                1,
                0,
                0,
                0
            });
            this.labelStartCh.Location = new Point(28, 290);
            this.labelStartCh.Name = "labelStartCh";
            this.labelStartCh.Size = new Size(140, 30);
            this.labelStartCh.TabIndex = 13;
            this.labelStartCh.Text = "Start Ch. :";
            this.labelStartCh.TextAlign = ContentAlignment.MiddleRight;
            this.buttonBackgroundColor.Location = new Point(177, 492);
            this.buttonBackgroundColor.Margin = new Padding(3, 4, 3, 4);
            this.buttonBackgroundColor.Name = "buttonBackgroundColor";
            this.buttonBackgroundColor.Size = new Size(87, 29);
            this.buttonBackgroundColor.TabIndex = 12;
            this.buttonBackgroundColor.UseVisualStyleBackColor = true;
            this.buttonBackgroundColor.Click += new EventHandler(this.buttonBackgroundColor_Click);
            this.buttonTextColor.Location = new Point(177, 442);
            this.buttonTextColor.Margin = new Padding(3, 4, 3, 4);
            this.buttonTextColor.Name = "buttonTextColor";
            this.buttonTextColor.Size = new Size(87, 29);
            this.buttonTextColor.TabIndex = 11;
            this.buttonTextColor.UseVisualStyleBackColor = true;
            this.buttonTextColor.Click += new EventHandler(this.buttonTextColor_Click);
            this.checkBoxAutoUpdate.AutoSize = true;
            this.checkBoxAutoUpdate.Location = new Point(327, 348);
            this.checkBoxAutoUpdate.Margin = new Padding(3, 4, 3, 4);
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.Size = new Size(99, 19);
            this.checkBoxAutoUpdate.TabIndex = 9;
            this.checkBoxAutoUpdate.Text = "Auto Update";
            this.checkBoxAutoUpdate.UseVisualStyleBackColor = true;
            this.textBoxComment.Enabled = false;
            this.textBoxComment.Location = new Point(177, 395);
            this.textBoxComment.Margin = new Padding(3, 4, 3, 4);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new Size(314, 23);
            this.textBoxComment.TabIndex = 10;
            this.textBoxItemId.Location = new Point(177, 242);
            this.textBoxItemId.Margin = new Padding(3, 4, 3, 4);
            this.textBoxItemId.Name = "textBoxItemId";
            this.textBoxItemId.ReadOnly = true;
            this.textBoxItemId.Size = new Size(140, 23);
            this.textBoxItemId.TabIndex = 7;
            this.textBoxItemName.Location = new Point(177, 192);
            this.textBoxItemName.Margin = new Padding(3, 4, 3, 4);
            this.textBoxItemName.Name = "textBoxItemName";
            this.textBoxItemName.ReadOnly = true;
            this.textBoxItemName.Size = new Size(314, 23);
            this.textBoxItemName.TabIndex = 6;
            this.numericUpDownQty.Location = new Point(177, 92);
            this.numericUpDownQty.Margin = new Padding(3, 4, 3, 4);
            this.numericUpDownQty.Minimum = new Decimal(new int[] {
                1,
                0,
                0,
                0
            });
            this.numericUpDownQty.Name = "numericUpDownQty";
            this.numericUpDownQty.Size = new Size(87, 23);
            this.numericUpDownQty.TabIndex = 4;
            this.numericUpDownQty.Value = new Decimal(new int[] {
                1,
                0,
                0,
                0
            });
            this.numericUpDownRegNo.Location = new Point(243, 42);
            this.numericUpDownRegNo.Margin = new Padding(3, 4, 3, 4);
            this.numericUpDownRegNo.Maximum = new Decimal(new int[] {
                65535,
                0,
                0,
                0
            });
            this.numericUpDownRegNo.Name = "numericUpDownRegNo";
            this.numericUpDownRegNo.Size = new Size(140, 23);
            this.numericUpDownRegNo.TabIndex = 3;
            this.comboBoxComAttribute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxComAttribute.FormattingEnabled = true;
            this.comboBoxComAttribute.Items.AddRange(new object[] {
                "Command Mode 0",
                "Command Mode 1",
                "Command Mode 2",
                "Command Mode 3",
                "Setting Mode",
                "Monitor Mode"
            });
            this.comboBoxComAttribute.Location = new Point(177, 345);
            this.comboBoxComAttribute.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxComAttribute.Name = "comboBoxComAttribute";
            this.comboBoxComAttribute.Size = new Size(140, 23);
            this.comboBoxComAttribute.TabIndex = 8;
            this.comboBoxComAttribute.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            this.comboBoxSlaveDevice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSlaveDevice.Enabled = false;
            this.comboBoxSlaveDevice.FormattingEnabled = true;
            this.comboBoxSlaveDevice.Items.AddRange(new object[] {
                "SRZ Z-COM: 0"
            });
            this.comboBoxSlaveDevice.Location = new Point(177, 142);
            this.comboBoxSlaveDevice.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxSlaveDevice.Name = "comboBoxSlaveDevice";
            this.comboBoxSlaveDevice.Size = new Size(314, 23);
            this.comboBoxSlaveDevice.TabIndex = 5;
            this.comboBoxRegisterKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRegisterKind.FormattingEnabled = true;
            this.comboBoxRegisterKind.Items.AddRange(new object[] {
                "D",
                "R",
                "W",
                "ZR"
            });
            this.comboBoxRegisterKind.Location = new Point(177, 42);
            this.comboBoxRegisterKind.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxRegisterKind.Name = "comboBoxRegisterKind";
            this.comboBoxRegisterKind.Size = new Size(55, 23);
            this.comboBoxRegisterKind.TabIndex = 2;
            this.comboBoxRegisterKind.SelectedIndexChanged += new EventHandler(this.comboBoxRegisterKind_SelectedIndexChanged);
            this.labelBackColor.Location = new Point(28, 492);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new Size(140, 30);
            this.labelBackColor.TabIndex = 8;
            this.labelBackColor.Text = "Background Color :";
            this.labelBackColor.TextAlign = ContentAlignment.MiddleRight;
            this.labelTextColor.Location = new Point(28, 442);
            this.labelTextColor.Name = "labelTextColor";
            this.labelTextColor.Size = new Size(140, 30);
            this.labelTextColor.TabIndex = 7;
            this.labelTextColor.Text = "Text Color :";
            this.labelTextColor.TextAlign = ContentAlignment.MiddleRight;
            this.labelComment.Location = new Point(28, 392);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new Size(140, 30);
            this.labelComment.TabIndex = 6;
            this.labelComment.Text = "Comment :";
            this.labelComment.TextAlign = ContentAlignment.MiddleRight;
            this.labelAttribute.Location = new Point(28, 342);
            this.labelAttribute.Name = "labelAttribute";
            this.labelAttribute.Size = new Size(140, 30);
            this.labelAttribute.TabIndex = 5;
            this.labelAttribute.Text = "Attribute :";
            this.labelAttribute.TextAlign = ContentAlignment.MiddleRight;
            this.labelItemId.Location = new Point(28, 240);
            this.labelItemId.Name = "labelItemId";
            this.labelItemId.Size = new Size(140, 30);
            this.labelItemId.TabIndex = 4;
            this.labelItemId.Text = "ID :";
            this.labelItemId.TextAlign = ContentAlignment.MiddleRight;
            this.labelItemName.Location = new Point(28, 190);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new Size(140, 30);
            this.labelItemName.TabIndex = 3;
            this.labelItemName.Text = "Item Name :";
            this.labelItemName.TextAlign = ContentAlignment.MiddleRight;
            this.labelSlaveDevice.Location = new Point(28, 140);
            this.labelSlaveDevice.Name = "labelSlaveDevice";
            this.labelSlaveDevice.Size = new Size(140, 30);
            this.labelSlaveDevice.TabIndex = 2;
            this.labelSlaveDevice.Text = "Device :";
            this.labelSlaveDevice.TextAlign = ContentAlignment.MiddleRight;
            this.labelQty.Location = new Point(28, 90);
            this.labelQty.Name = "labelQty";
            this.labelQty.Size = new Size(140, 30);
            this.labelQty.TabIndex = 1;
            this.labelQty.Text = "Qty :";
            this.labelQty.TextAlign = ContentAlignment.MiddleRight;
            this.labelRegister.Location = new Point(28, 40);
            this.labelRegister.Name = "labelRegister";
            this.labelRegister.Size = new Size(140, 30);
            this.labelRegister.TabIndex = 0;
            this.labelRegister.Text = "Register :";
            this.labelRegister.TextAlign = ContentAlignment.MiddleRight;
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(541, 641);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Meiryo UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FormEditRegisterMap";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit an Item";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.numericUpDownStartCh).EndInit();
            ((ISupportInitialize)this.numericUpDownQty).EndInit();
            ((ISupportInitialize)this.numericUpDownRegNo).EndInit();
            this.ResumeLayout(false);
        }
    }
}
