/*
 * A modal dialog that edits the main form's slave-device settings: the address bias, the start of
 * an eight-register system data block, a V1.4 compatibility flag, and the register assignments for
 * each group, shown in a read-only grid. The constructor copies the main form's values into a
 * private working object, deep-copying each group, and Renew fills every control and grid row from
 * that copy. The group editor is handed group objects from the copy, and an OK from the advanced
 * dialog triggers a full Renew. Only the OK handler writes controls and groups back to the main
 * form, deep-copying again, and then asks it to recheck the register map. After each Renew a 100
 * ms timer counts down and resizes the grid columns on its second tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using System.Runtime.Serialization.Formatters.Binary;
using System.IO;


namespace Zeal
{
    internal class FormSlaveDeviceSetting : Form
    {
        /// <summary>
        /// Countdown for the deferred column resize. Renew sets it to 2 and each timer tick lowers
        /// it by one. The tick that sees 1 calls AutoResizeColumns, and once it reaches 0 the ticks
        /// do nothing.
        /// </summary>
        int RedrawCounter;
        internal CDisplayString DisplayString { get; set; }
        /// <summary>
        /// Owner form supplying the display strings, the project profiles and the live slave-device
        /// data that OK overwrites.
        /// </summary>
        internal FormMain Main { get; set; }
        /// <summary>
        /// Working copy that all edits go into. Its group array has 128 slots, but only the first
        /// GroupSize entries of the current slave profile are filled. Those groups are deep copies,
        /// so nothing here is shared with Main until OK copies them back.
        /// </summary>
        internal CViewDataSlaveDevice tempSlaveDevice;

        private System.ComponentModel.IContainer components;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonAdvancedSetting;
        private Button buttonEdit;
        private GroupBox groupBoxDeviceAddress;
        private NumericUpDown numericUpDownDeviceAddress;
        private Label labelDeviceAddress;
        private GroupBox groupBoxAddressBias;
        private NumericUpDown numericUpDownAddressBias;
        private Label labelAddressBias;
        private CheckBox checkBoxAddressBias;
        private GroupBox groupBoxSystemRegister;
        private Label labelSystemRegisterEnd;
        private Label label32;
        private ComboBox comboBoxSystemRegister;
        private NumericUpDown numericUpDownSystemRegister;
        private Label labelSystemRegister;
        private GroupBox groupBoxCommState;
        private DataGridView dataGridView41;
        private Timer timer1_FormSlaveDeviceSetting;
        private Panel panel1;
        private CheckBox checkBoxV14;

        public FormSlaveDeviceSetting ( FormMain main )
        {
            // The designer sets up the controls first. The lines after it then overwrite the
            // designer's font and captions with Main's font and display strings looked up by id.
            InitializeComponent ();

            this.Main = main;
            this.Font = Main.Font;

            this.Text = Main.DisplayString.GetUiInfo ( 1700 );
            this.groupBoxDeviceAddress.Text = Main.DisplayString.GetUiInfo ( 1701 );
            this.labelDeviceAddress.Text = Main.DisplayString.GetUiInfo ( 1702 );

            this.groupBoxAddressBias.Text = Main.DisplayString.GetUiInfo ( 1715 );
            this.checkBoxAddressBias.Text = Main.DisplayString.GetUiInfo ( 1716 );
            this.labelAddressBias.Text = Main.DisplayString.GetUiInfo ( 1717 );

            this.groupBoxSystemRegister.Text = Main.DisplayString.GetUiInfo ( 1703 );
            this.labelSystemRegister.Text = Main.DisplayString.GetUiInfo ( 1704 );

            this.groupBoxCommState.Text = Main.DisplayString.GetUiInfo ( 1705 );
            this.buttonAdvancedSetting.Text = Main.DisplayString.GetUiInfo ( 1714 );

            this.buttonEdit.Text = Main.DisplayString.GetUiInfo ( 18 );
            this.buttonOK.Text = Main.DisplayString.GetUiInfo ( 12 );
            this.buttonCancel.Text = Main.DisplayString.GetUiInfo ( 13 );

            this.checkBoxV14.Text = Main.DisplayString.GetUiInfo ( 1718 );

            RedrawCounter = 0;
            // The device address is shown but can't be edited. OK copies
            // tempSlaveDevice.DeviceAddress back unchanged, so this value always stays the one
            // read from Main.
            this.labelDeviceAddress.Enabled = false;
            this.numericUpDownDeviceAddress.Enabled = false;


            // Only the scalar settings are copied one by one here. The group array is rebuilt
            // below, rather than shared with Main's array.
            tempSlaveDevice = new CViewDataSlaveDevice ( Main );
            tempSlaveDevice.DeviceAddress = Main.ViewDataSlaveDevice.DeviceAddress;
            tempSlaveDevice.IsEnableAddressBias = Main.ViewDataSlaveDevice.IsEnableAddressBias;
            tempSlaveDevice.AddressBias = Main.ViewDataSlaveDevice.AddressBias;
            tempSlaveDevice.SystemDataRegisterNameNum = Main.ViewDataSlaveDevice.SystemDataRegisterNameNum;
            tempSlaveDevice.SystemDataRegisterNum = Main.ViewDataSlaveDevice.SystemDataRegisterNum;

            // Slots at or above the profile's GroupSize stay null. Every loop in this form stops
            // at GroupSize, so those slots are never read.
            tempSlaveDevice.GroupSettings = new CViewDataSlaveDevice.CGroupSettings[128];

            CSlaveDeviceProfile.CDevice currentSlaveDeviceProfile = Main.ZealProject.GetCurrentSlaveDeviceProfile ();

            for ( int groupIndex = 0; groupIndex < currentSlaveDeviceProfile.GroupSize; groupIndex++ )
            {
                //ディープコピーしないと、
                //このフォームのOK以外のボタンを押したときにもFormMainのデータが書き換わってしまう

                tempSlaveDevice.GroupSettings[groupIndex] = General.DeepCopyClone<CViewDataSlaveDevice.CGroupSettings> ( Main.ViewDataSlaveDevice.GroupSettings[groupIndex] );
            }

            // The V1.4 flag lives only in the checkbox until OK, not in tempSlaveDevice, so a
            // later Renew does not reset it.
            this.checkBoxV14.Checked = this.Main.m_bCheckCompatibleV14ML;

            // Fills every control from the working copy just built.
            Renew ();
        }

        /// <summary>
        /// Rebuilds the whole visible state from tempSlaveDevice. Values typed into the bias or
        /// system-register controls but not yet stored in tempSlaveDevice are replaced, because
        /// only OK writes them there. It is called from the constructor and again after the
        /// advanced dialog returns OK.
        /// </summary>
        private void Renew ()
        {
            // Stops any countdown still running from an earlier Renew before the grid is rebuilt.
            // The timer is restarted at the end.
            timer1_FormSlaveDeviceSetting.Stop ();


            //COM-ML二重化のときは、非活性
            if ( Main.SlaveDeviceNumOfNewProject == 2 )
            {
                checkBoxV14.Enabled = false;
            }
            else
            {
                checkBoxV14.Enabled = true;
            }

            FormMain.SetValueNumericUpDownWithLimit ( numericUpDownDeviceAddress, tempSlaveDevice.DeviceAddress );


            // Setting Checked raises CheckedChanged, which already sets the enabled state of the
            // bias input. The branch below sets both explicitly anyway.
            this.checkBoxAddressBias.Checked = tempSlaveDevice.IsEnableAddressBias;


            if ( tempSlaveDevice.IsEnableAddressBias == false )
            {
                this.checkBoxAddressBias.Checked = false;
                this.numericUpDownAddressBias.Enabled = false;
            }
            else
            {
                this.checkBoxAddressBias.Checked = true;
                this.numericUpDownAddressBias.Enabled = true;
            }

            FormMain.SetValueNumericUpDownWithLimit ( numericUpDownAddressBias, tempSlaveDevice.AddressBias );


            CMasterDeviceProfile.CDevice masterDeviceProfile = Main.ZealProject.GetCurrentMasterDeviceProfile ();

            // Clearing the items resets the selection. The loop then selects the register whose Id
            // matches the stored SystemDataRegisterNameNum, so the combo item index equals the
            // profile's DeviceRegister index.
            comboBoxSystemRegister.Items.Clear ();

            for ( int registerIndex = 0; registerIndex < masterDeviceProfile.DeviceRegister.Count; registerIndex++ )
            {
                comboBoxSystemRegister.Items.Add ( masterDeviceProfile.DeviceRegister[registerIndex] );

                if ( masterDeviceProfile.DeviceRegister[registerIndex].Id == tempSlaveDevice.SystemDataRegisterNameNum )
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, so RenewEndAddress runs
                    // here against the still-old spin value. The call after the loop repeats it
                    // with the stored start value.
                    comboBoxSystemRegister.SelectedIndex = registerIndex;
                }
            }

            // The start number is loaded only after the combo selection, so the spin box limit
            // that RenewEndAddress derives from the selected register is in place first.
            FormMain.SetValueNumericUpDownWithLimit ( numericUpDownSystemRegister, tempSlaveDevice.SystemDataRegisterNum );
            RenewEndAddress ();


            // Clears every existing row before the grid is rebuilt. The grid forbids user-added
            // rows, so the IsNewRow check only matters if that designer setting changes.
            dataGridView41.SelectAll ();
            foreach ( DataGridViewRow row in dataGridView41.SelectedRows )
            {
                if ( !row.IsNewRow )
                {
                    dataGridView41.Rows.Remove ( row );
                }
            }
            // The columns are recreated on every Renew. Column 0 holds the group number and
            // columns 1 to 4 match the CColumnIndex values that RenewDataGridRow fills.
            while ( dataGridView41.ColumnCount > 0 ) { dataGridView41.Columns.RemoveAt ( 0 ); }
            dataGridView41.Columns.Add ( "", Main.DisplayString.GetUiInfo ( 1706 ) );
            dataGridView41.Columns.Add ( "", Main.DisplayString.GetUiInfo ( 1707 ) );
            dataGridView41.Columns.Add ( "", Main.DisplayString.GetUiInfo ( 1709 ) );
            dataGridView41.Columns.Add ( "", Main.DisplayString.GetUiInfo ( 1710 ) );
            dataGridView41.Columns.Add ( "", Main.DisplayString.GetUiInfo ( 1711 ) );

            CSlaveDeviceProfile.CDevice currentSlaveDeviceProfile = Main.ZealProject.GetCurrentSlaveDeviceProfile ();

            for ( int groupIndex = 0; groupIndex < currentSlaveDeviceProfile.GroupSize; groupIndex++ )
            {
                // Adds the row with a 1-based group number and empty cells. Row index and group
                // index stay equal, and the edit handler relies on that.
                dataGridView41.Rows.Add ( groupIndex + 1, "", "", "", "" );
                RenewDataGridRow ( groupIndex );
            }

            // The resize runs on the second tick, about 200 ms from now. The timer keeps ticking,
            // without effect, until the form closes or Renew stops it.
            RedrawCounter = 2;
            timer1_FormSlaveDeviceSetting.Interval = 100;
            timer1_FormSlaveDeviceSetting.Start ();
        }


        /// <summary>
        /// Updates the system-register spin box and the end label for the selected register. The
        /// block covers eight registers, from the start value to start plus 7. It is called from
        /// Renew and from both change handlers, and it needs a valid combo selection because it
        /// indexes DeviceRegister with SelectedIndex.
        /// </summary>
        private void RenewEndAddress()
        {
            string sEndRegisterName;
            
            CMasterDeviceProfile.CDevice masterDevice = Main.ZealProject.GetCurrentMasterDeviceProfile();
            // Caps the start so the block ends at the register's Max. For example, if Max is 1000
            // the largest start is 993 and the block ends at 1000. If the current value is above
            // the new Maximum, NumericUpDown pulls it down and raises ValueChanged, which reenters
            // this method.
            numericUpDownSystemRegister.Maximum = masterDevice.DeviceRegister[comboBoxSystemRegister.SelectedIndex].Max - 7;

            // The end label is built from the spin value plus 7 (start 100 shows the end for 107),
            // formatted by DataTools for the selected register's Id.
            Main.DataTools.GetFormattedRegisterNameAndNum ( masterDevice.DeviceRegister[comboBoxSystemRegister.SelectedIndex].Id, (int)numericUpDownSystemRegister.Value + 7, out sEndRegisterName );
            switch ( masterDevice.DeviceRegister[comboBoxSystemRegister.SelectedIndex].Radix )
            {
            case 10:
                numericUpDownSystemRegister.Hexadecimal = false;
                labelSystemRegister.Text = Main.DisplayString.GetUiInfo ( 1704 );
                break;
            // For base-16 registers the spin box shows hex, and the label text has its " :"
            // replaced by " (Hex.):" so the user knows what to type.
            case 16:
                numericUpDownSystemRegister.Hexadecimal = true;
                labelSystemRegister.Text = Main.DisplayString.GetUiInfo ( 1704 ).Replace ( " :" , " (Hex.):" );
                break;
            // Any radix other than 10 or 16 is shown as decimal with the plain label.
            default:
                numericUpDownSystemRegister.Hexadecimal = false;
                labelSystemRegister.Text = Main.DisplayString.GetUiInfo ( 1704 );
                break;
            }
            // The end label is written last, using the name computed before the radix switch.
            labelSystemRegisterEnd.Text = sEndRegisterName;
        }

        /// <summary>
        /// Fills columns 1 to 4 of one grid row from the group at the same index in
        /// tempSlaveDevice. Column 1 shows the mapped register range. Columns 2, 3 and 4 show the
        /// stat, setb and monb assignments. Only mode values 0 and 1 produce a register name. Every
        /// other mode value, including -1, 2 and 65535, shows display string 1712.
        /// </summary>
        private void RenewDataGridRow ( int rowIndex )
        {
            string sName;

            // A register name number of -1 or 65535 is treated as unassigned and shown with a
            // fixed display string instead of a range.
            if ( tempSlaveDevice.GroupSettings[rowIndex].RegisterNameNum == -1 ||
                 tempSlaveDevice.GroupSettings[rowIndex].RegisterNameNum == 65535 )
            {
                sName = Main.DisplayString.GetUiInfo ( 1708 );
            }
            else
            {
                // An assigned group is shown as "start - end", with both ends formatted by
                // DataTools under the same register name number.
                Main.DataTools.GetFormattedRegisterNameAndNum ( tempSlaveDevice.GroupSettings[rowIndex].RegisterNameNum, tempSlaveDevice.GroupSettings[rowIndex].StartRegisterNum, out sName );
                sName += " - ";
                Main.DataTools.GetFormattedRegisterNameAndNum ( tempSlaveDevice.GroupSettings[rowIndex].RegisterNameNum, tempSlaveDevice.GroupSettings[rowIndex].EndRegisterNum, out string temp );
                sName += temp;
            }
            dataGridView41.Rows[rowIndex].Cells[1].Value = sName;

            switch ( tempSlaveDevice.GroupSettings[rowIndex].GroupData.stat_modsel )
            {
            case -1:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            case 0:
            case 1:
                // Modes 0 and 1 are formatted alike here. Unlike the two bit columns below, this
                // cell shows the register only, with no bit suffix.
                Main.DataTools.GetFormattedRegisterNameAndNum ( tempSlaveDevice.GroupSettings[rowIndex].GroupData.stat_reghead, tempSlaveDevice.GroupSettings[rowIndex].GroupData.stat_regadd, out sName );
                break;
            case 2:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            case 65535:
            default:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            }
            dataGridView41.Rows[rowIndex].Cells[2].Value = sName;

            switch ( tempSlaveDevice.GroupSettings[rowIndex].GroupData.setb_modsel )
            {
            case -1:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            case 0:
            case 1:
                Main.DataTools.GetFormattedRegisterNameAndNum ( tempSlaveDevice.GroupSettings[rowIndex].GroupData.setb_reghead, tempSlaveDevice.GroupSettings[rowIndex].GroupData.setb_regadd, out sName );
                // Appends the bit number after a dot, so a formatted register followed by bit 3
                // reads as that register name plus ".3".
                sName = sName + "." + tempSlaveDevice.GroupSettings[rowIndex].GroupData.setb_regbit.ToString ();
                // For a CommAttribute below zero or equal to 4 or 5, display string 1713 is
                // appended after the bit.
                if ( tempSlaveDevice.GroupSettings[rowIndex].CommAttribute < 0 || tempSlaveDevice.GroupSettings[rowIndex].CommAttribute == 4 || tempSlaveDevice.GroupSettings[rowIndex].CommAttribute == 5 )
                {
                    sName += Main.DisplayString.GetUiInfo ( 1713 );
                }
                break;
            case 2:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            case 65535:
            default:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            }
            dataGridView41.Rows[rowIndex].Cells[3].Value = sName;

            switch ( tempSlaveDevice.GroupSettings[rowIndex].GroupData.monb_modsel )
            {
            case -1:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            case 0:
            case 1:
                Main.DataTools.GetFormattedRegisterNameAndNum ( tempSlaveDevice.GroupSettings[rowIndex].GroupData.monb_reghead, tempSlaveDevice.GroupSettings[rowIndex].GroupData.monb_regadd, out sName );
                // Same layout as the setb column: register, a dot, the bit number, and the 1713
                // suffix under the same CommAttribute rule.
                sName = sName + "." + tempSlaveDevice.GroupSettings[rowIndex].GroupData.monb_regbit.ToString ();
                if ( tempSlaveDevice.GroupSettings[rowIndex].CommAttribute < 0 || tempSlaveDevice.GroupSettings[rowIndex].CommAttribute == 4 || tempSlaveDevice.GroupSettings[rowIndex].CommAttribute == 5 )
                {
                    sName += Main.DisplayString.GetUiInfo ( 1713 );
                }
                break;
            case 2:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            case 65535:
            default:
                sName = Main.DisplayString.GetUiInfo ( 1712 );
                break;
            }
            dataGridView41.Rows[rowIndex].Cells[4].Value = sName;

        }

        /// <summary>
        /// Opens the group editor for the current row. It passes the group object from
        /// tempSlaveDevice itself, so anything the dialog changes goes into the working copy, not
        /// into Main. Also reached from a cell double-click with null arguments, which this handler
        /// never reads.
        /// </summary>
        private void buttonEdit_Click ( object sender, EventArgs e )
        {
            int groupIndex = dataGridView41.CurrentRow.Index;
            FormEditSlaveDevice dialog = new FormEditSlaveDevice ( this.Main, groupIndex, dataGridView41.CurrentRow, tempSlaveDevice.GroupSettings[groupIndex] );
            // The dialog result is not checked. The row is redrawn in every case, so it shows
            // whatever state the group object is left in.
            dialog.ShowDialog ();
            dialog.Dispose ();
            // Uses CurrentRow again after the dialog closes. Row index equals group index because
            // Renew adds rows in group order.
            RenewDataGridRow ( dataGridView41.CurrentRow.Index );
        }

        private void buttonAdvanced_Click ( object sender, EventArgs e )
        {
            int groupIndex = dataGridView41.CurrentRow.Index;
            // The advanced dialog is handed this form, not a copy of any data.
            FormSlaveAdvanced dialog = new FormSlaveAdvanced ( this );

            if ( dialog.ShowDialog () == DialogResult.OK )
            {
                // Rebuilds all controls and rows from tempSlaveDevice only when the dialog returns
                // OK, which also restarts the column-resize countdown.
                Renew ();
            }
            // The dialog is disposed after its result has been read, whatever the result was.
            dialog.Dispose ();
        }

        /// <summary>
        /// Commits the form's state to Main, in order: the controls go into tempSlaveDevice, the
        /// scalars are copied to Main, each group is adjusted and then deep-copied to Main, and
        /// finally the V1.4 flag, the register-map check and the modified flag. The button's
        /// DialogResult of OK becomes the result of ShowDialog.
        /// </summary>
        private void buttonOK_Click ( object sender, EventArgs e )
        {
            if ( checkBoxAddressBias.Checked == true )
            {
                tempSlaveDevice.IsEnableAddressBias = true;
                tempSlaveDevice.AddressBias = (int)numericUpDownAddressBias.Value;
            }
            else
            {
                tempSlaveDevice.IsEnableAddressBias = false;
                // With the bias off, the stored bias is forced to 0 whatever the spin box holds.
                tempSlaveDevice.AddressBias = 0;
            }

            // The register Id is looked up again from the master profile by device name and combo
            // index. This matches Renew, which filled the combo in DeviceRegister order.
            tempSlaveDevice.SystemDataRegisterNameNum = this.Main.MasterDeviceProfile.GetRegisterId ( this.Main.ZealProject.MasterDevice.DeviceName, comboBoxSystemRegister.SelectedIndex );
            tempSlaveDevice.SystemDataRegisterNum = (int)numericUpDownSystemRegister.Value;


            // DeviceAddress goes back unchanged, since its control is disabled and never read.
            Main.ViewDataSlaveDevice.DeviceAddress = tempSlaveDevice.DeviceAddress;
            Main.ViewDataSlaveDevice.IsEnableAddressBias = tempSlaveDevice.IsEnableAddressBias;
            Main.ViewDataSlaveDevice.AddressBias = tempSlaveDevice.AddressBias;
            Main.ViewDataSlaveDevice.SystemDataRegisterNameNum = tempSlaveDevice.SystemDataRegisterNameNum;
            Main.ViewDataSlaveDevice.SystemDataRegisterNum = tempSlaveDevice.SystemDataRegisterNum;

            CSlaveDeviceProfile.CDevice currentSlaveDeviceProfile = Main.ZealProject.GetCurrentSlaveDeviceProfile ();

            for ( int groupIndex = 0; groupIndex < currentSlaveDeviceProfile.GroupSize; groupIndex++ )
            {
                // When the bias is off, every group's working copy goes through
                // ProcEnableAddressBias before it is copied, so Main receives the adjusted mode
                // values.
                if ( tempSlaveDevice.IsEnableAddressBias == false )
                {
                    ProcEnableAddressBias ( tempSlaveDevice.GroupSettings[groupIndex] );
                }

                // Each group is deep-copied again, so Main's groups and this form's working groups
                // never share objects after OK.
                Main.ViewDataSlaveDevice.GroupSettings[groupIndex] = General.DeepCopyClone<CViewDataSlaveDevice.CGroupSettings> ( tempSlaveDevice.GroupSettings[groupIndex] );
            }

            Main.m_bCheckCompatibleV14ML = this.checkBoxV14.Checked;

            // The register map is rechecked only after all groups have been replaced, so the check
            // sees the new assignments.
            Main.CheckRegisterMap ();
            Main.m_bModified = true;
            Close ();

        }

        /// <summary>
        /// Changes the given group object in place. Each of the stat, setb and monb mode values
        /// that equals 1 becomes 0, and every other value is left as it is. OK calls it on
        /// tempSlaveDevice's groups only when the bias is off.
        /// </summary>
        private void ProcEnableAddressBias ( CViewDataSlaveDevice.CGroupSettings groupDevice )
        {
            if ( groupDevice.GroupData.stat_modsel == 1 )
            {
                groupDevice.GroupData.stat_modsel = 0;
            }
            if ( groupDevice.GroupData.setb_modsel == 1 )
            {
                groupDevice.GroupData.setb_modsel = 0;
            }
            if ( groupDevice.GroupData.monb_modsel == 1 )
            {
                groupDevice.GroupData.monb_modsel = 0;
            }

        }


        /// <summary>
        /// Closes without writing anything back. The button's DialogResult makes ShowDialog return
        /// Cancel, and tempSlaveDevice with its deep-copied groups is simply dropped.
        /// </summary>
        private void buttonCancel_Click ( object sender, EventArgs e )
        {
            Close ();
        }

        private void dataGridView41_CellDoubleClick ( object sender, DataGridViewCellEventArgs e )
        {
            // Routes a double-click to the same path as the Edit button, which works on the
            // current row, not on the clicked cell's coordinates.
            buttonEdit_Click ( null, null );
        }

        private void FormSlaveDeviceSetting_SizeChanged ( object sender, EventArgs e )
        {
            // Minimizing this dialog minimizes the main form as well.
            if ( WindowState == FormWindowState.Minimized )
            {
                Main.WindowState = FormWindowState.Minimized;
            }
        }

        private void timer1_FormSlaveDeviceSetting_Tick ( object sender, EventArgs e )
        {
            // Resizes on the tick that sees 1, which is the second tick after Renew set the
            // counter to 2.
            if ( RedrawCounter == 1 )
            {
                dataGridView41.AutoResizeColumns ();
            }
            if ( RedrawCounter > 0 )
            {
                RedrawCounter--;
            }
        }

        private void FormSlaveDeviceSetting_FormClosing ( object sender, FormClosingEventArgs e )
        {
            // Stops the timer so no further ticks run while the form is closing.
            timer1_FormSlaveDeviceSetting.Stop ();
        }

        private void checkBoxAddressBias_CheckedChanged ( object sender, EventArgs e )
        {
            // Only the input's enabled state follows the checkbox. The value reaches
            // tempSlaveDevice only when OK is pressed.
            numericUpDownAddressBias.Enabled = checkBoxAddressBias.Checked;
        }

        private void comboBoxSystemRegister_SelectedIndexChanged ( object sender, EventArgs e )
        {
            // Choosing another register changes both the spin box limit and the end label, and may
            // change the radix display.
            RenewEndAddress ();
        }

        private void numericUpDownSystemRegister_ValueChanged ( object sender, EventArgs e )
        {
            // Keeps the end label at the current start plus 7 while the user types or spins.
            RenewEndAddress ();
        }

        protected override void Dispose ( bool disposing )
        {
            // components owns the timer, so disposing it also disposes the timer.
            if ( disposing && ( components != null ) )
            {
                components.Dispose ();
            }
            base.Dispose ( disposing );
        }

        private void InitializeComponent ()
        {
            // Designer-built layout. The text values here are defaults that the constructor
            // replaces with display strings.
            this.components = new System.ComponentModel.Container ();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager ( typeof ( FormSlaveDeviceSetting ) );
            this.buttonOK = new Button ();
            this.buttonCancel = new Button ();
            this.buttonAdvancedSetting = new Button ();
            this.buttonEdit = new Button ();
            this.groupBoxDeviceAddress = new GroupBox ();
            this.numericUpDownDeviceAddress = new NumericUpDown ();
            this.labelDeviceAddress = new Label ();
            this.groupBoxAddressBias = new GroupBox ();
            this.checkBoxV14 = new CheckBox ();
            this.numericUpDownAddressBias = new NumericUpDown ();
            this.labelAddressBias = new Label ();
            this.checkBoxAddressBias = new CheckBox ();
            this.groupBoxSystemRegister = new GroupBox ();
            this.labelSystemRegisterEnd = new Label ();
            this.label32 = new Label ();
            this.comboBoxSystemRegister = new ComboBox ();
            this.numericUpDownSystemRegister = new NumericUpDown ();
            this.labelSystemRegister = new Label ();
            this.groupBoxCommState = new GroupBox ();
            this.dataGridView41 = new DataGridView ();
            this.timer1_FormSlaveDeviceSetting = new Timer ( this.components );
            this.panel1 = new Panel ();
            this.groupBoxDeviceAddress.SuspendLayout ();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownDeviceAddress ) ).BeginInit ();
            this.groupBoxAddressBias.SuspendLayout ();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownAddressBias ) ).BeginInit ();
            this.groupBoxSystemRegister.SuspendLayout ();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownSystemRegister ) ).BeginInit ();
            this.groupBoxCommState.SuspendLayout ();
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridView41 ) ).BeginInit ();
            this.panel1.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // This DialogResult sets the value ShowDialog returns. The Click handler still runs
            // first and closes the form itself.
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point ( 355, 638 );
            this.buttonOK.Margin = new Padding ( 3, 4, 3, 4 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size ( 112, 40 );
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler ( this.buttonOK_Click );
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point ( 476, 638 );
            this.buttonCancel.Margin = new Padding ( 3, 4, 3, 4 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size ( 112, 40 );
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler ( this.buttonCancel_Click );
            // 
            // buttonAdvancedSetting
            // 
            this.buttonAdvancedSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonAdvancedSetting.Location = new Point ( 9, 248 );
            this.buttonAdvancedSetting.Margin = new Padding ( 3, 4, 3, 4 );
            this.buttonAdvancedSetting.Name = "buttonAdvancedSetting";
            this.buttonAdvancedSetting.Size = new Size ( 159, 40 );
            this.buttonAdvancedSetting.TabIndex = 2;
            this.buttonAdvancedSetting.Text = "Advanced setting";
            this.buttonAdvancedSetting.UseVisualStyleBackColor = true;
            this.buttonAdvancedSetting.Click += new EventHandler ( this.buttonAdvanced_Click );
            // 
            // buttonEdit
            // 
            this.buttonEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonEdit.Location = new Point ( 448, 248 );
            this.buttonEdit.Margin = new Padding ( 3, 4, 3, 4 );
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size ( 112, 40 );
            this.buttonEdit.TabIndex = 3;
            this.buttonEdit.Text = "Edit";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler ( this.buttonEdit_Click );
            // 
            // groupBoxDeviceAddress
            // 
            this.groupBoxDeviceAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxDeviceAddress.Controls.Add ( this.numericUpDownDeviceAddress );
            this.groupBoxDeviceAddress.Controls.Add ( this.labelDeviceAddress );
            this.groupBoxDeviceAddress.Location = new Point ( 19, 10 );
            this.groupBoxDeviceAddress.Margin = new Padding ( 3, 4, 3, 4 );
            this.groupBoxDeviceAddress.Name = "groupBoxDeviceAddress";
            this.groupBoxDeviceAddress.Padding = new Padding ( 3, 4, 3, 4 );
            this.groupBoxDeviceAddress.Size = new Size ( 574, 70 );
            this.groupBoxDeviceAddress.TabIndex = 4;
            this.groupBoxDeviceAddress.TabStop = false;
            this.groupBoxDeviceAddress.Text = "Device Address Setting";
            // 
            // numericUpDownDeviceAddress
            // 
            this.numericUpDownDeviceAddress.Location = new Point ( 241, 22 );
            this.numericUpDownDeviceAddress.Margin = new Padding ( 3, 4, 3, 4 );
            // The decimal(int[]) constructor takes low, middle and high bits plus a flag word, so
            // this Maximum is 15 and the device address range is 0 to 15.
            this.numericUpDownDeviceAddress.Maximum = new decimal ( new int[] { 15, 0, 0, 0 } );
            this.numericUpDownDeviceAddress.Name = "numericUpDownDeviceAddress";
            this.numericUpDownDeviceAddress.Size = new Size ( 140, 23 );
            this.numericUpDownDeviceAddress.TabIndex = 1;
            // 
            // labelDeviceAddress
            // 
            this.labelDeviceAddress.Location = new Point ( 6, 21 );
            this.labelDeviceAddress.Name = "labelDeviceAddress";
            this.labelDeviceAddress.Size = new Size ( 229, 20 );
            this.labelDeviceAddress.TabIndex = 0;
            this.labelDeviceAddress.Text = "Device Address :";
            this.labelDeviceAddress.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBoxAddressBias
            // 
            this.groupBoxAddressBias.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxAddressBias.Controls.Add ( this.checkBoxV14 );
            this.groupBoxAddressBias.Controls.Add ( this.numericUpDownAddressBias );
            this.groupBoxAddressBias.Controls.Add ( this.labelAddressBias );
            this.groupBoxAddressBias.Controls.Add ( this.checkBoxAddressBias );
            this.groupBoxAddressBias.Location = new Point ( 19, 90 );
            this.groupBoxAddressBias.Margin = new Padding ( 3, 4, 3, 4 );
            this.groupBoxAddressBias.Name = "groupBoxAddressBias";
            this.groupBoxAddressBias.Padding = new Padding ( 3, 4, 3, 4 );
            this.groupBoxAddressBias.Size = new Size ( 574, 130 );
            this.groupBoxAddressBias.TabIndex = 5;
            this.groupBoxAddressBias.TabStop = false;
            this.groupBoxAddressBias.Text = "Address Bias Function";
            // 
            // checkBoxV14
            // 
            this.checkBoxV14.AutoSize = true;
            this.checkBoxV14.Location = new Point ( 159, 100 );
            this.checkBoxV14.Margin = new Padding ( 3, 4, 3, 4 );
            this.checkBoxV14.Name = "checkBoxV14";
            this.checkBoxV14.Size = new Size ( 237, 19 );
            this.checkBoxV14.TabIndex = 4;
            this.checkBoxV14.Text = "V1.4 compatible setting for COM-ML";
            this.checkBoxV14.UseVisualStyleBackColor = true;
            // 
            // numericUpDownAddressBias
            // 
            this.numericUpDownAddressBias.Location = new Point ( 241, 61 );
            this.numericUpDownAddressBias.Margin = new Padding ( 3, 4, 3, 4 );
            // The bias can be entered from 0 to 65535.
            this.numericUpDownAddressBias.Maximum = new decimal ( new int[] { 65535, 0, 0, 0 } );
            this.numericUpDownAddressBias.Name = "numericUpDownAddressBias";
            this.numericUpDownAddressBias.Size = new Size ( 140, 23 );
            this.numericUpDownAddressBias.TabIndex = 3;
            // 
            // labelAddressBias
            // 
            this.labelAddressBias.Location = new Point ( 6, 63 );
            this.labelAddressBias.Name = "labelAddressBias";
            this.labelAddressBias.Size = new Size ( 229, 21 );
            this.labelAddressBias.TabIndex = 2;
            this.labelAddressBias.Text = "The Value of Address Bias :";
            this.labelAddressBias.TextAlign = ContentAlignment.MiddleRight;
            // 
            // checkBoxAddressBias
            // 
            this.checkBoxAddressBias.AutoSize = true;
            this.checkBoxAddressBias.Location = new Point ( 33, 34 );
            this.checkBoxAddressBias.Margin = new Padding ( 3, 4, 3, 4 );
            this.checkBoxAddressBias.Name = "checkBoxAddressBias";
            this.checkBoxAddressBias.Size = new Size ( 309, 19 );
            this.checkBoxAddressBias.TabIndex = 0;
            this.checkBoxAddressBias.Text = "Enable the Bias from the Address Setting Switch";
            this.checkBoxAddressBias.UseVisualStyleBackColor = true;
            this.checkBoxAddressBias.CheckedChanged += new EventHandler ( this.checkBoxAddressBias_CheckedChanged );
            // 
            // groupBoxSystemRegister
            // 
            this.groupBoxSystemRegister.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSystemRegister.Controls.Add ( this.labelSystemRegisterEnd );
            this.groupBoxSystemRegister.Controls.Add ( this.label32 );
            this.groupBoxSystemRegister.Controls.Add ( this.comboBoxSystemRegister );
            this.groupBoxSystemRegister.Controls.Add ( this.numericUpDownSystemRegister );
            this.groupBoxSystemRegister.Controls.Add ( this.labelSystemRegister );
            this.groupBoxSystemRegister.Location = new Point ( 19, 230 );
            this.groupBoxSystemRegister.Margin = new Padding ( 3, 4, 3, 4 );
            this.groupBoxSystemRegister.Name = "groupBoxSystemRegister";
            this.groupBoxSystemRegister.Padding = new Padding ( 3, 4, 3, 4 );
            this.groupBoxSystemRegister.Size = new Size ( 574, 80 );
            this.groupBoxSystemRegister.TabIndex = 5;
            this.groupBoxSystemRegister.TabStop = false;
            this.groupBoxSystemRegister.Text = "System Data Register Allocation";
            // 
            // labelSystemRegisterEnd
            // 
            this.labelSystemRegisterEnd.AutoSize = true;
            this.labelSystemRegisterEnd.Location = new Point ( 471, 35 );
            this.labelSystemRegisterEnd.Name = "labelSystemRegisterEnd";
            this.labelSystemRegisterEnd.Size = new Size ( 78, 15 );
            this.labelSystemRegisterEnd.TabIndex = 7;
            this.labelSystemRegisterEnd.Text = "End Address";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point ( 451, 35 );
            this.label32.Name = "label32";
            this.label32.Size = new Size ( 12, 15 );
            this.label32.TabIndex = 6;
            this.label32.Text = "-";
            // 
            // comboBoxSystemRegister
            // 
            this.comboBoxSystemRegister.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSystemRegister.FormattingEnabled = true;
            this.comboBoxSystemRegister.Location = new Point ( 241, 31 );
            this.comboBoxSystemRegister.Margin = new Padding ( 3, 4, 3, 4 );
            this.comboBoxSystemRegister.Name = "comboBoxSystemRegister";
            this.comboBoxSystemRegister.Size = new Size ( 55, 23 );
            this.comboBoxSystemRegister.TabIndex = 5;
            this.comboBoxSystemRegister.SelectedIndexChanged += new EventHandler ( this.comboBoxSystemRegister_SelectedIndexChanged );
            // 
            // numericUpDownSystemRegister
            // 
            this.numericUpDownSystemRegister.Location = new Point ( 304, 32 );
            this.numericUpDownSystemRegister.Margin = new Padding ( 3, 4, 3, 4 );
            // This first limit is replaced by RenewEndAddress, which sets Maximum to the selected
            // register's Max minus 7.
            this.numericUpDownSystemRegister.Maximum = new decimal ( new int[] { 1042431, 0, 0, 0 } );
            this.numericUpDownSystemRegister.Name = "numericUpDownSystemRegister";
            this.numericUpDownSystemRegister.Size = new Size ( 140, 23 );
            this.numericUpDownSystemRegister.TabIndex = 4;
            this.numericUpDownSystemRegister.ValueChanged += new EventHandler ( this.numericUpDownSystemRegister_ValueChanged );
            // 
            // labelSystemRegister
            // 
            this.labelSystemRegister.Location = new Point ( 6, 34 );
            this.labelSystemRegister.Name = "labelSystemRegister";
            this.labelSystemRegister.Size = new Size ( 229, 16 );
            this.labelSystemRegister.TabIndex = 3;
            this.labelSystemRegister.Text = "System Data Register :";
            this.labelSystemRegister.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBoxCommState
            // 
            this.groupBoxCommState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxCommState.Controls.Add ( this.dataGridView41 );
            this.groupBoxCommState.Controls.Add ( this.buttonEdit );
            this.groupBoxCommState.Controls.Add ( this.buttonAdvancedSetting );
            this.groupBoxCommState.Location = new Point ( 19, 320 );
            this.groupBoxCommState.Margin = new Padding ( 3, 4, 3, 4 );
            this.groupBoxCommState.Name = "groupBoxCommState";
            this.groupBoxCommState.Padding = new Padding ( 3, 4, 3, 4 );
            this.groupBoxCommState.Size = new Size ( 574, 298 );
            this.groupBoxCommState.TabIndex = 5;
            this.groupBoxCommState.TabStop = false;
            this.groupBoxCommState.Text = "Communication State or Request Bit Assignment";
            // 
            // dataGridView41
            // 
            this.dataGridView41.AllowUserToAddRows = false;
            this.dataGridView41.AllowUserToDeleteRows = false;
            this.dataGridView41.AllowUserToResizeRows = false;
            this.dataGridView41.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView41.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView41.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView41.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView41.Location = new Point ( 7, 22 );
            this.dataGridView41.Margin = new Padding ( 3, 4, 3, 4 );
            this.dataGridView41.Name = "dataGridView41";
            this.dataGridView41.ReadOnly = true;
            this.dataGridView41.RowHeadersVisible = false;
            this.dataGridView41.RowTemplate.Height = 21;
            // Full-row selection keeps CurrentRow meaningful for the Edit and double-click paths.
            this.dataGridView41.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView41.Size = new Size ( 560, 215 );
            this.dataGridView41.TabIndex = 4;
            this.dataGridView41.CellDoubleClick += new DataGridViewCellEventHandler ( this.dataGridView41_CellDoubleClick );
            // 
            // timer1_FormSlaveDeviceSetting
            // 
            this.timer1_FormSlaveDeviceSetting.Tick += new EventHandler ( this.timer1_FormSlaveDeviceSetting_Tick );
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add ( this.buttonOK );
            this.panel1.Controls.Add ( this.buttonCancel );
            this.panel1.Controls.Add ( this.groupBoxDeviceAddress );
            this.panel1.Controls.Add ( this.groupBoxAddressBias );
            this.panel1.Controls.Add ( this.groupBoxSystemRegister );
            this.panel1.Controls.Add ( this.groupBoxCommState );
            // Every group box and the OK and Cancel buttons sit inside this docked, auto-scrolling
            // panel, so the form's content scrolls as one piece.
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point ( 0, 0 );
            this.panel1.Margin = new Padding ( 3, 4, 3, 4 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size ( 602, 680 );
            this.panel1.TabIndex = 6;
            // 
            // FormSlaveDeviceSetting
            // 
            this.AutoScaleDimensions = new SizeF ( 7F, 15F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size ( 602, 680 );
            this.Controls.Add ( this.panel1 );
            // This designer font is overwritten by Main.Font in the constructor once
            // InitializeComponent returns.
            this.Font = new Font ( "Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.Icon = ( (Icon)( resources.GetObject ( "$this.Icon" ) ) );
            this.Margin = new Padding ( 3, 4, 3, 4 );
            this.Name = "FormSlaveDeviceSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Slave Device Setting";
            this.FormClosing += new FormClosingEventHandler ( this.FormSlaveDeviceSetting_FormClosing );
            this.SizeChanged += new EventHandler ( this.FormSlaveDeviceSetting_SizeChanged );
            this.groupBoxDeviceAddress.ResumeLayout ( false );
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownDeviceAddress ) ).EndInit ();
            this.groupBoxAddressBias.ResumeLayout ( false );
            this.groupBoxAddressBias.PerformLayout ();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownAddressBias ) ).EndInit ();
            this.groupBoxSystemRegister.ResumeLayout ( false );
            this.groupBoxSystemRegister.PerformLayout ();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDownSystemRegister ) ).EndInit ();
            this.groupBoxCommState.ResumeLayout ( false );
            ( (System.ComponentModel.ISupportInitialize)( this.dataGridView41 ) ).EndInit ();
            this.panel1.ResumeLayout ( false );
            this.ResumeLayout ( false );
            this.PerformLayout ();
        }








        //*****************************************************************//
        //    Deep Copy 
        //*****************************************************************//
        public static class General
        {
            /// <summary>
            /// Makes an independent copy by serializing the object graph into a memory stream with
            /// BinaryFormatter and reading it back. The type and everything it references must be
            /// marked serializable, or Serialize throws. The form uses it to keep Main's group
            /// objects and its own working groups separate in both directions.
            /// </summary>
            public static T DeepCopyClone<T> ( T target )
            {
                Object jsoni = null;

                using ( var stream = new System.IO.MemoryStream () )

                {

                    var b = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

                    b.Serialize ( stream, target );

                    // The stream is rewound so Deserialize reads from the start of what was just
                    // written.
                    stream.Position = 0;

                    jsoni = b.Deserialize ( stream );
                }

                // The result is a new object graph of the same runtime type, so the cast to T
                // succeeds.
                return (T)jsoni;
            }
        }




    }

    /// <summary>
    /// FormSlaveDeviceSettingのグリッドの列番号
    /// </summary>
    public class CFixedSlaveColumnCellIndex
    {
        /// <summary>
        /// The values equal the cell indexes that RenewDataGridRow writes. Column 0, the 1-based
        /// group number, has no member.
        /// </summary>
        public enum CColumnIndex
        {
            MapRegister = 1,
            StateRegister = 2,
            SettingRegister = 3,
            MonitorRegister = 4
        }
    }
}
