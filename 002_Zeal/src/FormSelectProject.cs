/*
 * Shows a startup dialog where the user picks how to open a project: create a new one, specify a
 * file, reopen a recent file, or load a default template chosen by master device, slave device and
 * channel count. The constructor fills the recent list from the host form's stored paths and
 * checks the first enabled option. Combo-box handlers switch the radio selection to match
 * whichever list the user touches. OK and Cancel write the chosen mode, and a path where one is
 * needed, back into the host form. Changing the language updates the host's locale and display
 * strings and relabels this dialog.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using P04Com1;
using P05RkcCom1;
namespace Zeal
{
	internal class FormSelectProject : Form
	{
		private IContainer components;

		private Button buttonVersion;

		private Button buttonOK;

		private Button buttonCancel;

		private GroupBox groupBox1;

		private Panel panel1;

		private Label label4;

		private ComboBox comboBoxMaster;

		private Label labelChannels;

		private Label labelSlave;

		private Label labelMaster;

		private RadioButton radioButtonDefault;

		private ComboBox comboBoxRecent;

		private RadioButton radioButtonRecent;

		private RadioButton radioButtonOpen;

		private RadioButton radioButtonNew;

		private ComboBox comboBoxChannels;

		private ComboBox comboBoxSlave;

		private Button buttonHelp;

		private ComboBox comboBoxLanguage;

		/// <summary>
		/// Host form that every handler reads from and writes back to; it is assigned once, in the
		/// constructor.
		/// </summary>
		private FormMain Main
		{
			get;
			set;
		}

		public FormSelectProject(FormMain main)
		{
			this.InitializeComponent();
			// Main must be set before the language index below is assigned, because that
			// assignment raises the language handler, which uses Main.
			Main = main;
			Font = Main.Font;
			int localeId = Main.LocaleId;
			int num = localeId;
			// Locale 1033 selects index 0 and 1041 selects index 1. Any other id leaves nothing
			// selected, so the language handler never runs and the designer's captions stay.
			if (num == 1033)
			{
				comboBoxLanguage.SelectedIndex = 0;
			}
			else
			{
				if (num == 1041)
				{
					comboBoxLanguage.SelectedIndex = 1;
				}
			}
			comboBoxRecent.Items.Clear();
			// Empty paths, missing files and files whose extension is not exactly ".xml" (a
			// case-sensitive match) are left out of the list.
			foreach (string path in Main.CurrentMode.ProjectFilePathAndName)
			{
				bool flag = path != "";
				if (flag)
				{
					bool exists = File.Exists(path);
					bool flag2 = exists && Path.GetExtension(path) == ".xml";
					if (flag2)
					{
						comboBoxRecent.Items.Add(path);
					}
				}
			}
			bool flag3 = 0 < comboBoxRecent.Items.Count;
			if (flag3)
			{
				comboBoxRecent.SelectedIndex = 0;
			}
			comboBoxMaster.SelectedIndex = 0;
			comboBoxSlave.SelectedIndex = 0;
			comboBoxChannels.SelectedIndex = 0;
			// The index assignments above can raise combo handlers that check Recent or Default.
			// This cascade runs after them, so the first enabled option in the order New, Open,
			// Recent, Default ends up checked.
			bool enabled = radioButtonNew.Enabled;
			if (enabled)
			{
				radioButtonNew.Checked = true;
			}
			else
			{
				bool enabled2 = radioButtonOpen.Enabled;
				if (enabled2)
				{
					radioButtonOpen.Checked = true;
				}
				else
				{
					bool enabled3 = radioButtonRecent.Enabled;
					if (enabled3)
					{
						radioButtonRecent.Checked = true;
					}
					else
					{
						bool enabled4 = radioButtonDefault.Enabled;
						if (enabled4)
						{
							radioButtonDefault.Checked = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads each caption from Main.DisplayString by its numeric id. It is called only after
		/// the language handler has rebuilt DisplayString.
		/// </summary>
		private void SetStrings()
		{
			Text = Main.DisplayString.GetUiInfo(1500);
			groupBox1.Text = Main.DisplayString.GetUiInfo(1501);
			radioButtonNew.Text = Main.DisplayString.GetUiInfo(1502);
			radioButtonOpen.Text = Main.DisplayString.GetUiInfo(1503);
			radioButtonRecent.Text = Main.DisplayString.GetUiInfo(1504);
			radioButtonDefault.Text = Main.DisplayString.GetUiInfo(1505);
			labelMaster.Text = Main.DisplayString.GetUiInfo(1506);
			labelSlave.Text = Main.DisplayString.GetUiInfo(1507);
			labelChannels.Text = Main.DisplayString.GetUiInfo(1508);
			buttonVersion.Text = Main.DisplayString.GetUiInfo(1509);
			buttonHelp.Text = Main.DisplayString.GetUiInfo(600);
			buttonOK.Text = Main.DisplayString.GetUiInfo(12);
			buttonCancel.Text = Main.DisplayString.GetUiInfo(13);
		}

		private void buttonVersion_Click(object sender, EventArgs e)
		{
			bool flag = Main != null;
			if (flag)
			{
				Main.VersionDialog();
			}
		}

		/// <summary>
		/// Copies the checked option into ProjectOpenMode. If no option is checked, the mode is
		/// left unchanged. The dialog closes in every case.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			bool flag = Main != null;
			if (flag)
			{
				bool @checked = radioButtonNew.Checked;
				if (@checked)
				{
					Main.ProjectOpenMode = FormMain.EnumProjectOpenMode.WelcomeNewProject;
				}
				else
				{
					bool checked2 = radioButtonOpen.Checked;
					if (checked2)
					{
						Main.ProjectOpenMode = FormMain.EnumProjectOpenMode.ExistedProject;
					}
					else
					{
						bool checked3 = radioButtonRecent.Checked;
						if (checked3)
						{
							Main.ProjectOpenMode = FormMain.EnumProjectOpenMode.RecentProject;
							// If the recent list is empty, this passes an empty string.
							Main.ProjectFilePathAndName = comboBoxRecent.Text;
						}
						else
						{
							bool checked4 = radioButtonDefault.Checked;
							if (checked4)
							{
								Main.ProjectOpenMode = FormMain.EnumProjectOpenMode.DefaultProject;
								// The path uses the master index plus one, not the master's text.
								// For example, MELSEC, Z-COM, 16 and locale 1041 give
								// ThisProductPath + "\Default1041\1Z-COM_16ch.xml".
								Main.ProjectFilePathAndName = Main.ThisProductPath + "\\Default" + Main.LocaleId.ToString() + "\\" + (comboBoxMaster.SelectedIndex + 1).ToString() + comboBoxSlave.Text + "_" + comboBoxChannels.Text + "ch.xml";
							}
						}
					}
				}
			}
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Closing the window from its title bar does not run this handler, so the mode is not
			// set there.
			Main.ProjectOpenMode = FormMain.EnumProjectOpenMode.ExitApplication;
			Close();
		}

		private void comboBoxMaster_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool @checked = radioButtonDefault.Checked;
			if (!@checked)
			{
				// Clears the other three options and then checks Default, so touching any template
				// list selects the default-project option.
				radioButtonOpen.Checked = (radioButtonOpen.Checked = (radioButtonRecent.Checked = false));
				radioButtonNew.Checked = false;
				radioButtonDefault.Checked = true;
			}
		}

		private void comboBoxSlave_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool @checked = radioButtonDefault.Checked;
			if (!@checked)
			{
				radioButtonOpen.Checked = (radioButtonOpen.Checked = (radioButtonRecent.Checked = false));
				radioButtonNew.Checked = false;
				radioButtonDefault.Checked = true;
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// Only one help window is created, and it is stored on Main so it is shared. Later
			// clicks only bring it to the front. Any exception from Activate is ignored, and the
			// stored window is not replaced.
			bool flag = Main.ViewHelp == null;
			if (flag)
			{
				Main.ViewHelp = new FormHelp(Main);
				Main.ViewHelp.Show();
			}
			else
			{
				try
				{
					Main.ViewHelp.Activate();
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Index 0 maps to 1033 and index 1 to 1041. DisplayString is rebuilt before SetStrings
		/// runs, so the captions come from the new locale.
		/// </summary>
		private void Event_ComboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = comboBoxLanguage.SelectedIndex;
			int num = selectedIndex;
			if (num != 0)
			{
				if (num == 1)
				{
					Main.LocaleId = 1041;
				}
			}
			else
			{
				Main.LocaleId = 1033;
			}
			Main.CurrentMode.LocaleId = Main.LocaleId.ToString();
			Main.DisplayString = new CDisplayString(Main);
			SetStrings();
			Main.MenuLanguageCheck(Main.LocaleId);
		}

		/// <summary>
		/// The three template lists are usable only while Default is checked.
		/// </summary>
		private void Event_radioButtonDefault_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = radioButtonDefault.Checked;
			if (@checked)
			{
				comboBoxMaster.Enabled = true;
				comboBoxSlave.Enabled = true;
				comboBoxChannels.Enabled = true;
			}
			else
			{
				comboBoxMaster.Enabled = false;
				comboBoxSlave.Enabled = false;
				comboBoxChannels.Enabled = false;
			}
		}

		private void comboBoxRecent_DropDown(object sender, EventArgs e)
		{
			// Opening the list selects the Recent option even if the selection itself does not
			// change.
			radioButtonRecent.Checked = true;
		}

		private void comboBoxRecent_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool @checked = radioButtonRecent.Checked;
			if (!@checked)
			{
				radioButtonOpen.Checked = (radioButtonOpen.Checked = (radioButtonDefault.Checked = false));
				radioButtonNew.Checked = false;
				radioButtonRecent.Checked = true;
			}
		}

		private void comboBoxChannels_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool @checked = radioButtonDefault.Checked;
			if (!@checked)
			{
				radioButtonOpen.Checked = (radioButtonOpen.Checked = (radioButtonRecent.Checked = false));
				radioButtonNew.Checked = false;
				radioButtonDefault.Checked = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The OK and Cancel buttons also carry DialogResult values, so a caller using ShowDialog
		/// receives OK or Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSelectProject));
			this.buttonVersion = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.groupBox1 = new GroupBox();
			this.panel1 = new Panel();
			this.comboBoxChannels = new ComboBox();
			this.comboBoxSlave = new ComboBox();
			this.label4 = new Label();
			this.comboBoxMaster = new ComboBox();
			this.labelChannels = new Label();
			this.labelSlave = new Label();
			this.labelMaster = new Label();
			this.radioButtonDefault = new RadioButton();
			this.comboBoxRecent = new ComboBox();
			this.radioButtonRecent = new RadioButton();
			this.radioButtonOpen = new RadioButton();
			this.radioButtonNew = new RadioButton();
			this.buttonHelp = new Button();
			this.comboBoxLanguage = new ComboBox();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonVersion
			// 
			this.buttonVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonVersion.Location = new Point(9, 439);
			this.buttonVersion.Margin = new Padding(3, 4, 3, 4);
			this.buttonVersion.Name = "buttonVersion";
			this.buttonVersion.Size = new Size(117, 29);
			this.buttonVersion.TabIndex = 2;
			this.buttonVersion.Text = "Version";
			this.buttonVersion.UseVisualStyleBackColor = true;
			this.buttonVersion.Click += new EventHandler(this.buttonVersion_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Location = new Point(275, 479);
			this.buttonOK.Margin = new Padding(3, 4, 3, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(87, 29);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(369, 479);
			this.buttonCancel.Margin = new Padding(3, 4, 3, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(87, 29);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.radioButtonDefault);
			this.groupBox1.Controls.Add(this.comboBoxRecent);
			this.groupBox1.Controls.Add(this.radioButtonRecent);
			this.groupBox1.Controls.Add(this.radioButtonOpen);
			this.groupBox1.Controls.Add(this.radioButtonNew);
			this.groupBox1.Location = new Point(14, 15);
			this.groupBox1.Margin = new Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(3, 4, 3, 4);
			this.groupBox1.Size = new Size(442, 405);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Project Manipulation Option";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.comboBoxChannels);
			this.panel1.Controls.Add(this.comboBoxSlave);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.comboBoxMaster);
			this.panel1.Controls.Add(this.labelChannels);
			this.panel1.Controls.Add(this.labelSlave);
			this.panel1.Controls.Add(this.labelMaster);
			this.panel1.Location = new Point(56, 220);
			this.panel1.Margin = new Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(326, 164);
			this.panel1.TabIndex = 6;
			// 
			// comboBoxChannels
			// 
			this.comboBoxChannels.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxChannels.FormattingEnabled = true;
			this.comboBoxChannels.Items.AddRange(new object[] { "16", "32", "48", "64" });
			this.comboBoxChannels.Location = new Point(152, 125);
			this.comboBoxChannels.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxChannels.Name = "comboBoxChannels";
			this.comboBoxChannels.Size = new Size(116, 23);
			this.comboBoxChannels.TabIndex = 8;
			this.comboBoxChannels.TabStop = false;
			this.comboBoxChannels.SelectedIndexChanged += new EventHandler(this.comboBoxChannels_SelectedIndexChanged);
			// 
			// comboBoxSlave
			// 
			this.comboBoxSlave.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxSlave.Enabled = false;
			this.comboBoxSlave.FormattingEnabled = true;
			this.comboBoxSlave.Items.AddRange(new object[] { "Z-COM", "COM-ML", "COM-ME" });
			this.comboBoxSlave.Location = new Point(152, 75);
			this.comboBoxSlave.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxSlave.Name = "comboBoxSlave";
			this.comboBoxSlave.Size = new Size(116, 23);
			this.comboBoxSlave.TabIndex = 7;
			this.comboBoxSlave.TabStop = false;
			this.comboBoxSlave.SelectedIndexChanged += new EventHandler(this.comboBoxSlave_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(280, 129);
			this.label4.Name = "label4";
			this.label4.Size = new Size(20, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "ch";
			// 
			// comboBoxMaster
			// 
			this.comboBoxMaster.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxMaster.Enabled = false;
			this.comboBoxMaster.FormattingEnabled = true;
			this.comboBoxMaster.Items.AddRange(new object[] { "MELSEC", "SYSMAC", "FA-M3" });
			this.comboBoxMaster.Location = new Point(152, 25);
			this.comboBoxMaster.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxMaster.Name = "comboBoxMaster";
			this.comboBoxMaster.Size = new Size(116, 23);
			this.comboBoxMaster.TabIndex = 5;
			this.comboBoxMaster.TabStop = false;
			this.comboBoxMaster.SelectedIndexChanged += new EventHandler(this.comboBoxMaster_SelectedIndexChanged);
			// 
			// labelChannels
			// 
			this.labelChannels.AutoSize = true;
			this.labelChannels.Location = new Point(16, 129);
			this.labelChannels.Name = "labelChannels";
			this.labelChannels.Size = new Size(68, 15);
			this.labelChannels.TabIndex = 4;
			this.labelChannels.Text = "Channels :";
			// 
			// labelSlave
			// 
			this.labelSlave.AutoSize = true;
			this.labelSlave.Location = new Point(16, 79);
			this.labelSlave.Name = "labelSlave";
			this.labelSlave.Size = new Size(91, 15);
			this.labelSlave.TabIndex = 3;
			this.labelSlave.Text = "Slave Device :";
			// 
			// labelMaster
			// 
			this.labelMaster.AutoSize = true;
			this.labelMaster.Location = new Point(16, 29);
			this.labelMaster.Name = "labelMaster";
			this.labelMaster.Size = new Size(99, 15);
			this.labelMaster.TabIndex = 1;
			this.labelMaster.Text = "Master Device :";
			// 
			// radioButtonDefault
			// 
			this.radioButtonDefault.AutoSize = true;
			this.radioButtonDefault.Location = new Point(28, 190);
			this.radioButtonDefault.Margin = new Padding(3, 4, 3, 4);
			this.radioButtonDefault.Name = "radioButtonDefault";
			this.radioButtonDefault.Size = new Size(146, 19);
			this.radioButtonDefault.TabIndex = 8;
			this.radioButtonDefault.Text = "Open Default Project";
			this.radioButtonDefault.UseVisualStyleBackColor = true;
			this.radioButtonDefault.CheckedChanged += new EventHandler(this.Event_radioButtonDefault_CheckedChanged);
			// 
			// comboBoxRecent
			// 
			this.comboBoxRecent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.comboBoxRecent.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxRecent.FormattingEnabled = true;
			this.comboBoxRecent.Location = new Point(56, 150);
			this.comboBoxRecent.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxRecent.Name = "comboBoxRecent";
			this.comboBoxRecent.Size = new Size(357, 23);
			this.comboBoxRecent.TabIndex = 4;
			this.comboBoxRecent.TabStop = false;
			this.comboBoxRecent.DropDown += new EventHandler(this.comboBoxRecent_DropDown);
			this.comboBoxRecent.SelectedIndexChanged += new EventHandler(this.comboBoxRecent_SelectedIndexChanged);
			// 
			// radioButtonRecent
			// 
			this.radioButtonRecent.AutoSize = true;
			this.radioButtonRecent.Location = new Point(28, 120);
			this.radioButtonRecent.Margin = new Padding(3, 4, 3, 4);
			this.radioButtonRecent.Name = "radioButtonRecent";
			this.radioButtonRecent.Size = new Size(179, 19);
			this.radioButtonRecent.TabIndex = 7;
			this.radioButtonRecent.Text = "Open a Recent Project File";
			this.radioButtonRecent.UseVisualStyleBackColor = true;
			// 
			// radioButtonOpen
			// 
			this.radioButtonOpen.AutoSize = true;
			this.radioButtonOpen.Location = new Point(28, 80);
			this.radioButtonOpen.Margin = new Padding(3, 4, 3, 4);
			this.radioButtonOpen.Name = "radioButtonOpen";
			this.radioButtonOpen.Size = new Size(206, 19);
			this.radioButtonOpen.TabIndex = 6;
			this.radioButtonOpen.Text = "Specify and Open a Project File";
			this.radioButtonOpen.UseVisualStyleBackColor = true;
			// 
			// radioButtonNew
			// 
			this.radioButtonNew.AutoSize = true;
			this.radioButtonNew.Location = new Point(28, 40);
			this.radioButtonNew.Margin = new Padding(3, 4, 3, 4);
			this.radioButtonNew.Name = "radioButtonNew";
			this.radioButtonNew.Size = new Size(150, 19);
			this.radioButtonNew.TabIndex = 5;
			this.radioButtonNew.Text = "Create a New Project";
			this.radioButtonNew.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonHelp.Location = new Point(140, 439);
			this.buttonHelp.Margin = new Padding(3, 4, 3, 4);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new Size(87, 29);
			this.buttonHelp.TabIndex = 3;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			// 
			// comboBoxLanguage
			// 
			this.comboBoxLanguage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxLanguage.FormattingEnabled = true;
			this.comboBoxLanguage.Items.AddRange(new object[] { "English(1033)", "Japanese(1041)" });
			this.comboBoxLanguage.Location = new Point(84, 484);
			this.comboBoxLanguage.Margin = new Padding(3, 4, 3, 4);
			this.comboBoxLanguage.Name = "comboBoxLanguage";
			this.comboBoxLanguage.Size = new Size(140, 23);
			this.comboBoxLanguage.TabIndex = 6;
			this.comboBoxLanguage.SelectedIndexChanged += new EventHandler(this.Event_ComboBoxLanguage_SelectedIndexChanged);
			// 
			// FormSelectProject
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(470, 524);
			this.Controls.Add(this.comboBoxLanguage);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonVersion);
			this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = "FormSelectProject";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Welcome";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
