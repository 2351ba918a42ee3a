/*
 * Shows register map data as read-only tabbed grids and exports that same data to a file. The
 * constructor asks Main to fill a CAllDataViewMap, then replaces the fixed tabs with one tab and
 * grid for each page in the map, adding one colored row for each line. The Save As handler passes
 * the same map object to Main for CSV or HTML export. The map is built only once, so an export
 * holds the data as it was when the form opened.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DisplayString = Zeal.CDisplayString;

namespace Zeal
{
    internal class FormAllRegisterMap : Form
    {
        /// <summary>
        /// Filled once in the constructor and reused by the Save As handler, so an exported file
        /// matches the grids.
        /// </summary>
        CAllDataViewMap AllDataViewMap;

        private IContainer components;
        private TabControl tabControlRegisterMap;
        private TabPage tabPageRegisterMap1;
        private DataGridView dataGridViewRegisterMap1;
        private TabPage tabPageRegisterMap2;
        private DataGridView dataGridViewRegisterMap2;
        private TabPage tabPageRegisterMap3;
        private DataGridView dataGridViewRegisterMap3;
        private TabPage tabPageRegisterMap4;
        private DataGridView dataGridViewRegisterMap4;
        private TabPage tabPageRegisterMap5;
        private DataGridView dataGridViewRegisterMap5;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuFile;
        private ToolStripMenuItem MenuFileSsaveAs;

        FormMain Main
        {
            get;
            set;
        }

        public FormAllRegisterMap(FormMain main)
        {
            InitializeComponent();

            Main = main;

            this.Font = Main.Font;

            // These localized strings replace the fixed texts set in InitializeComponent, so
            // InitializeComponent must run first.
            this.Text = Main.DisplayString.GetUiInfo((int)DisplayString.IDs.FormAllRegisterMap);
            MenuFile.Text = Main.DisplayString.GetUiInfo((int)DisplayString.IDs.MenuFile);
            MenuFileSsaveAs.Text = Main.DisplayString.GetUiInfo((int)DisplayString.IDs.MenuFileSaveAs);

            // The map is created empty and filled by Main.MakeAllDataViewMap, which must run
            // before the loop below reads ListPage.
            AllDataViewMap = new CAllDataViewMap(Main);

            Main.MakeAllDataViewMap(AllDataViewMap);

            // Removes the five fixed tabs so that only pages from the map appear. If ListPage is
            // empty, the form shows no tabs at all.
            tabControlRegisterMap.TabPages.Clear();

            foreach (CAllDataViewMap.CAllDataPage page in AllDataViewMap.ListPage)
            {
                TabPage tabPage = new TabPage();

                tabPage.Text = page.PageName;

                tabControlRegisterMap.TabPages.Add(tabPage);

                DataGridView dataGrid = new DataGridView();
                dataGrid.Dock = DockStyle.Fill;
                dataGrid.Font = Main.Font;

                dataGrid.ReadOnly = true;

                dataGrid.AllowUserToAddRows = false;
                dataGrid.AllowUserToDeleteRows = false;

                dataGrid.ColumnCount = 0;
                dataGrid.RowHeadersVisible = false;

                dataGrid.AllowUserToResizeRows = false;
                dataGrid.AllowUserToResizeColumns = true;

                dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dataGrid.MultiSelect = false;
                dataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;


                dataGrid.Font = Main.Font;

                tabPage.Controls.Add(dataGrid);

                // The grid is sized after it is added to the tab page. Dock Fill also keeps it
                // sized to the page.
                dataGrid.Width = tabPage.Width;
                dataGrid.Height = tabPage.Height;

                // These eleven headers must keep the same order as the values passed to Rows.Add
                // below, or the cells will land under the wrong headings.
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.OverlapTitle));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.RegisterNameAndNum));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.RegisterRange));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.DeviceName));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.ItemName));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.ModbusID));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.StartCh));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.GroupNum));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.Attribute));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.NotUpdateFlag));
                dataGrid.Columns.Add("", Main.DisplayString.GetUiInfo((int)DisplayString.IDs.Comment));

                //  ソートしない
                foreach (DataGridViewColumn column in dataGrid.Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (CAllDataViewMap.CAllDataPage.CAllDataLine p in page.ListLine)
                {
                    // Rows.Add copies its style from RowTemplate, so setting these colors before
                    // each Add gives every row its own line's colors.
                    dataGrid.RowTemplate.DefaultCellStyle.BackColor = p.Line.BgColor;
                    dataGrid.RowTemplate.DefaultCellStyle.ForeColor = p.Line.FgColor;

                    // レジスタアドレス（レジスタ名記述）
                    string overlap = "";

                    // The overlap cell stays empty unless the line is flagged as overlapping.
                    if (p.Overlap)
                    {
                        // オーバーラップ表示
                        overlap = Main.DisplayString.GetUiInfo((int)DisplayString.IDs.OverlapString);
                    }

                    string strRegisterNameNum;
                    Main.DataTools.GetFormattedRegisterNameAndNum(p.Line.RegisterNameNum, p.Line.StartAddress, out strRegisterNameNum);

                    // A negative Bit means the entry is a whole register. For example, a Bit of 3
                    // appends ".3" to the formatted register name.
                    if (p.Bit >= 0)
                    {
                        strRegisterNameNum = strRegisterNameNum + "." + p.Bit.ToString();
                    }

                    // The line's Length fills the register range column.
                    dataGrid.Rows.Add(overlap, strRegisterNameNum, p.Line.Length.ToString(), p.Line.SlaveDeviceName, p.Line.ItemName,
                            p.Line.ModbusId, p.Line.StartCh, p.Line.GroupNum, p.Line.strCommAttribute, p.Line.NotAutoUpdateFlag, p.Line.Comment);
                }
            }
        }

        private void MenuFileSsaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Html Files(*.htm;*.html)|*.htm;*.html|CSV Files(*.csv)|*.csv|All Files (*.*)|*.*";

            saveFileDialog.FileName = "ZealExport.htm";

            // If the dialog is cancelled, nothing is written.
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The extension is lowercased, so ".CSV" also picks CSV. Any other extension,
                // including ".html", none, or an unknown one, is exported as HTML.
                if (System.IO.Path.GetExtension(saveFileDialog.FileName).ToLower() == ".csv")
                {
                    Main.ExportCsv(saveFileDialog.FileName, AllDataViewMap);
                }
                else
                {
                    Main.ExportHtml(saveFileDialog.FileName, AllDataViewMap);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five fixed tabs with grids and a File menu whose Save As item is wired to
        /// MenuFileSsaveAs_Click. The constructor later removes those tabs and renames the texts.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAllRegisterMap));
            this.tabControlRegisterMap = new TabControl();
            this.tabPageRegisterMap1 = new TabPage();
            this.dataGridViewRegisterMap1 = new DataGridView();
            this.tabPageRegisterMap2 = new TabPage();
            this.dataGridViewRegisterMap2 = new DataGridView();
            this.tabPageRegisterMap3 = new TabPage();
            this.dataGridViewRegisterMap3 = new DataGridView();
            this.tabPageRegisterMap4 = new TabPage();
            this.dataGridViewRegisterMap4 = new DataGridView();
            this.tabPageRegisterMap5 = new TabPage();
            this.dataGridViewRegisterMap5 = new DataGridView();
            this.menuStrip1 = new MenuStrip();
            this.MenuFile = new ToolStripMenuItem();
            this.MenuFileSsaveAs = new ToolStripMenuItem();
            this.tabControlRegisterMap.SuspendLayout();
            this.tabPageRegisterMap1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewRegisterMap1)).BeginInit();
            this.tabPageRegisterMap2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewRegisterMap2)).BeginInit();
            this.tabPageRegisterMap3.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewRegisterMap3)).BeginInit();
            this.tabPageRegisterMap4.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewRegisterMap4)).BeginInit();
            this.tabPageRegisterMap5.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewRegisterMap5)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();

            // tabControlRegisterMap
            this.tabControlRegisterMap.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap1);
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap2);
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap3);
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap4);
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap5);
            this.tabControlRegisterMap.Location = new Point(14, 34);
            this.tabControlRegisterMap.Margin = new Padding(3, 4, 3, 4);
            this.tabControlRegisterMap.Name = "tabControlRegisterMap";
            this.tabControlRegisterMap.SelectedIndex = 0;
            this.tabControlRegisterMap.Size = new Size(882, 984);
            this.tabControlRegisterMap.TabIndex = 1;

            // tabPageRegisterMap1
            this.tabPageRegisterMap1.Controls.Add(this.dataGridViewRegisterMap1);
            this.tabPageRegisterMap1.Location = new Point(4, 24);
            this.tabPageRegisterMap1.Margin = new Padding(3, 4, 3, 4);
            this.tabPageRegisterMap1.Name = "tabPageRegisterMap1";
            this.tabPageRegisterMap1.Padding = new Padding(3, 4, 3, 4);
            this.tabPageRegisterMap1.Size = new Size(874, 956);
            this.tabPageRegisterMap1.TabIndex = 0;
            this.tabPageRegisterMap1.Text = "tabPage1";
            this.tabPageRegisterMap1.UseVisualStyleBackColor = true;

            // dataGridViewRegisterMap1
            this.dataGridViewRegisterMap1.AllowDrop = true;
            this.dataGridViewRegisterMap1.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap1.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap1.AllowUserToResizeRows = false;
            this.dataGridViewRegisterMap1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewRegisterMap1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewRegisterMap1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewRegisterMap1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap1.Location = new Point(3, 4);
            this.dataGridViewRegisterMap1.Margin = new Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap1.Name = "dataGridViewRegisterMap1";
            this.dataGridViewRegisterMap1.ReadOnly = true;
            this.dataGridViewRegisterMap1.RowHeadersVisible = false;
            this.dataGridViewRegisterMap1.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRegisterMap1.Size = new Size(866, 942);
            this.dataGridViewRegisterMap1.TabIndex = 1;

            // tabPageRegisterMap2
            this.tabPageRegisterMap2.Controls.Add(this.dataGridViewRegisterMap2);
            this.tabPageRegisterMap2.Location = new Point(4, 22);
            this.tabPageRegisterMap2.Margin = new Padding(3, 4, 3, 4);
            this.tabPageRegisterMap2.Name = "tabPageRegisterMap2";
            this.tabPageRegisterMap2.Size = new Size(874, 958);
            this.tabPageRegisterMap2.TabIndex = 1;
            this.tabPageRegisterMap2.Text = "tabPage2";
            this.tabPageRegisterMap2.UseVisualStyleBackColor = true;

            // dataGridViewRegisterMap2
            this.dataGridViewRegisterMap2.AllowDrop = true;
            this.dataGridViewRegisterMap2.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap2.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewRegisterMap2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap2.Location = new Point(8, 9);
            this.dataGridViewRegisterMap2.Margin = new Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap2.Name = "dataGridViewRegisterMap2";
            this.dataGridViewRegisterMap2.RowHeadersVisible = false;
            this.dataGridViewRegisterMap2.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap2.Size = new Size(608, 864);
            this.dataGridViewRegisterMap2.TabIndex = 2;

            // tabPageRegisterMap3
            this.tabPageRegisterMap3.Controls.Add(this.dataGridViewRegisterMap3);
            this.tabPageRegisterMap3.Location = new Point(4, 22);
            this.tabPageRegisterMap3.Margin = new Padding(3, 4, 3, 4);
            this.tabPageRegisterMap3.Name = "tabPageRegisterMap3";
            this.tabPageRegisterMap3.Size = new Size(874, 958);
            this.tabPageRegisterMap3.TabIndex = 2;
            this.tabPageRegisterMap3.Text = "tabPage3";
            this.tabPageRegisterMap3.UseVisualStyleBackColor = true;

            // dataGridViewRegisterMap3
            this.dataGridViewRegisterMap3.AllowDrop = true;
            this.dataGridViewRegisterMap3.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap3.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewRegisterMap3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap3.Location = new Point(8, 9);
            this.dataGridViewRegisterMap3.Margin = new Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap3.Name = "dataGridViewRegisterMap3";
            this.dataGridViewRegisterMap3.RowHeadersVisible = false;
            this.dataGridViewRegisterMap3.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap3.Size = new Size(608, 864);
            this.dataGridViewRegisterMap3.TabIndex = 3;

            // tabPageRegisterMap4
            this.tabPageRegisterMap4.Controls.Add(this.dataGridViewRegisterMap4);
            this.tabPageRegisterMap4.Location = new Point(4, 22);
            this.tabPageRegisterMap4.Margin = new Padding(3, 4, 3, 4);
            this.tabPageRegisterMap4.Name = "tabPageRegisterMap4";
            this.tabPageRegisterMap4.Size = new Size(874, 958);
            this.tabPageRegisterMap4.TabIndex = 3;
            this.tabPageRegisterMap4.Text = "tabPage4";
            this.tabPageRegisterMap4.UseVisualStyleBackColor = true;

            // dataGridViewRegisterMap4
            this.dataGridViewRegisterMap4.AllowDrop = true;
            this.dataGridViewRegisterMap4.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap4.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewRegisterMap4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap4.Location = new Point(8, 9);
            this.dataGridViewRegisterMap4.Margin = new Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap4.Name = "dataGridViewRegisterMap4";
            this.dataGridViewRegisterMap4.RowHeadersVisible = false;
            this.dataGridViewRegisterMap4.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap4.Size = new Size(608, 864);
            this.dataGridViewRegisterMap4.TabIndex = 3;

            // tabPageRegisterMap5
            this.tabPageRegisterMap5.Controls.Add(this.dataGridViewRegisterMap5);
            this.tabPageRegisterMap5.Location = new Point(4, 22);
            this.tabPageRegisterMap5.Margin = new Padding(3, 4, 3, 4);
            this.tabPageRegisterMap5.Name = "tabPageRegisterMap5";
            this.tabPageRegisterMap5.Size = new Size(874, 958);
            this.tabPageRegisterMap5.TabIndex = 4;
            this.tabPageRegisterMap5.Text = "tabPage5";
            this.tabPageRegisterMap5.UseVisualStyleBackColor = true;

            // dataGridViewRegisterMap5
            this.dataGridViewRegisterMap5.AllowDrop = true;
            this.dataGridViewRegisterMap5.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap5.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewRegisterMap5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap5.Location = new Point(8, 9);
            this.dataGridViewRegisterMap5.Margin = new Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap5.Name = "dataGridViewRegisterMap5";
            this.dataGridViewRegisterMap5.RowHeadersVisible = false;
            this.dataGridViewRegisterMap5.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap5.Size = new Size(608, 864);
            this.dataGridViewRegisterMap5.TabIndex = 3;

            // menuStrip1
            this.menuStrip1.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.MenuFile });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new Size(910, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";

            // MenuFile
            this.MenuFile.DropDownItems.AddRange(new ToolStripItem[] { this.MenuFileSsaveAs });
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new Size(39, 20);
            this.MenuFile.Text = "File";

            // MenuFileSsaveAs
            this.MenuFileSsaveAs.Name = "MenuFileSsaveAs";
            this.MenuFileSsaveAs.Size = new Size(180, 22);
            this.MenuFileSsaveAs.Text = "Save As";
            this.MenuFileSsaveAs.Click += new EventHandler(this.MenuFileSsaveAs_Click);

            // FormAllRegisterMap
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(910, 1032);
            this.Controls.Add(this.tabControlRegisterMap);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FormAllRegisterMap";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "All Map Data View";
            this.tabControlRegisterMap.ResumeLayout(false);
            this.tabPageRegisterMap1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewRegisterMap1)).EndInit();
            this.tabPageRegisterMap2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewRegisterMap2)).EndInit();
            this.tabPageRegisterMap3.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewRegisterMap3)).EndInit();
            this.tabPageRegisterMap4.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewRegisterMap4)).EndInit();
            this.tabPageRegisterMap5.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewRegisterMap5)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
