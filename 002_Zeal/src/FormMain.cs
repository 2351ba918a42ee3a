/*
 * Main window of a register-mapping tool that pairs one master device with one slave device. It
 * creates or loads a project, shows both device images, a tabbed item catalog and a tabbed
 * register map, checks the map, exchanges it with the device through communication dialogs, and
 * exports it as HTML or CSV. RenewProject builds every data class with a reference to this form,
 * and those classes reach each other through the properties kept here. Edits set m_bModified,
 * which Save, Exit and closing consult before work is discarded. A 100 ms timer counts down redraw
 * counters so grid columns are resized shortly after each rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Zeal
{
    /// <summary>
    /// The form owns every data and helper object of the session; dialogs and data classes receive
    /// this form and read or replace those objects through the internal properties below.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Construction order matters: CurrentMode must exist before the font and locale are read,
        /// DisplayString before any menu text is set, and the welcome dialog comes last so it sees
        /// a fully prepared form.
        /// </summary>
        public FormMain()
        {
            // Creates the designer controls first; every later step sets text, fonts or check
            // marks on them.
            InitializeComponent();

            this.ViewHelp = null;
            // By default the run/stop state is not read before a transfer and written back after
            // it.
            this.IsKeepRunStop = false;
            // Empty until the open-file dialog or the factory default map handler sets it.
            this.ProjectFilePathAndName = "";
            // ExitApplication is the default, so a welcome dialog that is not closed with OK
            // leaves this mode in place and FormMain_Shown ends the program.
            this.ProjectOpenMode = FormMain.EnumProjectOpenMode.ExitApplication;
            // Starts as NoError; the download, upload and compare handlers read it after their
            // dialogs close to choose an error or success message.
            this.ComResult = CComMain.EnumComResult.NoError;
            // CTools is given this form; its ThreadSleep is used while closing to pause before the
            // settings are written.
            this.Tools = new CTools(this);

            // Reads the product name from the assembly's AssemblyProduct attribute; it becomes the
            // caption of message boxes and part of the version text.
            AssemblyProductAttribute ap = (AssemblyProductAttribute)Attribute.GetCustomAttribute(
                    Assembly.GetExecutingAssembly(),
                    typeof(AssemblyProductAttribute));
            this.ThisProductName = ap.Product;
            // Folder of the running executable; device images and factory default maps are looked
            // up relative to it.
            this.ThisProductPath = Application.StartupPath;
            // Persisted settings (font, locale, target-device column flag); must exist before the
            // next steps read them.
            this.CurrentMode = new CCurrentMode(this);

            this.Font = this.CurrentMode.UseFont;

            int localeId;
            // TryParse leaves 0 when the stored locale is not a number, and 0 matches no case in
            // MenuLanguageCheck, so no language item gets a check mark.
            int.TryParse(this.CurrentMode.LocaleId, out localeId);
            this.LocaleId = localeId;

            // Built after LocaleId is assigned, the same order the language handlers use when they
            // switch strings.
            this.DisplayString = new CDisplayString(this);
            // ZealProject is still null here, so the title gets the bare application text without
            // a file name.
            this.SetStrings();

            this.MenuLanguageCheck(this.LocaleId);

            // Both counts are reset before the welcome dialog, the first code that may use them.
            this.MasterDeviceNumOfNewProject = 0;
            this.SlaveDeviceNumOfNewProject = 0;

            // The welcome dialog is modal and runs before the main form is shown.
            FormSelectProject viewSelectProject = new FormSelectProject(this);

            // RenewProject runs only on OK and acts on whatever ProjectOpenMode holds when the
            // dialog closes.
            if (viewSelectProject.ShowDialog(this) == DialogResult.OK)
            {
                this.RenewProject();
            }

            // Stays null until the password dialog behind the Developer menu succeeds.
            this.ViewDeveloper = null;
            this.MenuItemViewDeveloper = this.MenuSettingDeveloper;
            // The size is set to 1000 by 700 after project loading, replacing the designer's
            // client size.
            this.Size = new Size(1000, 700);

            // The menu check mirrors the saved setting; UpdateShowTargetDevice then shows or hides
            // the target-device column, and does nothing when no project was loaded because
            // EditFormInformation is still null.
            this.enableShowTargetDeviceToolStripMenuItem.Checked = this.CurrentMode.IsEnableShowTargetDevice;
            this.UpdateShowTargetDevice();
        }

        /// <summary>
        /// The four context menus are created once and refilled by SetStrings each time the
        /// language changes. The slave-device menu uses the older ContextMenu type and is attached
        /// to the slave group box in Renew; the other three are shown from mouse-click handlers on
        /// the grids.
        /// </summary>
        private ContextMenu m_contextMenuSlaveDevices = new ContextMenu();
        private ContextMenuStrip m_contextMenuItemList = new ContextMenuStrip();
        private ContextMenuStrip m_contextMenuMyPage = new ContextMenuStrip();
        private ContextMenuStrip m_contextMenuRegisterMap = new ContextMenuStrip();

        /// <summary>
        /// 開発者メニュー、通信モニタ用のパスワード
        /// </summary>
        private string PassWord = "<developer-password>";

        /// <summary>
        /// 通信設定済みか
        /// </summary>
        internal bool m_bFinishComSet;
        /// <summary>
        /// 使用レジスタの最大アドレス
        /// </summary>
        internal int m_iMaxRegisterAddress;
        /// <summary>
        /// プロジェクトが変更されたか
        /// </summary>
        internal bool m_bModified;
        /// <summary>
        /// グループ数を超えたか
        /// </summary>
        internal bool IsGroupNumOver;
        /// <summary>
        /// 通信で取得したスレーブデバイスの種類
        /// </summary>
        internal string m_SlaveDevceName;
        internal bool m_bCheckCompatibleV14ML;

        /// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 生成時のアプリ名
        /// </summary>
        public string ThisProductName { get; set; }
		/// <summary>
		/// 本ツールの実行パス
		/// </summary>
        internal string ThisProductPath { get; set; }
        #region メンバー

        //--------------------------------------------------------------------------

        /// <summary>
        /// マスターデバイスプロファイルクラス
        /// </summary>
        internal CMasterDeviceProfile MasterDeviceProfile { get; set; }
        /// <summary>
        /// スレーブデバイスプロファイルクラス
        /// </summary>
        internal CSlaveDeviceProfile SlaveDeviceProfile { get; set; }
        /// <summary>
        /// プロジェクトファイルクラス
        /// </summary>
        public CZealProject ZealProject { get; set; }
        /// <summary>
        /// PLCメモリーマップデータクラス
        /// </summary>
        internal CPlcMap PlcMap { get; set; }
        /// <summary>
        /// 表示用アイテムリストデータクラス
        /// </summary>
        internal CViewDataItemList ViewDataItemList { get; set; }
        /// <summary>
        /// 表示用レジスタマップデータクラス
        /// </summary>
        internal CViewDataRegisterMap ViewDataRegisterMap { get; set; }
        /// <summary>
        /// 表示用スレーブデバイスデータクラス
        /// </summary>
        internal CViewDataSlaveDevice ViewDataSlaveDevice { get; set; }

        /// <summary>
        /// Created at the end of each RenewProject pass that gets past the dialogs, and null before
        /// the first one; edit dialogs receive it to find the selected tabs and rows and whether
        /// they add or edit.
        /// </summary>
        internal CEditFormInformation EditFormInformation { get; set; }

        /// <summary>
        /// Carries what an edit dialog needs: the two tab controls whose selected tab and current
        /// row identify the target, plus a flag for adding versus editing.
        /// </summary>
        public class CEditFormInformation
        {
            /// <summary>
            /// 編集するアイテムを新規か
            /// </summary>
            public bool IsAppend { get; set; }
            /// <summary>
            /// 編集するアイテムが属するアイテムリストのタブコントロール
            /// </summary>
            public TabControl TabItemList { get; set; }
            /// <summary>
            /// 編集するアイテムが属するレジスタマップのタブコントロール
            /// </summary>
            public TabControl TabRegisterMap { get; set; }

            /// <summary>
            /// IsAppend starts false; each caller sets it just before opening a dialog, true for
            /// adding and catalog edits, false for register-map edits.
            /// </summary>
            public CEditFormInformation(TabControl tabItemList, TabControl tabRegisterMap)
            {
                this.IsAppend = false;
                this.TabItemList = tabItemList;
                this.TabRegisterMap = tabRegisterMap;
            }
        }

        internal int MasterDeviceNumOfNewProject { get; set; }

        internal int SlaveDeviceNumOfNewProject { get; set; }

        /// <summary>
        /// Null until Help Topics first opens the help window; later clicks reuse and activate the
        /// same instance.
        /// </summary>
        public FormHelp ViewHelp { get; set; }
        internal FormDeveloper ViewDeveloper { get; set; }

        /// <summary>
        /// Set in the constructor to the Developer menu item.
        /// </summary>
        internal ToolStripMenuItem MenuItemViewDeveloper { get; set; }

        /// <summary>
        /// Run/Stopを保持するか
        /// </summary>
        public bool IsKeepRunStop { get; set; }

		/// <summary>
		/// 開くプロジェクトファイルのパスとファイル名
		/// </summary>
        internal string ProjectFilePathAndName { get; set; }

		/// <summary>
		/// プロジェクト開く方法
		/// </summary>
        internal FormMain.EnumProjectOpenMode ProjectOpenMode { get; set; }

		/// <summary>
		/// 通信状態
		/// </summary>
        internal CComMain.EnumComResult ComResult { get; set; }

        /// <summary>
        /// 汎用ツールクラス
        /// </summary>
        internal CTools Tools { get; set; }

        /// <summary>
        /// 現在の状態データクラス
        /// </summary>
        internal CCurrentMode CurrentMode { get; set; }

        /// <summary>
        /// 表示文字列データクラス
        /// </summary>
        internal CDisplayString DisplayString { get; set; }

        /// <summary>
        /// 通信処理クラス
        /// </summary>
        internal CComMain ComMain { get; set; }

        /// <summary>
        /// データ変換処理クラス
        /// </summary>
        internal CConverter Converter { get; set; }

        /// <summary>
        /// データ処理ツールクラス
        /// </summary>
        internal CDataTools DataTools { get; set; }


        /// <summary>
        /// Numeric language id; the language handlers set 1033 or 1041 and copy it into CurrentMode
        /// as text, and it also names the folder of factory default maps.
        /// </summary>
        internal int LocaleId { get; set; }
        #endregion
        #region プロジェクトファイルを開く方法
        /// <summary>
        /// プロジェクトファイルを開く方法
        /// </summary>
        public enum EnumProjectOpenMode
        {
            /// <summary>
            /// 新規プロジェクトファイルを指定
            /// </summary>
            NewProject,
            /// <summary>
            /// 既存プロジェクトを開く
            /// </summary>
            ExistedProject,
            /// <summary>
            /// 時系列最新のプロジェクトファイルで開く
            /// </summary>
            RecentProject,
            /// <summary>
            /// 既定プロジェクトファイルで開く
            /// </summary>
            DefaultProject,
            /// <summary>
            /// このアプリケーションを終了する。
            /// </summary>
            ExitApplication,
            /// <summary>
            /// 新規プロジェクトファイルを指定 ウェルカムウィンドウ表示時
            /// </summary>
            WelcomeNewProject,
        }
        #endregion

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Standard dispose pattern: managed components are released only when called from
            // Dispose, then the base class runs.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainerDevice = new System.Windows.Forms.SplitContainer();
            this.groupBoxMasterDevice = new System.Windows.Forms.GroupBox();
            this.labelMasterDeviceName = new System.Windows.Forms.Label();
            this.pictureBoxMasterDeviceImage = new System.Windows.Forms.PictureBox();
            this.groupBoxSlaveDevice = new System.Windows.Forms.GroupBox();
            this.labelSlaveDeviceName = new System.Windows.Forms.Label();
            this.pictureBoxSlaveDeviceImage = new System.Windows.Forms.PictureBox();
            this.splitContainerItem_Map = new System.Windows.Forms.SplitContainer();
            this.splitContainerItemList = new System.Windows.Forms.SplitContainer();
            this.groupBoxItemList = new System.Windows.Forms.GroupBox();
            this.tabControlItemList = new System.Windows.Forms.TabControl();
            this.tabPageItemList1 = new System.Windows.Forms.TabPage();
            this.dataGridViewItemList1 = new System.Windows.Forms.DataGridView();
            this.tabPageItemList2 = new System.Windows.Forms.TabPage();
            this.dataGridViewItemList2 = new System.Windows.Forms.DataGridView();
            this.tabPageItemList3 = new System.Windows.Forms.TabPage();
            this.dataGridViewItemList3 = new System.Windows.Forms.DataGridView();
            this.tabPageItemList4 = new System.Windows.Forms.TabPage();
            this.dataGridViewItemList4 = new System.Windows.Forms.DataGridView();
            this.tabPageItemList5 = new System.Windows.Forms.TabPage();
            this.dataGridViewItemList5 = new System.Windows.Forms.DataGridView();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.groupBoxRegisterMap = new System.Windows.Forms.GroupBox();
            this.tabControlRegisterMap = new System.Windows.Forms.TabControl();
            this.tabPageRegisterMap1 = new System.Windows.Forms.TabPage();
            this.dataGridViewRegisterMap1 = new System.Windows.Forms.DataGridView();
            this.tabPageRegisterMap2 = new System.Windows.Forms.TabPage();
            this.dataGridViewRegisterMap2 = new System.Windows.Forms.DataGridView();
            this.tabPageRegisterMap3 = new System.Windows.Forms.TabPage();
            this.dataGridViewRegisterMap3 = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileExportWithPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFilePrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFilePageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileOpenWelcomeWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileOpenTheFactoryDefaultMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeviceSlaveDeviceSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDeviceDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeviceUpload = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeviceCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDeviceAddANewDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeviceDeleteADevice = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuDeviceMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDeviceMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCatalog = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCatalogEditThisItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCatalogAddToMyPage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCatalogAddToRegisterMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRegisterMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRegisterMapEditThisItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuRegisterMapDeleteThisItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuRegisterMapInsertBlanks = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRegisterMapTruncateBlanksAfterThisItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuRegisterMapUniformItemCountAfterThisItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuRegisterMapMoveCollectivelyAfterThisItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingEnglish1033 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingJapanese1041 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingKorean1042 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingTC1028 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingSC2052 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuSettingCheckTheLCID = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingConvertLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuSettingOption = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingCommMonitor = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingDeveloper = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSettingCommPort = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripCommButton = new System.Windows.Forms.ToolStrip();
            this.ButtonDownload = new System.Windows.Forms.ToolStripButton();
            this.ButtonUpload = new System.Windows.Forms.ToolStripButton();
            this.ButtonCompare = new System.Windows.Forms.ToolStripButton();
            this.timer1_FormMain = new System.Windows.Forms.Timer(this.components);
            this.panelClient = new System.Windows.Forms.Panel();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.enableShowTargetDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice)).BeginInit();
            this.splitContainerDevice.Panel1.SuspendLayout();
            this.splitContainerDevice.Panel2.SuspendLayout();
            this.splitContainerDevice.SuspendLayout();
            this.groupBoxMasterDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMasterDeviceImage)).BeginInit();
            this.groupBoxSlaveDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlaveDeviceImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerItem_Map)).BeginInit();
            this.splitContainerItem_Map.Panel1.SuspendLayout();
            this.splitContainerItem_Map.Panel2.SuspendLayout();
            this.splitContainerItem_Map.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerItemList)).BeginInit();
            this.splitContainerItemList.Panel1.SuspendLayout();
            this.splitContainerItemList.Panel2.SuspendLayout();
            this.splitContainerItemList.SuspendLayout();
            this.groupBoxItemList.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            this.tabPageItemList1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList1)).BeginInit();
            this.tabPageItemList2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList2)).BeginInit();
            this.tabPageItemList3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList3)).BeginInit();
            this.tabPageItemList4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList4)).BeginInit();
            this.tabPageItemList5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList5)).BeginInit();
            this.groupBoxRegisterMap.SuspendLayout();
            this.tabControlRegisterMap.SuspendLayout();
            this.tabPageRegisterMap1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisterMap1)).BeginInit();
            this.tabPageRegisterMap2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisterMap2)).BeginInit();
            this.tabPageRegisterMap3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisterMap3)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStripCommButton.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 24);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 1008);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 40);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerDevice);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainerItem_Map);
            this.splitContainer1.Size = new System.Drawing.Size(1322, 911);
            this.splitContainer1.SplitterDistance = 140;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainerDevice
            // 
            this.splitContainerDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDevice.Location = new System.Drawing.Point(0, 0);
            this.splitContainerDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerDevice.Name = "splitContainerDevice";
            this.splitContainerDevice.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDevice.Panel1
            // 
            this.splitContainerDevice.Panel1.Controls.Add(this.groupBoxMasterDevice);
            // 
            // splitContainerDevice.Panel2
            // 
            this.splitContainerDevice.Panel2.Controls.Add(this.groupBoxSlaveDevice);
            this.splitContainerDevice.Size = new System.Drawing.Size(140, 911);
            this.splitContainerDevice.SplitterDistance = 403;
            this.splitContainerDevice.SplitterWidth = 5;
            this.splitContainerDevice.TabIndex = 0;
            // 
            // groupBoxMasterDevice
            // 
            this.groupBoxMasterDevice.AutoSize = true;
            this.groupBoxMasterDevice.Controls.Add(this.labelMasterDeviceName);
            this.groupBoxMasterDevice.Controls.Add(this.pictureBoxMasterDeviceImage);
            this.groupBoxMasterDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMasterDevice.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMasterDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxMasterDevice.Name = "groupBoxMasterDevice";
            this.groupBoxMasterDevice.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxMasterDevice.Size = new System.Drawing.Size(140, 403);
            this.groupBoxMasterDevice.TabIndex = 0;
            this.groupBoxMasterDevice.TabStop = false;
            this.groupBoxMasterDevice.Text = "Master Device";
            // 
            // labelMasterDeviceName
            // 
            this.labelMasterDeviceName.AutoSize = true;
            this.labelMasterDeviceName.Location = new System.Drawing.Point(19, 30);
            this.labelMasterDeviceName.Name = "labelMasterDeviceName";
            this.labelMasterDeviceName.Size = new System.Drawing.Size(85, 15);
            this.labelMasterDeviceName.TabIndex = 1;
            this.labelMasterDeviceName.Text = "Device Name";
            // 
            // pictureBoxMasterDeviceImage
            // 
            this.pictureBoxMasterDeviceImage.Location = new System.Drawing.Point(19, 50);
            this.pictureBoxMasterDeviceImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxMasterDeviceImage.Name = "pictureBoxMasterDeviceImage";
            this.pictureBoxMasterDeviceImage.Size = new System.Drawing.Size(99, 99);
            this.pictureBoxMasterDeviceImage.TabIndex = 0;
            this.pictureBoxMasterDeviceImage.TabStop = false;
            // 
            // groupBoxSlaveDevice
            // 
            this.groupBoxSlaveDevice.AutoSize = true;
            this.groupBoxSlaveDevice.Controls.Add(this.labelSlaveDeviceName);
            this.groupBoxSlaveDevice.Controls.Add(this.pictureBoxSlaveDeviceImage);
            this.groupBoxSlaveDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSlaveDevice.Location = new System.Drawing.Point(0, 0);
            this.groupBoxSlaveDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxSlaveDevice.Name = "groupBoxSlaveDevice";
            this.groupBoxSlaveDevice.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxSlaveDevice.Size = new System.Drawing.Size(140, 503);
            this.groupBoxSlaveDevice.TabIndex = 1;
            this.groupBoxSlaveDevice.TabStop = false;
            this.groupBoxSlaveDevice.Text = "Slave Device";
            // 
            // labelSlaveDeviceName
            // 
            this.labelSlaveDeviceName.AutoSize = true;
            this.labelSlaveDeviceName.Location = new System.Drawing.Point(19, 30);
            this.labelSlaveDeviceName.Name = "labelSlaveDeviceName";
            this.labelSlaveDeviceName.Size = new System.Drawing.Size(85, 15);
            this.labelSlaveDeviceName.TabIndex = 3;
            this.labelSlaveDeviceName.Text = "Device Name";
            // 
            // pictureBoxSlaveDeviceImage
            // 
            this.pictureBoxSlaveDeviceImage.Location = new System.Drawing.Point(19, 50);
            this.pictureBoxSlaveDeviceImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxSlaveDeviceImage.Name = "pictureBoxSlaveDeviceImage";
            this.pictureBoxSlaveDeviceImage.Size = new System.Drawing.Size(99, 99);
            this.pictureBoxSlaveDeviceImage.TabIndex = 2;
            this.pictureBoxSlaveDeviceImage.TabStop = false;
            this.pictureBoxSlaveDeviceImage.DoubleClick += new System.EventHandler(this.pictureBoxSlaveDeviceImage_DoubleClick);
            // 
            // splitContainerItem_Map
            // 
            this.splitContainerItem_Map.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerItem_Map.Location = new System.Drawing.Point(0, 0);
            this.splitContainerItem_Map.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerItem_Map.Name = "splitContainerItem_Map";
            // 
            // splitContainerItem_Map.Panel1
            // 
            this.splitContainerItem_Map.Panel1.Controls.Add(this.splitContainerItemList);
            // 
            // splitContainerItem_Map.Panel2
            // 
            this.splitContainerItem_Map.Panel2.Controls.Add(this.groupBoxRegisterMap);
            this.splitContainerItem_Map.Size = new System.Drawing.Size(1177, 911);
            this.splitContainerItem_Map.SplitterDistance = 535;
            this.splitContainerItem_Map.SplitterWidth = 5;
            this.splitContainerItem_Map.TabIndex = 0;
            // 
            // splitContainerItemList
            // 
            this.splitContainerItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerItemList.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerItemList.IsSplitterFixed = true;
            this.splitContainerItemList.Location = new System.Drawing.Point(0, 0);
            this.splitContainerItemList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerItemList.Name = "splitContainerItemList";
            // 
            // splitContainerItemList.Panel1
            // 
            this.splitContainerItemList.Panel1.Controls.Add(this.groupBoxItemList);
            // 
            // splitContainerItemList.Panel2
            // 
            this.splitContainerItemList.Panel2.Controls.Add(this.buttonAdd);
            this.splitContainerItemList.Size = new System.Drawing.Size(535, 911);
            this.splitContainerItemList.SplitterDistance = 445;
            this.splitContainerItemList.SplitterWidth = 5;
            this.splitContainerItemList.TabIndex = 4;
            // 
            // groupBoxItemList
            // 
            this.groupBoxItemList.Controls.Add(this.tabControlItemList);
            this.groupBoxItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxItemList.Location = new System.Drawing.Point(0, 0);
            this.groupBoxItemList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxItemList.Name = "groupBoxItemList";
            this.groupBoxItemList.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxItemList.Size = new System.Drawing.Size(445, 911);
            this.groupBoxItemList.TabIndex = 0;
            this.groupBoxItemList.TabStop = false;
            this.groupBoxItemList.Text = "Item List";
            // 
            // tabControlItemList
            // 
            this.tabControlItemList.Controls.Add(this.tabPageItemList1);
            this.tabControlItemList.Controls.Add(this.tabPageItemList2);
            this.tabControlItemList.Controls.Add(this.tabPageItemList3);
            this.tabControlItemList.Controls.Add(this.tabPageItemList4);
            this.tabControlItemList.Controls.Add(this.tabPageItemList5);
            this.tabControlItemList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlItemList.Location = new System.Drawing.Point(3, 20);
            this.tabControlItemList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlItemList.Name = "tabControlItemList";
            this.tabControlItemList.SelectedIndex = 0;
            this.tabControlItemList.Size = new System.Drawing.Size(439, 887);
            this.tabControlItemList.TabIndex = 2;
            this.tabControlItemList.SelectedIndexChanged += new System.EventHandler(this.tabControlItemList_SelectedIndexChanged);
            // 
            // tabPageItemList1
            // 
            this.tabPageItemList1.Controls.Add(this.dataGridViewItemList1);
            this.tabPageItemList1.Location = new System.Drawing.Point(4, 24);
            this.tabPageItemList1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageItemList1.Name = "tabPageItemList1";
            this.tabPageItemList1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageItemList1.Size = new System.Drawing.Size(431, 859);
            this.tabPageItemList1.TabIndex = 0;
            this.tabPageItemList1.Text = "tabPage1";
            this.tabPageItemList1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewItemList1
            // 
            this.dataGridViewItemList1.AllowUserToAddRows = false;
            this.dataGridViewItemList1.AllowUserToDeleteRows = false;
            this.dataGridViewItemList1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewItemList1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewItemList1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItemList1.Location = new System.Drawing.Point(7, 8);
            this.dataGridViewItemList1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewItemList1.Name = "dataGridViewItemList1";
            this.dataGridViewItemList1.RowHeadersVisible = false;
            this.dataGridViewItemList1.RowTemplate.Height = 21;
            this.dataGridViewItemList1.Size = new System.Drawing.Size(416, 710);
            this.dataGridViewItemList1.TabIndex = 0;
            this.dataGridViewItemList1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItemList1_CellDoubleClick);
            // 
            // tabPageItemList2
            // 
            this.tabPageItemList2.Controls.Add(this.dataGridViewItemList2);
            this.tabPageItemList2.Location = new System.Drawing.Point(4, 22);
            this.tabPageItemList2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageItemList2.Name = "tabPageItemList2";
            this.tabPageItemList2.Size = new System.Drawing.Size(431, 865);
            this.tabPageItemList2.TabIndex = 1;
            this.tabPageItemList2.Text = "tabPage2";
            this.tabPageItemList2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewItemList2
            // 
            this.dataGridViewItemList2.AllowUserToAddRows = false;
            this.dataGridViewItemList2.AllowUserToDeleteRows = false;
            this.dataGridViewItemList2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewItemList2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItemList2.Location = new System.Drawing.Point(7, 9);
            this.dataGridViewItemList2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewItemList2.Name = "dataGridViewItemList2";
            this.dataGridViewItemList2.RowHeadersVisible = false;
            this.dataGridViewItemList2.RowTemplate.Height = 21;
            this.dataGridViewItemList2.Size = new System.Drawing.Size(418, 841);
            this.dataGridViewItemList2.TabIndex = 1;
            this.dataGridViewItemList2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItemList1_CellDoubleClick);
            // 
            // tabPageItemList3
            // 
            this.tabPageItemList3.Controls.Add(this.dataGridViewItemList3);
            this.tabPageItemList3.Location = new System.Drawing.Point(4, 22);
            this.tabPageItemList3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageItemList3.Name = "tabPageItemList3";
            this.tabPageItemList3.Size = new System.Drawing.Size(431, 865);
            this.tabPageItemList3.TabIndex = 2;
            this.tabPageItemList3.Text = "tabPage3";
            this.tabPageItemList3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewItemList3
            // 
            this.dataGridViewItemList3.AllowUserToAddRows = false;
            this.dataGridViewItemList3.AllowUserToDeleteRows = false;
            this.dataGridViewItemList3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewItemList3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItemList3.Location = new System.Drawing.Point(7, 9);
            this.dataGridViewItemList3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewItemList3.Name = "dataGridViewItemList3";
            this.dataGridViewItemList3.RowHeadersVisible = false;
            this.dataGridViewItemList3.RowTemplate.Height = 21;
            this.dataGridViewItemList3.Size = new System.Drawing.Size(418, 841);
            this.dataGridViewItemList3.TabIndex = 1;
            this.dataGridViewItemList3.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItemList1_CellDoubleClick);
            // 
            // tabPageItemList4
            // 
            this.tabPageItemList4.Controls.Add(this.dataGridViewItemList4);
            this.tabPageItemList4.Location = new System.Drawing.Point(4, 22);
            this.tabPageItemList4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageItemList4.Name = "tabPageItemList4";
            this.tabPageItemList4.Size = new System.Drawing.Size(431, 865);
            this.tabPageItemList4.TabIndex = 3;
            this.tabPageItemList4.Text = "tabPage4";
            this.tabPageItemList4.UseVisualStyleBackColor = true;
            // 
            // dataGridViewItemList4
            // 
            this.dataGridViewItemList4.AllowUserToAddRows = false;
            this.dataGridViewItemList4.AllowUserToDeleteRows = false;
            this.dataGridViewItemList4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewItemList4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItemList4.Location = new System.Drawing.Point(7, 9);
            this.dataGridViewItemList4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewItemList4.Name = "dataGridViewItemList4";
            this.dataGridViewItemList4.RowHeadersVisible = false;
            this.dataGridViewItemList4.RowTemplate.Height = 21;
            this.dataGridViewItemList4.Size = new System.Drawing.Size(418, 841);
            this.dataGridViewItemList4.TabIndex = 2;
            this.dataGridViewItemList4.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItemList1_CellDoubleClick);
            // 
            // tabPageItemList5
            // 
            this.tabPageItemList5.Controls.Add(this.dataGridViewItemList5);
            this.tabPageItemList5.Location = new System.Drawing.Point(4, 22);
            this.tabPageItemList5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageItemList5.Name = "tabPageItemList5";
            this.tabPageItemList5.Size = new System.Drawing.Size(431, 865);
            this.tabPageItemList5.TabIndex = 4;
            this.tabPageItemList5.Text = "tabPage5";
            this.tabPageItemList5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewItemList5
            // 
            this.dataGridViewItemList5.AllowUserToAddRows = false;
            this.dataGridViewItemList5.AllowUserToDeleteRows = false;
            this.dataGridViewItemList5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewItemList5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItemList5.Location = new System.Drawing.Point(7, 9);
            this.dataGridViewItemList5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewItemList5.Name = "dataGridViewItemList5";
            this.dataGridViewItemList5.RowHeadersVisible = false;
            this.dataGridViewItemList5.RowTemplate.Height = 21;
            this.dataGridViewItemList5.Size = new System.Drawing.Size(418, 841);
            this.dataGridViewItemList5.TabIndex = 2;
            this.dataGridViewItemList5.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewItemList1_CellDoubleClick);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject("buttonAdd.Image")));
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonAdd.Location = new System.Drawing.Point(5, 350);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 82);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // groupBoxRegisterMap
            // 
            this.groupBoxRegisterMap.Controls.Add(this.tabControlRegisterMap);
            this.groupBoxRegisterMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxRegisterMap.Location = new System.Drawing.Point(0, 0);
            this.groupBoxRegisterMap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxRegisterMap.Name = "groupBoxRegisterMap";
            this.groupBoxRegisterMap.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBoxRegisterMap.Size = new System.Drawing.Size(637, 911);
            this.groupBoxRegisterMap.TabIndex = 4;
            this.groupBoxRegisterMap.TabStop = false;
            this.groupBoxRegisterMap.Text = "Register Map";
            // 
            // tabControlRegisterMap
            // 
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap1);
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap2);
            this.tabControlRegisterMap.Controls.Add(this.tabPageRegisterMap3);
            this.tabControlRegisterMap.Location = new System.Drawing.Point(0, 22);
            this.tabControlRegisterMap.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlRegisterMap.Name = "tabControlRegisterMap";
            this.tabControlRegisterMap.SelectedIndex = 0;
            this.tabControlRegisterMap.Size = new System.Drawing.Size(633, 818);
            this.tabControlRegisterMap.TabIndex = 0;
            this.tabControlRegisterMap.SelectedIndexChanged += new System.EventHandler(this.tabControlRegisterMap_SelectedIndexChanged);
            this.tabControlRegisterMap.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControlRegisterMap_KeyDown);
            // 
            // tabPageRegisterMap1
            // 
            this.tabPageRegisterMap1.Controls.Add(this.dataGridViewRegisterMap1);
            this.tabPageRegisterMap1.Location = new System.Drawing.Point(4, 24);
            this.tabPageRegisterMap1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRegisterMap1.Name = "tabPageRegisterMap1";
            this.tabPageRegisterMap1.Size = new System.Drawing.Size(625, 790);
            this.tabPageRegisterMap1.TabIndex = 0;
            this.tabPageRegisterMap1.Text = "tabPage1";
            this.tabPageRegisterMap1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRegisterMap1
            // 
            this.dataGridViewRegisterMap1.AllowDrop = true;
            this.dataGridViewRegisterMap1.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap1.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewRegisterMap1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRegisterMap1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRegisterMap1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap1.MultiSelect = false;
            this.dataGridViewRegisterMap1.Name = "dataGridViewRegisterMap1";
            this.dataGridViewRegisterMap1.RowHeadersVisible = false;
            this.dataGridViewRegisterMap1.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRegisterMap1.Size = new System.Drawing.Size(625, 790);
            this.dataGridViewRegisterMap1.TabIndex = 0;
            this.dataGridViewRegisterMap1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegisterMap1_CellDoubleClick);
            // 
            // tabPageRegisterMap2
            // 
            this.tabPageRegisterMap2.Controls.Add(this.dataGridViewRegisterMap2);
            this.tabPageRegisterMap2.Location = new System.Drawing.Point(4, 22);
            this.tabPageRegisterMap2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRegisterMap2.Name = "tabPageRegisterMap2";
            this.tabPageRegisterMap2.Size = new System.Drawing.Size(625, 792);
            this.tabPageRegisterMap2.TabIndex = 1;
            this.tabPageRegisterMap2.Text = "tabPage2";
            this.tabPageRegisterMap2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRegisterMap2
            // 
            this.dataGridViewRegisterMap2.AllowDrop = true;
            this.dataGridViewRegisterMap2.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap2.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRegisterMap2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRegisterMap2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap2.Name = "dataGridViewRegisterMap2";
            this.dataGridViewRegisterMap2.RowHeadersVisible = false;
            this.dataGridViewRegisterMap2.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap2.Size = new System.Drawing.Size(625, 792);
            this.dataGridViewRegisterMap2.TabIndex = 2;
            this.dataGridViewRegisterMap2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegisterMap1_CellDoubleClick);
            // 
            // tabPageRegisterMap3
            // 
            this.tabPageRegisterMap3.Controls.Add(this.dataGridViewRegisterMap3);
            this.tabPageRegisterMap3.Location = new System.Drawing.Point(4, 22);
            this.tabPageRegisterMap3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageRegisterMap3.Name = "tabPageRegisterMap3";
            this.tabPageRegisterMap3.Size = new System.Drawing.Size(625, 792);
            this.tabPageRegisterMap3.TabIndex = 2;
            this.tabPageRegisterMap3.Text = "tabPage3";
            this.tabPageRegisterMap3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRegisterMap3
            // 
            this.dataGridViewRegisterMap3.AllowDrop = true;
            this.dataGridViewRegisterMap3.AllowUserToAddRows = false;
            this.dataGridViewRegisterMap3.AllowUserToDeleteRows = false;
            this.dataGridViewRegisterMap3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRegisterMap3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRegisterMap3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRegisterMap3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewRegisterMap3.Name = "dataGridViewRegisterMap3";
            this.dataGridViewRegisterMap3.RowHeadersVisible = false;
            this.dataGridViewRegisterMap3.RowTemplate.Height = 21;
            this.dataGridViewRegisterMap3.Size = new System.Drawing.Size(625, 792);
            this.dataGridViewRegisterMap3.TabIndex = 3;
            this.dataGridViewRegisterMap3.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRegisterMap1_CellDoubleClick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuDevice,
            this.MenuItemCatalog,
            this.MenuRegisterMap,
            this.MenuSetting,
            this.MenuHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1325, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFileNew,
            this.MenuFileOpen,
            this.MenuFileSave,
            this.MenuFileSaveAs,
            this.toolStripSeparator1,
            this.MenuFileExport,
            this.MenuFileExportWithPreview,
            this.toolStripSeparator2,
            this.MenuFilePrint,
            this.MenuFilePageSetup,
            this.toolStripSeparator3,
            this.MenuFileOpenWelcomeWindow,
            this.MenuFileOpenTheFactoryDefaultMap,
            this.toolStripSeparator4,
            this.MenuFileExit});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(56, 20);
            this.MenuFile.Text = "File(&F)";
            this.MenuFile.DropDownOpened += new System.EventHandler(this.MenuFileDropDownOpend);
            // 
            // MenuFileNew
            // 
            this.MenuFileNew.Name = "MenuFileNew";
            this.MenuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenuFileNew.Size = new System.Drawing.Size(263, 22);
            this.MenuFileNew.Text = "New(&N)";
            this.MenuFileNew.Click += new System.EventHandler(this.MenuFileNew_Click);
            // 
            // MenuFileOpen
            // 
            this.MenuFileOpen.Name = "MenuFileOpen";
            this.MenuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuFileOpen.Size = new System.Drawing.Size(263, 22);
            this.MenuFileOpen.Text = "Open...(&O)";
            this.MenuFileOpen.Click += new System.EventHandler(this.MenuFileOpen_Click);
            // 
            // MenuFileSave
            // 
            this.MenuFileSave.Name = "MenuFileSave";
            this.MenuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.MenuFileSave.Size = new System.Drawing.Size(263, 22);
            this.MenuFileSave.Text = "Save(&S)";
            this.MenuFileSave.Click += new System.EventHandler(this.MenuFileSave_Click);
            // 
            // MenuFileSaveAs
            // 
            this.MenuFileSaveAs.Name = "MenuFileSaveAs";
            this.MenuFileSaveAs.Size = new System.Drawing.Size(263, 22);
            this.MenuFileSaveAs.Text = "Save As...(&A)";
            this.MenuFileSaveAs.Click += new System.EventHandler(this.MenuFileSaveAs_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(260, 6);
            // 
            // MenuFileExport
            // 
            this.MenuFileExport.Name = "MenuFileExport";
            this.MenuFileExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.MenuFileExport.Size = new System.Drawing.Size(263, 22);
            this.MenuFileExport.Text = "Export...(&E)";
            this.MenuFileExport.Click += new System.EventHandler(this.MenuFileExport_Click);
            // 
            // MenuFileExportWithPreview
            // 
            this.MenuFileExportWithPreview.Name = "MenuFileExportWithPreview";
            this.MenuFileExportWithPreview.Size = new System.Drawing.Size(263, 22);
            this.MenuFileExportWithPreview.Text = "Export with Preview...(&V)";
            this.MenuFileExportWithPreview.Click += new System.EventHandler(this.MenuFileExportWithPreview_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(260, 6);
            // 
            // MenuFilePrint
            // 
            this.MenuFilePrint.Enabled = false;
            this.MenuFilePrint.Name = "MenuFilePrint";
            this.MenuFilePrint.Size = new System.Drawing.Size(263, 22);
            this.MenuFilePrint.Text = "Print...(&P)";
            this.MenuFilePrint.Visible = false;
            this.MenuFilePrint.Click += new System.EventHandler(this.MenuFilePrint_Click);
            // 
            // MenuFilePageSetup
            // 
            this.MenuFilePageSetup.Enabled = false;
            this.MenuFilePageSetup.Name = "MenuFilePageSetup";
            this.MenuFilePageSetup.Size = new System.Drawing.Size(263, 22);
            this.MenuFilePageSetup.Text = "Page Setup...(&U)";
            this.MenuFilePageSetup.Visible = false;
            this.MenuFilePageSetup.Click += new System.EventHandler(this.MenuFilePageSetup_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(260, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // MenuFileOpenWelcomeWindow
            // 
            this.MenuFileOpenWelcomeWindow.Name = "MenuFileOpenWelcomeWindow";
            this.MenuFileOpenWelcomeWindow.Size = new System.Drawing.Size(263, 22);
            this.MenuFileOpenWelcomeWindow.Text = "Open Welcome Window...(&W)";
            this.MenuFileOpenWelcomeWindow.Click += new System.EventHandler(this.MenuFileWelcomeWindow_Click);
            // 
            // MenuFileOpenTheFactoryDefaultMap
            // 
            this.MenuFileOpenTheFactoryDefaultMap.Name = "MenuFileOpenTheFactoryDefaultMap";
            this.MenuFileOpenTheFactoryDefaultMap.Size = new System.Drawing.Size(263, 22);
            this.MenuFileOpenTheFactoryDefaultMap.Text = "Write the Factory &Default Map...";
            this.MenuFileOpenTheFactoryDefaultMap.Click += new System.EventHandler(this.MenuFileOpenTheFactoryDefaultMap_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(260, 6);
            // 
            // MenuFileExit
            // 
            this.MenuFileExit.Name = "MenuFileExit";
            this.MenuFileExit.Size = new System.Drawing.Size(263, 22);
            this.MenuFileExit.Text = "Exit(&X)";
            this.MenuFileExit.Click += new System.EventHandler(this.MenuFileExit_Click);
            // 
            // MenuDevice
            // 
            this.MenuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuDeviceSlaveDeviceSetting,
            this.toolStripSeparator5,
            this.MenuDeviceDownload,
            this.MenuDeviceUpload,
            this.MenuDeviceCompare,
            this.toolStripSeparator6,
            this.MenuDeviceAddANewDevice,
            this.MenuDeviceDeleteADevice,
            this.toolStripSeparator7,
            this.MenuDeviceMoveUp,
            this.MenuDeviceMoveDown});
            this.MenuDevice.Name = "MenuDevice";
            this.MenuDevice.Size = new System.Drawing.Size(77, 20);
            this.MenuDevice.Text = "Device(&D)";
            // 
            // MenuDeviceSlaveDeviceSetting
            // 
            this.MenuDeviceSlaveDeviceSetting.Name = "MenuDeviceSlaveDeviceSetting";
            this.MenuDeviceSlaveDeviceSetting.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceSlaveDeviceSetting.Text = "Slave Device Setting...(&A)";
            this.MenuDeviceSlaveDeviceSetting.Click += new System.EventHandler(this.MenuDeviceSlaveDeviceSetting_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(289, 6);
            // 
            // MenuDeviceDownload
            // 
            this.MenuDeviceDownload.Name = "MenuDeviceDownload";
            this.MenuDeviceDownload.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenuDeviceDownload.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceDownload.Text = "Download(PC->Device)(&D)";
            this.MenuDeviceDownload.Click += new System.EventHandler(this.MenuDeviceDownload_Click);
            // 
            // MenuDeviceUpload
            // 
            this.MenuDeviceUpload.Name = "MenuDeviceUpload";
            this.MenuDeviceUpload.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.MenuDeviceUpload.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceUpload.Text = "Upload(PC<-Device)(&U)";
            this.MenuDeviceUpload.Click += new System.EventHandler(this.MenuDeviceUpload_Click);
            // 
            // MenuDeviceCompare
            // 
            this.MenuDeviceCompare.Name = "MenuDeviceCompare";
            this.MenuDeviceCompare.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuDeviceCompare.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceCompare.Text = "Compare(PC<->Device)...(&O)";
            this.MenuDeviceCompare.Click += new System.EventHandler(this.MenuDeviceCompare_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(289, 6);
            this.toolStripSeparator6.Visible = false;
            // 
            // MenuDeviceAddANewDevice
            // 
            this.MenuDeviceAddANewDevice.Enabled = false;
            this.MenuDeviceAddANewDevice.Name = "MenuDeviceAddANewDevice";
            this.MenuDeviceAddANewDevice.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceAddANewDevice.Text = "Add a New Device...(&N)";
            this.MenuDeviceAddANewDevice.Visible = false;
            this.MenuDeviceAddANewDevice.Click += new System.EventHandler(this.MenuDeviceAddANewDevice_Click);
            // 
            // MenuDeviceDeleteADevice
            // 
            this.MenuDeviceDeleteADevice.Enabled = false;
            this.MenuDeviceDeleteADevice.Name = "MenuDeviceDeleteADevice";
            this.MenuDeviceDeleteADevice.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceDeleteADevice.Text = "Delete a Device(&L)";
            this.MenuDeviceDeleteADevice.Visible = false;
            this.MenuDeviceDeleteADevice.Click += new System.EventHandler(this.MenuDeviceDeleteADevice_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(289, 6);
            this.toolStripSeparator7.Visible = false;
            // 
            // MenuDeviceMoveUp
            // 
            this.MenuDeviceMoveUp.Enabled = false;
            this.MenuDeviceMoveUp.Name = "MenuDeviceMoveUp";
            this.MenuDeviceMoveUp.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceMoveUp.Text = "Move Up(&P)";
            this.MenuDeviceMoveUp.Visible = false;
            this.MenuDeviceMoveUp.Click += new System.EventHandler(this.MenuDeviceMoveUp_Click);
            // 
            // MenuDeviceMoveDown
            // 
            this.MenuDeviceMoveDown.Enabled = false;
            this.MenuDeviceMoveDown.Name = "MenuDeviceMoveDown";
            this.MenuDeviceMoveDown.Size = new System.Drawing.Size(292, 22);
            this.MenuDeviceMoveDown.Text = "Move Down(&N)";
            this.MenuDeviceMoveDown.Visible = false;
            this.MenuDeviceMoveDown.Click += new System.EventHandler(this.MenuDeviceMoveDown_Click);
            // 
            // MenuItemCatalog
            // 
            this.MenuItemCatalog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCatalogEditThisItem,
            this.toolStripSeparator8,
            this.MenuItemCatalogAddToMyPage,
            this.toolStripSeparator9,
            this.MenuItemCatalogAddToRegisterMap});
            this.MenuItemCatalog.Name = "MenuItemCatalog";
            this.MenuItemCatalog.Size = new System.Drawing.Size(111, 20);
            this.MenuItemCatalog.Text = "Item Catalog(&I)";
            // 
            // MenuItemCatalogEditThisItem
            // 
            this.MenuItemCatalogEditThisItem.Name = "MenuItemCatalogEditThisItem";
            this.MenuItemCatalogEditThisItem.Size = new System.Drawing.Size(222, 22);
            this.MenuItemCatalogEditThisItem.Text = "Edit this Item...(&E)";
            this.MenuItemCatalogEditThisItem.Click += new System.EventHandler(this.MenuItemCatalogEditThisItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(219, 6);
            // 
            // MenuItemCatalogAddToMyPage
            // 
            this.MenuItemCatalogAddToMyPage.Name = "MenuItemCatalogAddToMyPage";
            this.MenuItemCatalogAddToMyPage.Size = new System.Drawing.Size(222, 22);
            this.MenuItemCatalogAddToMyPage.Text = "Add to \"My Page\"(&M)";
            this.MenuItemCatalogAddToMyPage.Click += new System.EventHandler(this.MenuItemCatalogAddToMyPage_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(219, 6);
            // 
            // MenuItemCatalogAddToRegisterMap
            // 
            this.MenuItemCatalogAddToRegisterMap.Name = "MenuItemCatalogAddToRegisterMap";
            this.MenuItemCatalogAddToRegisterMap.Size = new System.Drawing.Size(222, 22);
            this.MenuItemCatalogAddToRegisterMap.Text = "Add to Register Map...(&R)";
            this.MenuItemCatalogAddToRegisterMap.Click += new System.EventHandler(this.MenuItemCatalogAddToRegisterMap_Click);
            // 
            // MenuRegisterMap
            // 
            this.MenuRegisterMap.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuRegisterMapEditThisItem,
            this.toolStripSeparator10,
            this.MenuRegisterMapDeleteThisItem,
            this.toolStripSeparator11,
            this.MenuRegisterMapInsertBlanks,
            this.MenuRegisterMapTruncateBlanksAfterThisItem,
            this.toolStripSeparator13,
            this.MenuRegisterMapUniformItemCountAfterThisItem,
            this.toolStripSeparator12,
            this.MenuRegisterMapMoveCollectivelyAfterThisItem});
            this.MenuRegisterMap.Name = "MenuRegisterMap";
            this.MenuRegisterMap.Size = new System.Drawing.Size(113, 20);
            this.MenuRegisterMap.Text = "Register Map(&R)";
            // 
            // MenuRegisterMapEditThisItem
            // 
            this.MenuRegisterMapEditThisItem.Name = "MenuRegisterMapEditThisItem";
            this.MenuRegisterMapEditThisItem.Size = new System.Drawing.Size(313, 22);
            this.MenuRegisterMapEditThisItem.Text = "Edit this Item...(&E)";
            this.MenuRegisterMapEditThisItem.Click += new System.EventHandler(this.MenuRegisterMapEditThisItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(310, 6);
            // 
            // MenuRegisterMapDeleteThisItem
            // 
            this.MenuRegisterMapDeleteThisItem.Name = "MenuRegisterMapDeleteThisItem";
            this.MenuRegisterMapDeleteThisItem.Size = new System.Drawing.Size(313, 22);
            this.MenuRegisterMapDeleteThisItem.Text = "Delete this Item(&D)";
            this.MenuRegisterMapDeleteThisItem.Click += new System.EventHandler(this.MenuRegisterMapDeleteThisItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(310, 6);
            // 
            // MenuRegisterMapInsertBlanks
            // 
            this.MenuRegisterMapInsertBlanks.Name = "MenuRegisterMapInsertBlanks";
            this.MenuRegisterMapInsertBlanks.Size = new System.Drawing.Size(313, 22);
            this.MenuRegisterMapInsertBlanks.Text = "Insert Blanks...(&I)";
            this.MenuRegisterMapInsertBlanks.Click += new System.EventHandler(this.MenuRegisterMapInsertBlanks_Click);
            // 
            // MenuRegisterMapTruncateBlanksAfterThisItem
            // 
            this.MenuRegisterMapTruncateBlanksAfterThisItem.Name = "MenuRegisterMapTruncateBlanksAfterThisItem";
            this.MenuRegisterMapTruncateBlanksAfterThisItem.Size = new System.Drawing.Size(313, 22);
            this.MenuRegisterMapTruncateBlanksAfterThisItem.Text = "Truncate Blanks after this Item(&T)";
            this.MenuRegisterMapTruncateBlanksAfterThisItem.Click += new System.EventHandler(this.MenuRegisterMapTruncateBlanksAfterThisItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(310, 6);
            // 
            // MenuRegisterMapUniformItemCountAfterThisItem
            // 
            this.MenuRegisterMapUniformItemCountAfterThisItem.Name = "MenuRegisterMapUniformItemCountAfterThisItem";
            this.MenuRegisterMapUniformItemCountAfterThisItem.Size = new System.Drawing.Size(313, 22);
            this.MenuRegisterMapUniformItemCountAfterThisItem.Text = "Uniform Item Count after this Item...(&U)";
            this.MenuRegisterMapUniformItemCountAfterThisItem.Click += new System.EventHandler(this.MenuRegisterMapUniformItemCountAfterThisItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(310, 6);
            // 
            // MenuRegisterMapMoveCollectivelyAfterThisItem
            // 
            this.MenuRegisterMapMoveCollectivelyAfterThisItem.Name = "MenuRegisterMapMoveCollectivelyAfterThisItem";
            this.MenuRegisterMapMoveCollectivelyAfterThisItem.Size = new System.Drawing.Size(313, 22);
            this.MenuRegisterMapMoveCollectivelyAfterThisItem.Text = "Move Collectively after this Item...(&M)";
            this.MenuRegisterMapMoveCollectivelyAfterThisItem.Click += new System.EventHandler(this.MenuRegisterMapMoveCollectivelyAfterThisItem_Click);
            // 
            // MenuSetting
            // 
            this.MenuSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSettingLanguage,
            this.MenuSettingFont,
            this.toolStripSeparator15,
            this.MenuSettingOption,
            this.MenuSettingCommPort,
            this.toolStripSeparator16,
            this.enableShowTargetDeviceToolStripMenuItem});
            this.MenuSetting.Name = "MenuSetting";
            this.MenuSetting.Size = new System.Drawing.Size(79, 20);
            this.MenuSetting.Text = "Setting(&S)";
            // 
            // MenuSettingLanguage
            // 
            this.MenuSettingLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSettingEnglish1033,
            this.MenuSettingJapanese1041,
            this.MenuSettingKorean1042,
            this.MenuSettingTC1028,
            this.MenuSettingSC2052,
            this.toolStripSeparator14,
            this.MenuSettingCheckTheLCID,
            this.MenuSettingConvertLanguage});
            this.MenuSettingLanguage.Name = "MenuSettingLanguage";
            this.MenuSettingLanguage.Size = new System.Drawing.Size(221, 22);
            this.MenuSettingLanguage.Text = "Language(&L)";
            // 
            // MenuSettingEnglish1033
            // 
            this.MenuSettingEnglish1033.Name = "MenuSettingEnglish1033";
            this.MenuSettingEnglish1033.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingEnglish1033.Text = "English(1033)(&E)";
            this.MenuSettingEnglish1033.Click += new System.EventHandler(this.MenuSettingEnglish1033_Click);
            // 
            // MenuSettingJapanese1041
            // 
            this.MenuSettingJapanese1041.Name = "MenuSettingJapanese1041";
            this.MenuSettingJapanese1041.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingJapanese1041.Text = "Japanese(1041)(&J)";
            this.MenuSettingJapanese1041.Click += new System.EventHandler(this.MenuSettingJapanese1041_Click);
            // 
            // MenuSettingKorean1042
            // 
            this.MenuSettingKorean1042.Enabled = false;
            this.MenuSettingKorean1042.Name = "MenuSettingKorean1042";
            this.MenuSettingKorean1042.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingKorean1042.Text = "Korean(1042)(&K)";
            // 
            // MenuSettingTC1028
            // 
            this.MenuSettingTC1028.Enabled = false;
            this.MenuSettingTC1028.Name = "MenuSettingTC1028";
            this.MenuSettingTC1028.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingTC1028.Text = "Traditional Chinese(1028)(&T)";
            // 
            // MenuSettingSC2052
            // 
            this.MenuSettingSC2052.Enabled = false;
            this.MenuSettingSC2052.Name = "MenuSettingSC2052";
            this.MenuSettingSC2052.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingSC2052.Text = "Simplified Chinese(2052)(&S)";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(286, 6);
            // 
            // MenuSettingCheckTheLCID
            // 
            this.MenuSettingCheckTheLCID.Name = "MenuSettingCheckTheLCID";
            this.MenuSettingCheckTheLCID.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingCheckTheLCID.Text = "Check the LCID";
            this.MenuSettingCheckTheLCID.Click += new System.EventHandler(this.MenuSettingCheckTheLCID_Click);
            // 
            // MenuSettingConvertLanguage
            // 
            this.MenuSettingConvertLanguage.Name = "MenuSettingConvertLanguage";
            this.MenuSettingConvertLanguage.Size = new System.Drawing.Size(289, 22);
            this.MenuSettingConvertLanguage.Text = "Convert project to selected language";
            this.MenuSettingConvertLanguage.Click += new System.EventHandler(this.MenuSettingConvert_Click);
            // 
            // MenuSettingFont
            // 
            this.MenuSettingFont.Name = "MenuSettingFont";
            this.MenuSettingFont.Size = new System.Drawing.Size(221, 22);
            this.MenuSettingFont.Text = "Font(&F)...";
            this.MenuSettingFont.Click += new System.EventHandler(this.MenuSettingFont_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(218, 6);
            // 
            // MenuSettingOption
            // 
            this.MenuSettingOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuSettingCommMonitor,
            this.MenuSettingDeveloper});
            this.MenuSettingOption.Name = "MenuSettingOption";
            this.MenuSettingOption.Size = new System.Drawing.Size(221, 22);
            this.MenuSettingOption.Text = "Option(&O)";
            // 
            // MenuSettingCommMonitor
            // 
            this.MenuSettingCommMonitor.Name = "MenuSettingCommMonitor";
            this.MenuSettingCommMonitor.Size = new System.Drawing.Size(185, 22);
            this.MenuSettingCommMonitor.Text = "Comm. Monitor(&M)";
            this.MenuSettingCommMonitor.Click += new System.EventHandler(this.MenuSettingCommMonitor_Click);
            // 
            // MenuSettingDeveloper
            // 
            this.MenuSettingDeveloper.Name = "MenuSettingDeveloper";
            this.MenuSettingDeveloper.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.MenuSettingDeveloper.Size = new System.Drawing.Size(185, 22);
            this.MenuSettingDeveloper.Text = "Developer";
            this.MenuSettingDeveloper.Click += new System.EventHandler(this.MenuSettingDeveloper_Click);
            // 
            // MenuSettingCommPort
            // 
            this.MenuSettingCommPort.Name = "MenuSettingCommPort";
            this.MenuSettingCommPort.Size = new System.Drawing.Size(221, 22);
            this.MenuSettingCommPort.Text = "Comm. Port...(&P)";
            this.MenuSettingCommPort.Click += new System.EventHandler(this.MenuSettingCommPort_Click);
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuHelpHelpTopics,
            this.MenuHelpAbout});
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Size = new System.Drawing.Size(64, 20);
            this.MenuHelp.Text = "Help(&H)";
            // 
            // MenuHelpHelpTopics
            // 
            this.MenuHelpHelpTopics.Name = "MenuHelpHelpTopics";
            this.MenuHelpHelpTopics.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenuHelpHelpTopics.Size = new System.Drawing.Size(180, 22);
            this.MenuHelpHelpTopics.Text = "Help Topics(&H)";
            this.MenuHelpHelpTopics.Click += new System.EventHandler(this.MenuHelpHelpTopics_Click);
            // 
            // MenuHelpAbout
            // 
            this.MenuHelpAbout.Name = "MenuHelpAbout";
            this.MenuHelpAbout.Size = new System.Drawing.Size(180, 22);
            this.MenuHelpAbout.Text = "About(&A)";
            this.MenuHelpAbout.Click += new System.EventHandler(this.MenuHelpAbout_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(3, 1011);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(19, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripCommButton
            // 
            this.toolStripCommButton.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripCommButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ButtonDownload,
            this.ButtonUpload,
            this.ButtonCompare});
            this.toolStripCommButton.Location = new System.Drawing.Point(3, 24);
            this.toolStripCommButton.Name = "toolStripCommButton";
            this.toolStripCommButton.Size = new System.Drawing.Size(1322, 25);
            this.toolStripCommButton.TabIndex = 4;
            this.toolStripCommButton.Text = "toolStrip1";
            // 
            // ButtonDownload
            // 
            this.ButtonDownload.Image = ((System.Drawing.Image)(resources.GetObject("ButtonDownload.Image")));
            this.ButtonDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Size = new System.Drawing.Size(84, 22);
            this.ButtonDownload.Text = "Download";
            this.ButtonDownload.Click += new System.EventHandler(this.MenuDeviceDownload_Click);
            // 
            // ButtonUpload
            // 
            this.ButtonUpload.Image = ((System.Drawing.Image)(resources.GetObject("ButtonUpload.Image")));
            this.ButtonUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonUpload.Name = "ButtonUpload";
            this.ButtonUpload.Size = new System.Drawing.Size(67, 22);
            this.ButtonUpload.Text = "Upload";
            this.ButtonUpload.Click += new System.EventHandler(this.MenuDeviceUpload_Click);
            // 
            // ButtonCompare
            // 
            this.ButtonCompare.Image = ((System.Drawing.Image)(resources.GetObject("ButtonCompare.Image")));
            this.ButtonCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ButtonCompare.Name = "ButtonCompare";
            this.ButtonCompare.Size = new System.Drawing.Size(80, 22);
            this.ButtonCompare.Text = "Compare";
            this.ButtonCompare.Click += new System.EventHandler(this.MenuDeviceCompare_Click);
            // 
            // timer1_FormMain
            // 
            this.timer1_FormMain.Tick += new System.EventHandler(this.timer1_FormMain_Tick);
            // 
            // panelClient
            // 
            this.panelClient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelClient.Controls.Add(this.splitContainer1);
            this.panelClient.Location = new System.Drawing.Point(3, 32);
            this.panelClient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(1322, 972);
            this.panelClient.TabIndex = 5;
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(218, 6);
            // 
            // enableShowTargetDeviceToolStripMenuItem
            // 
            this.enableShowTargetDeviceToolStripMenuItem.Checked = true;
            this.enableShowTargetDeviceToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableShowTargetDeviceToolStripMenuItem.Name = "enableShowTargetDeviceToolStripMenuItem";
            this.enableShowTargetDeviceToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.enableShowTargetDeviceToolStripMenuItem.Text = "EnableShowTargetDevice";
            this.enableShowTargetDeviceToolStripMenuItem.Click += new System.EventHandler(this.enableShowTargetDeviceToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1325, 1032);
            this.Controls.Add(this.toolStripCommButton);
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zeal2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainerDevice.Panel1.ResumeLayout(false);
            this.splitContainerDevice.Panel1.PerformLayout();
            this.splitContainerDevice.Panel2.ResumeLayout(false);
            this.splitContainerDevice.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDevice)).EndInit();
            this.splitContainerDevice.ResumeLayout(false);
            this.groupBoxMasterDevice.ResumeLayout(false);
            this.groupBoxMasterDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMasterDeviceImage)).EndInit();
            this.groupBoxSlaveDevice.ResumeLayout(false);
            this.groupBoxSlaveDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSlaveDeviceImage)).EndInit();
            this.splitContainerItem_Map.Panel1.ResumeLayout(false);
            this.splitContainerItem_Map.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerItem_Map)).EndInit();
            this.splitContainerItem_Map.ResumeLayout(false);
            this.splitContainerItemList.Panel1.ResumeLayout(false);
            this.splitContainerItemList.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerItemList)).EndInit();
            this.splitContainerItemList.ResumeLayout(false);
            this.groupBoxItemList.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            this.tabPageItemList1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList1)).EndInit();
            this.tabPageItemList2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList2)).EndInit();
            this.tabPageItemList3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList3)).EndInit();
            this.tabPageItemList4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList4)).EndInit();
            this.tabPageItemList5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItemList5)).EndInit();
            this.groupBoxRegisterMap.ResumeLayout(false);
            this.tabControlRegisterMap.ResumeLayout(false);
            this.tabPageRegisterMap1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisterMap1)).EndInit();
            this.tabPageRegisterMap2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisterMap2)).EndInit();
            this.tabPageRegisterMap3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRegisterMap3)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStripCommButton.ResumeLayout(false);
            this.toolStripCommButton.PerformLayout();
            this.panelClient.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void FormMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// メニューなどの出力文字列を設定する
        /// </summary>
        private void SetStrings()
        {

            // フォームタイトル
            if (this.ZealProject != null && 0 < this.ZealProject.ProjectFilePathAndName.Length)
            {
                // The title is the base application text, plus " : " and the file name when the
                // project has a path; for a project at C:\work\map1.xml the suffix is " :
                // map1.xml". UpdateWindowsTitle builds the same text.
                this.Text = this.DisplayString.GetUiInfo(2) + " : " + Path.GetFileName(this.ZealProject.ProjectFilePathAndName);
            }
            else
            {
                this.Text = this.DisplayString.GetUiInfo(2);
            }

            // メインメニュー
            MenuFile.Text = DisplayString.GetUiInfo(100);
            // Every menu caption comes from the display-string table by a numeric key, so a
            // language change only needs this method to run again.
            MenuFileNew.Text = DisplayString.GetUiInfo(101);
            MenuFileOpen.Text = DisplayString.GetUiInfo(102);
            MenuFileSave.Text = DisplayString.GetUiInfo(103);
            MenuFileSaveAs.Text = DisplayString.GetUiInfo(104);
            MenuFileExport.Text = DisplayString.GetUiInfo(105);
            MenuFileExportWithPreview.Text = DisplayString.GetUiInfo(106);
            MenuFilePrint.Text = DisplayString.GetUiInfo(107);
            MenuFilePageSetup.Text = DisplayString.GetUiInfo(108);
            MenuFileOpenWelcomeWindow.Text = DisplayString.GetUiInfo(109);
            MenuFileOpenTheFactoryDefaultMap.Text = DisplayString.GetUiInfo(551);
            MenuFileExit.Text = DisplayString.GetUiInfo(149);

            MenuDevice.Text = DisplayString.GetUiInfo(150);
            MenuDeviceSlaveDeviceSetting.Text = DisplayString.GetUiInfo(160);
            MenuDeviceDownload.Text = DisplayString.GetUiInfo(153);
            MenuDeviceUpload.Text = DisplayString.GetUiInfo(154);
            MenuDeviceCompare.Text = DisplayString.GetUiInfo(159);
            MenuDeviceAddANewDevice.Text = DisplayString.GetUiInfo(155);
            MenuDeviceDeleteADevice.Text = DisplayString.GetUiInfo(156);
            MenuDeviceMoveUp.Text = DisplayString.GetUiInfo(157);
            MenuDeviceMoveDown.Text = DisplayString.GetUiInfo(158);

            MenuItemCatalog.Text = DisplayString.GetUiInfo(200);
            MenuItemCatalogEditThisItem.Text = DisplayString.GetUiInfo(201);
            MenuItemCatalogAddToMyPage.Text = DisplayString.GetUiInfo(202);
            MenuItemCatalogAddToRegisterMap.Text = DisplayString.GetUiInfo(204);

            MenuRegisterMap.Text = DisplayString.GetUiInfo(250);
            MenuRegisterMapEditThisItem.Text = DisplayString.GetUiInfo(251);
            MenuRegisterMapDeleteThisItem.Text = DisplayString.GetUiInfo(252);
            MenuRegisterMapInsertBlanks.Text = DisplayString.GetUiInfo(253);
            MenuRegisterMapTruncateBlanksAfterThisItem.Text = DisplayString.GetUiInfo(254);
            MenuRegisterMapUniformItemCountAfterThisItem.Text = DisplayString.GetUiInfo(255);
            MenuRegisterMapMoveCollectivelyAfterThisItem.Text = DisplayString.GetUiInfo(256);

            MenuSetting.Text = DisplayString.GetUiInfo(300);
            MenuSettingLanguage.Text = DisplayString.GetUiInfo(301);
            MenuSettingEnglish1033.Text = DisplayString.GetUiInfo(302);
            MenuSettingJapanese1041.Text = DisplayString.GetUiInfo(303);
            MenuSettingKorean1042.Text = DisplayString.GetUiInfo(304);
            MenuSettingTC1028.Text = DisplayString.GetUiInfo(305);
            MenuSettingSC2052.Text = DisplayString.GetUiInfo(306);
            MenuSettingCheckTheLCID.Text = DisplayString.GetUiInfo(310);
            MenuSettingConvertLanguage.Text = DisplayString.GetUiInfo(320);

            MenuSettingFont.Text = DisplayString.GetUiInfo(550);
            MenuSettingOption.Text = DisplayString.GetUiInfo(560);
            MenuSettingCommMonitor.Text = DisplayString.GetUiInfo(561);
            MenuSettingDeveloper.Text = DisplayString.GetUiInfo(562);
            MenuSettingCommPort.Text = DisplayString.GetUiInfo(570);
            // The target-device toggle also gets localized text, replacing its designer caption.
            enableShowTargetDeviceToolStripMenuItem.Text = DisplayString.GetUiInfo(571);

            MenuHelp.Text = DisplayString.GetUiInfo(600);
            MenuHelpHelpTopics.Text = DisplayString.GetUiInfo(601);
            MenuHelpAbout.Text = DisplayString.GetUiInfo(649);

            // 通信ボタン
            ButtonDownload.Text = DisplayString.GetUiInfo(700);
            ButtonUpload.Text = DisplayString.GetUiInfo(701);
            ButtonCompare.Text = DisplayString.GetUiInfo(702);

            // Add ボタン
            buttonAdd.Text = DisplayString.GetUiInfo(1003);

            // グループボックス (マスター, スレーブ, アイテム, レジスタ)
            groupBoxMasterDevice.Text = DisplayString.GetUiInfo(1000);
            groupBoxSlaveDevice.Text = DisplayString.GetUiInfo(1001);
            groupBoxItemList.Text = DisplayString.GetUiInfo(1002);
            groupBoxRegisterMap.Text = DisplayString.GetUiInfo(1004);

            // コンテクストメニュー
            // マスター/スレーブデバイス
            m_contextMenuSlaveDevices.MenuItems.Clear();
            // The items were cleared just above, so repeated calls after a language switch do not
            // accumulate items or handlers. The Click wiring below uses indices 0 to 3 and must
            // follow the order of these Add calls.
            m_contextMenuSlaveDevices.MenuItems.Add(DisplayString.GetUiInfo(160));
            m_contextMenuSlaveDevices.MenuItems.Add(DisplayString.GetUiInfo(153));
            m_contextMenuSlaveDevices.MenuItems.Add(DisplayString.GetUiInfo(154));
            m_contextMenuSlaveDevices.MenuItems.Add(DisplayString.GetUiInfo(159));
            // These four entries reuse the Device menu handlers, so the context menu and the menu
            // bar act the same way.
            m_contextMenuSlaveDevices.MenuItems[0].Click += new EventHandler(this.MenuDeviceSlaveDeviceSetting_Click);
            m_contextMenuSlaveDevices.MenuItems[1].Click += new EventHandler(this.MenuDeviceDownload_Click);
            m_contextMenuSlaveDevices.MenuItems[2].Click += new EventHandler(this.MenuDeviceUpload_Click);
            m_contextMenuSlaveDevices.MenuItems[3].Click += new EventHandler(this.MenuDeviceCompare_Click);

            // アイテムリスト アイテム選択タブ
            m_contextMenuItemList.Items.Clear();
            // Menu for the catalog tabs: edit, add to My Page, add to register map, in that index
            // order.
            m_contextMenuItemList.Items.Add(DisplayString.GetUiInfo(201));
            m_contextMenuItemList.Items.Add(DisplayString.GetUiInfo(202));
            m_contextMenuItemList.Items.Add(DisplayString.GetUiInfo(204));
            m_contextMenuItemList.Items[0].Click += new EventHandler(this.ContextMenuItemList_EditItem_Click);
            m_contextMenuItemList.Items[1].Click += new EventHandler(this.ContextMenuItemList_AddMyPage_Click);
            m_contextMenuItemList.Items[2].Click += new EventHandler(this.ContextMenuItemList_AddRegisterMap_Click);

            // アイテムリスト マイページ
            m_contextMenuMyPage.Items.Clear();
            m_contextMenuMyPage.Items.Add(DisplayString.GetUiInfo(201));
            // The My Page menu has the catalog menu's layout, except that its second entry removes
            // the row from My Page instead of adding it.
            m_contextMenuMyPage.Items.Add(DisplayString.GetUiInfo(203));
            m_contextMenuMyPage.Items.Add(DisplayString.GetUiInfo(204));
            m_contextMenuMyPage.Items[0].Click += new EventHandler(this.ContextMenuItemList_EditItem_Click);
            m_contextMenuMyPage.Items[1].Click += new EventHandler(this.ContextMenuItemList_DeleteMyPage_Click);
            m_contextMenuMyPage.Items[2].Click += new EventHandler(this.ContextMenuItemList_AddRegisterMap_Click);

            // レジスタマップ
            m_contextMenuRegisterMap.Items.Clear();
            // Six entries, indices 0 to 5, mirroring the Register Map menu; the wiring below calls
            // the same menu handlers with null arguments.
            m_contextMenuRegisterMap.Items.Add(DisplayString.GetUiInfo(251));
            m_contextMenuRegisterMap.Items.Add(DisplayString.GetUiInfo(252));
            m_contextMenuRegisterMap.Items.Add(DisplayString.GetUiInfo(253));
            m_contextMenuRegisterMap.Items.Add(DisplayString.GetUiInfo(254));
            m_contextMenuRegisterMap.Items.Add(DisplayString.GetUiInfo(255));
            m_contextMenuRegisterMap.Items.Add(DisplayString.GetUiInfo(256));
            m_contextMenuRegisterMap.Items[0].Click += new EventHandler(this.ContextMenuRegisterMap_Edit_Click);
            m_contextMenuRegisterMap.Items[1].Click += new EventHandler(this.ContextMenuRegisterMap_Delete_Click);
            m_contextMenuRegisterMap.Items[2].Click += new EventHandler(this.ContextMenuRegisterMap_InsertBlanks_Click);
            m_contextMenuRegisterMap.Items[3].Click += new EventHandler(this.ContextMenuRegisterMap_TruncateBlanks_Click);
            m_contextMenuRegisterMap.Items[4].Click += new EventHandler(this.ContextMenuRegisterMap_Uniform_Click);
            m_contextMenuRegisterMap.Items[5].Click += new EventHandler(this.ContextMenuRegisterMap_Move_Click);
        }

        /// <summary>
        /// プロジェクト開く方法
        /// </summary>
        private void RenewProject()
        {
            // タイマー停止
            this.timer1_FormMain.Stop();

            // File > New and File > Open, and the welcome window's New while a project is shown,
            // ask before any data class is replaced, so cancelling the device or file dialog keeps
            // the project shown; with none shown yet, Open ends the program as before.
            bool bShown = this.ZealProject != null;
            // The timer was stopped above so ticks cannot redraw grids while the data classes are
            // replaced. bSelected stays true for modes that need no dialog here: RecentProject,
            // DefaultProject, and WelcomeNewProject while no project is shown yet.
            bool bSelected = true;
            if (this.ProjectOpenMode == FormMain.EnumProjectOpenMode.NewProject
                || (this.ProjectOpenMode == FormMain.EnumProjectOpenMode.WelcomeNewProject && bShown))
            {
                // The device dialog runs before anything is replaced, so cancelling it leaves the
                // current project and every data class untouched.
                bSelected = this.SelectDeviceDialog();
            }
            else if (this.ProjectOpenMode == FormMain.EnumProjectOpenMode.ExistedProject)
            {
                // On OK the chosen path is stored in ProjectFilePathAndName, which the
                // ExistedProject case reads below.
                bSelected = this.OpenProjectWithDialog();
            }
            // Nothing has been replaced yet at this point, so returning keeps the previous project
            // intact.
            if (!bSelected)
            {
                if (bShown)
                {
                    // The timer is restarted because it was stopped on entry and the shown project
                    // stays.
                    this.timer1_FormMain.Start();
                    // A cancelled New from the welcome window returns the user to that window
                    // instead of to the bare main form.
                    if (this.ProjectOpenMode == FormMain.EnumProjectOpenMode.WelcomeNewProject)
                    {
                        // ウェルカムウィンドウ表示
                        this.MenuFileWelcomeWindow_Click(null, null);
                    }
                }
                else
                {
                    // FormMain_Shown exits the application when it finds this mode, that is,
                    // when the open dialog is cancelled at start-up.
                    this.ProjectOpenMode = EnumProjectOpenMode.ExitApplication;
                }
                // Skips creating data classes; with no project shown and ExitApplication set, the
                // Shown handler ends the program.
                return;
            }

            // 各クラスのインスタンスをののち
            this.ComMain = new CComMain(this);
            this.Converter = new CConverter(this);
            this.DataTools = new CDataTools(this);
			// The port's display locale follows the saved locale id; a non-numeric id gives 0.
			if (this.ComMain.ComPort != null)
			{
				int numLcid;
				int.TryParse(this.CurrentMode.LocaleId, out numLcid);
				this.ComMain.ComPort.DispLocate = numLcid;
			}
            this.MasterDeviceProfile = new CMasterDeviceProfile(this);
            this.SlaveDeviceProfile = new CSlaveDeviceProfile(this);
            this.ZealProject = new CZealProject(this);
            this.PlcMap = new CPlcMap(this);
            this.ViewDataItemList = new CViewDataItemList(this);
            this.ViewDataRegisterMap = new CViewDataRegisterMap(this);
            this.ViewDataSlaveDevice = new CViewDataSlaveDevice(this);
            // プロジェクトファイルの取得
            // 新規作成
            switch (this.ProjectOpenMode)
            {
                // New project: the devices were chosen before the data classes were rebuilt; on
                // success the view is redrawn, the device pair is checked and the project starts
                // unmodified.
                case FormMain.EnumProjectOpenMode.NewProject:
                    // The devices were chosen above.
                    if (this.ZealProject.CreateNewProject() == true)
                    {
                        // プロジェクトファイルの取得・解析成功
                        this.Renew();
                        this.checkDeviceCombination();
                        this.m_bModified = false;
                    }
                    // A new project has no file yet, so Save is disabled until Save As gives it
                    // one; Save As re-enables it.
                    this.MenuFileSave.Enabled = false;
                    break;
                // With no project shown yet, devices are asked for here, since the check before
                // the rebuild only asks when a project is shown.
                case FormMain.EnumProjectOpenMode.WelcomeNewProject:
                    // Cancelling here reopens the welcome window, which can call RenewProject
                    // again. With a project shown, the devices were chosen above.
                    if (!bShown && !this.SelectDeviceDialog())
                    {
                        // ウェルカムウィンドウ表示
                        this.MenuFileWelcomeWindow_Click(null, null);
                        // Returns with the timer still stopped and the newly created data classes
                        // in place; the welcome window may call RenewProject again.
                        return;
                    }
                    if (this.ZealProject.CreateNewProject() == true)
                    {
                        // プロジェクトファイルの取得・解析成功
                        this.Renew();
                        this.checkDeviceCombination();
                        this.m_bModified = false;
                    }
                    this.MenuFileSave.Enabled = false;
                    break;
                // Reads the file chosen in OpenProjectWithDialog; CheckRegisterMap then reports
                // overlaps or system-register conflicts in the loaded map, and its result is not
                // used here.
                case FormMain.EnumProjectOpenMode.ExistedProject:
                    // The file was chosen above.
                    if (this.ZealProject.ReadProject(this.ProjectFilePathAndName) == true)
                    {
                        // プロジェクトファイルの取得・解析成功
                        this.Renew();
                        this.CheckRegisterMap();
                        m_bModified = false;
                    }
                    // Save is enabled because an opened project has a path to write back to.
                    this.MenuFileSave.Enabled = true;
                    break;
                // Reads ProjectFilePathAndName as set before the call; Save's enabled state is
                // left as it was.
                case FormMain.EnumProjectOpenMode.RecentProject:
                    if (this.ZealProject.ReadProject(this.ProjectFilePathAndName) == true)
                    {
                        // プロジェクトファイルの取得・解析成功
                        this.Renew();
                        this.CheckRegisterMap();
                        m_bModified = false;
                    }
                    break;
                // Factory default map: the path was built by
                // MenuFileOpenTheFactoryDefaultMap_Click. After reading, the project's own path is
                // cleared, so Save is disabled when the File menu next opens and the user must use
                // Save As instead of writing over the default file.
                case FormMain.EnumProjectOpenMode.DefaultProject:
                    if (this.ZealProject.ReadProject(this.ProjectFilePathAndName) == true)
                    {
                        // プロジェクトファイルの取得・解析成功
                        this.Renew();
                        this.checkDeviceCombination();
                        this.CheckRegisterMap();
                        m_bModified = false;
                    }
                    this.ZealProject.ProjectFilePathAndName = "";
                    break;
            }
            // Message and UI string tables and the slave device file are read again after every
            // project change, whichever mode ran.
            this.DisplayString.ReadMessagesFile();
            this.DisplayString.ReadUiInfoFile();
            this.SlaveDeviceProfile.ReadSlaveDeviceFile();

            // 編集対象情報
            this.EditFormInformation = new FormMain.CEditFormInformation(this.tabControlItemList, this.tabControlRegisterMap);

            // タイマーインターバルセット
            this.timer1_FormMain.Interval = 100;
            // タイマースタート
            this.timer1_FormMain.Start();
        }

        /// <summary>
        /// 画面に表示している
        /// ・マスターデバイスのデバイス名、イメージ
        /// ・スレーブデバイスのデバイス名、イメージ
        /// ・アイテムリスト
        /// ・レジスタマップ
        /// を、各データクラスのデータに沿う様、再表示する
        /// </summary>
        public void Renew()
        {
            // マスター、スレーブ デバイスのイメージ
            try
            {
                // マスターデバイスのイメージ
                string strPath = this.ThisProductPath + "\\" + this.ZealProject.MasterDevice.ImageFileName;
                // Image paths are relative to the program folder. A missing or unreadable file is
                // ignored. If the master image fails, the slave image is not loaded either. The
                // image replaced is released.
                Image oldImage = pictureBoxMasterDeviceImage.Image;
                // Image.FromFile keeps the file open while the image lives, so the replaced image
                // is disposed right after the new one is assigned.
                pictureBoxMasterDeviceImage.Image = Image.FromFile(strPath);
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
                // スレーブデバイスのイメージ
                strPath = this.ThisProductPath + "\\" + this.ZealProject.SlaveDevice.ImageFileName;
                oldImage = pictureBoxSlaveDeviceImage.Image;
                pictureBoxSlaveDeviceImage.Image = Image.FromFile(strPath);
                if (oldImage != null)
                {
                    oldImage.Dispose();
                }
            }
            catch
            {
            }

            // 表示領域の設定
            {
                // マスター, スレーブ, アイテム, マップ の位置, サイズ
                splitContainer1.Width = panelClient.Width;
                // The split container fills the client panel minus the height of the communication
                // toolbar and sits right below it.
                splitContainer1.Height = panelClient.Height - toolStripCommButton.Height;
                splitContainer1.Location = new System.Drawing.Point(0, toolStripCommButton.Size.Height);
            }
            // 縦長のアイテムリスト
            this.InitialItemListTabPage();
            // 横長のレジスタマップ
            this.InitialRegisterMapTabPage();

            // デバイス名の設定
            {
                // Names come from the project's device entries. The steps that follow refresh the
                // registered marks before the item list is redrawn, so its check boxes reflect the
                // current map, then redraw the register map.
                this.labelMasterDeviceName.Text = this.ZealProject.MasterDevice.DeviceName;
                this.labelSlaveDeviceName.Text = this.ZealProject.SlaveDevice.DeviceName;
            }
            // アイテムリストが登録済みかを更新
            this.ViewDataItemList.RenewIsRegistered();
            // アイテムリスト再描画
            this.RenewItemList();
            // レジスタマップ再描画
            this.RenewRegisterMap();

            // コンテクストメニュー
            this.groupBoxSlaveDevice.ContextMenu = m_contextMenuSlaveDevices;
        }

        #region バージョン情報ダイアログの表示
        /// <summary>
        /// バージョン情報ダイアログの表示
        /// </summary>
        internal void VersionDialog()
        {
            AssemblyCopyrightAttribute ap = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(
                    Assembly.GetExecutingAssembly(),
                    typeof(AssemblyCopyrightAttribute));
            AssemblyName asn = Assembly.GetExecutingAssembly().GetName();
            MessageBox.Show(ThisProductName + " LORBEDEX SRZ Mapping Tool -- 'Zeal2'\nVersion " + asn.Version.ToString() + "\n" + ap.Copyright, ThisProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion
        #region デバイス選択ダイアログの表示
        /// <summary>
        /// デバイス選択ダイアログの表示
        /// </summary>
        internal bool SelectDeviceDialog()
        {
            // ダイアログリザルト
            DialogResult resSelect = DialogResult.Cancel;
            // デバイス選択ダイアログの作成
            FormSelectDevice viewSelectDevice = new FormSelectDevice(this);
            // Each round shows the same dialog twice: first to pick the master, then the slave.
            // Cancel on the master page returns false; any result other than OK on the slave page,
            // Cancel included, starts again at the master page.
            do
            {
                // マスターデバイスの選択
                viewSelectDevice.SelectMasterDevice();
                // ダイアログボックスの表示
                resSelect = viewSelectDevice.ShowDialog(this);
                if (resSelect == DialogResult.Cancel)
                {
                    // Cancel押下。ツールの終了が押された
                    return false;
                }
                // スレーブデバイスの選択
                viewSelectDevice.SelectSlaveDevice();
                // ダイアログボックスの表示
                resSelect = viewSelectDevice.ShowDialog(this);
            } while (resSelect != DialogResult.OK);
            // true means both pages ended with OK.
            return true;
        }
        #endregion
        #region 開くプロジェクトファイルダイアログの表示
        /// <summary>
        /// 開くプロジェクトファイルダイアログの表示
        /// </summary>
        internal bool OpenProjectWithDialog()
        {
            // Filter index 1 selects the first filter, XML; the dialog only picks a path, and the
            // file is read later in RenewProject.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            // 表示ダイアログの作成
			openFileDialog.Filter = "XML (.xml)|*.xml|Project (.zpj)|*.zpj|All Files (*.*)|*.*";
			// 前回表示したタイプの標準設定
			openFileDialog.FilterIndex = 1;

			// ダイアログボックスの表示
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // ファイル名取得
                this.ProjectFilePathAndName = openFileDialog.FileName;
                // The title still reflects the current ZealProject here, because the new file has
                // not been read yet; MenuFileOpen_Click refreshes it again after loading.
                this.UpdateWindowsTitle();
                return true;
            }
            return false;
        }
        #endregion

        #region メインメニュー
        #region ファイル

        #region new
        /// <summary>
        /// プロジェクトファイルメニュー, 新規作成処理
        /// </summary>
        private void MenuFileNew_Click(object sender, EventArgs e)
        {
            // RenewProject asks for the devices and keeps the current project if that dialog is
            // cancelled.
            this.ProjectOpenMode = EnumProjectOpenMode.NewProject;
            this.RenewProject();
        }
        #endregion

        #region open
        /// <summary>
        /// プロジェクトファイルメニュー, プロジェクト開く処理
        /// </summary>
        private void MenuFileOpen_Click(object sender, EventArgs e)
        {
            // RenewProject shows the file dialog and loads the file; the title is refreshed
            // afterwards to name it.
            this.ProjectOpenMode = EnumProjectOpenMode.ExistedProject;
            this.RenewProject();
            this.UpdateWindowsTitle();
        }
        #endregion

        #region Save
        /// <summary>
        /// プロジェクトファイル保存処理
        /// </summary>
        private void MenuFileSave_Click(object sender, EventArgs e)
        {
            // Does nothing when no project exists.
            if (this.ZealProject != null)
            {
                // プロジェクトファイル保存
                Boolean resWrite = this.ZealProject.WriteProject();
                // 管理情報保存
                this.CurrentMode.WriteFile();
                // Save writes both the project and the CurrentMode settings. A project that was
                // not written says so and stays modified.
                if (resWrite == false)
                {
                    MessageBox.Show(this.DisplayString.GetMessage(201), this.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Exit and FormClosing call this method and then test m_bModified, so clearing it
                // here is what tells them the save worked.
                m_bModified = false;
            }
        }
        #endregion

        #region Save As
        /// <summary>
        /// プロジェクトファイル名指定保存処理
        /// </summary>
        private void MenuFileSaveAs_Click(object sender, EventArgs e)
        {
            // With no project the dialog is skipped, though the title is still rebuilt at the end.
            if (this.ZealProject != null)
            {
                // 保存ダイアログボックスの作成
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "xml files (*.xml)|*.xml|All Files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                // CheckFileExists false lets the user name a file that does not exist yet.
                saveFileDialog.CheckFileExists = false;
                // ダイアログボックスの表示
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // res starts true and the two ifs chain, so settings are written and Save is
                    // enabled only after the project write succeeded; an exception from
                    // WriteProject counts as failure.
                    bool res = true;

                    // プロジェクトファイル保存
                    try
                    {
                        if (res == true)
                        {
                            res = this.ZealProject.WriteProject(saveFileDialog.FileName);
                        }
                        if (res == true)
                        {
                            // 管理情報保存
                            this.CurrentMode.WriteFile();
                            // Save is enabled because the project now has a file.
                            this.MenuFileSave.Enabled = true;
                            m_bModified = false;
                        }
                    }
                    catch
                    {
                        res = false;
                    }
                    // A project that was not written says so and stays modified.
                    if (res == false)
                    {
                        MessageBox.Show(this.DisplayString.GetMessage(201), this.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Runs even when the dialog was cancelled, so the title is rebuilt from the project's
            // current path either way.
            this.UpdateWindowsTitle();
        }
        /// <summary>
        /// ウィンドウのタイトル変更
        /// </summary>
        private void UpdateWindowsTitle()
        {
            // Rebuilt from the base text each time, so earlier file-name suffixes never pile up.
            this.Text = this.DisplayString.GetUiInfo(2);
            if (this.ZealProject != null)
            {
                if (0 < this.ZealProject.ProjectFilePathAndName.Length)
                {
                    this.Text += " : " + Path.GetFileName(this.ZealProject.ProjectFilePathAndName);
                }
            }
        }
        #endregion

        #region Export
		#region html/csv
		/// <summary>
		/// Export処理(html,csv)
		/// </summary>
		private void MenuFileExport_Click(object sender, EventArgs e)
        {
            // 保存ダイアログボックスの作成
            SaveFileDialog viewSaveFile = new SaveFileDialog();
            // The default name ends in .htm; the format is chosen from the extension of the name
            // the user confirms, not from the filter index.
            viewSaveFile.Filter = "Html Files(*.htm;*.html)|*.htm;*.html|CSV Files(*.csv)|*.csv|All Files (*.*)|*.*";
            viewSaveFile.FileName = "ZealExport.htm";
            // ダイアログボックスの表示
            if (viewSaveFile.ShowDialog(this) == DialogResult.OK)
            {
                // The export works on a fresh combined map from MakeAllDataViewMap, which adds the
                // system-data and group rows that the register-map pages do not hold.
                CAllDataViewMap AllDataViewMap = new CAllDataViewMap(this);
                this.MakeAllDataViewMap(AllDataViewMap);

                // The comparison is case-insensitive, so ".CSV" also gives CSV; every other
                // extension, none included, gives HTML.
                if (Path.GetExtension(viewSaveFile.FileName).ToLower() == ".csv")
                {
                    this.ExportCsv(viewSaveFile.FileName, AllDataViewMap);
                }
                else
                {
                    this.ExportHtml(viewSaveFile.FileName, AllDataViewMap);
                }
            }
        }
        #endregion
        #region csv
        /// <summary>
        /// Export処理(csv 出力)
        /// </summary>
        internal void ExportCsv(string filePath, CAllDataViewMap AllDataViewMap)
        {
			int numLcid;
            StreamWriter sw;
            int.TryParse(this.ZealProject.LocaleId, out numLcid);
            // Written in the shift_jis code page, replacing any existing file because append is
            // false.
            sw = new StreamWriter(filePath, false, Encoding.GetEncoding("shift_jis"));

			// Layout: a blank line, the device address line, two blank lines, then per page a
			// title, a blank line, a header row, one row per line and two blank lines, and finally
			// the export time.
			sw.WriteLine();

            string strOutput;
			// Device Address
			strOutput = this.DisplayString.GetUiInfo(1717);
			// A nonzero bias flag prints the bias value after the label; zero prints a fixed
			// display string instead.
			if (this.ZealProject.SlaveDevice.EnableAddressBiasFlag != 0)
			{
				strOutput += this.ZealProject.SlaveDevice.AddressBiasValue.ToString();
				sw.WriteLine(strOutput);
			}
			else
			{
				strOutput += this.DisplayString.GetUiInfo(2009);
				sw.WriteLine(strOutput);
			}
			sw.WriteLine();
			sw.WriteLine();


			for (int Page = 0; Page < AllDataViewMap.ListPage.Count; ++Page)
			{
				// page title
				strOutput = "* "
						+ AllDataViewMap.ListPage[Page].PageName
						+ " "
						+ this.DisplayString.GetUiInfo(1100);
				sw.WriteLine(strOutput);
				sw.WriteLine();

				// table title
				if (this.CurrentMode.IsEnableShowTargetDevice == true)
				{
					// With the target-device column enabled the header has 11 fields, otherwise
					// 10; the row format below follows the same switch so the columns stay
					// aligned.
					sw.WriteLine(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
						this.DisplayString.GetUiInfo(2003), // no
						this.DisplayString.GetUiInfo(1100), // registr address
						this.DisplayString.GetUiInfo(1101), // length
						this.DisplayString.GetUiInfo(1102), // target device
						this.DisplayString.GetUiInfo(1103), // item
						this.DisplayString.GetUiInfo(1104), // id
						this.DisplayString.GetUiInfo(1105), // sch        
						this.DisplayString.GetUiInfo(1106), // group
						this.DisplayString.GetUiInfo(1107), // acs        
						this.DisplayString.GetUiInfo(1108), // notup_flg
						this.DisplayString.GetUiInfo(1109) // comment
						));
				}
				else
				{
					sw.WriteLine(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
						this.DisplayString.GetUiInfo(2003), // no
						this.DisplayString.GetUiInfo(1100), // registr address
						this.DisplayString.GetUiInfo(1101), // length
						this.DisplayString.GetUiInfo(1103), // item
						this.DisplayString.GetUiInfo(1104), // id
						this.DisplayString.GetUiInfo(1105), // sch        
						this.DisplayString.GetUiInfo(1106), // group
						this.DisplayString.GetUiInfo(1107), // acs        
						this.DisplayString.GetUiInfo(1108), // notup_flg
						this.DisplayString.GetUiInfo(1109) // comment
						));
				}

				// table body
				foreach (CAllDataViewMap.CAllDataPage.CAllDataLine Line in AllDataViewMap.ListPage[Page].ListLine)
				{
					// The first field holds a marker for overlapping lines and stays empty
					// otherwise.
					string strOverlap = "";
					if (Line.Overlap == true)
					{
						strOverlap = this.DisplayString.GetUiInfo(2004);// oDV
					}

					string strFormatedNameNum;
					this.DataTools.GetFormattedRegisterNameAndNum(
						Line.Line.RegisterNameNum,
						Line.Line.StartAddress,
						out strFormatedNameNum);
					// Bit is -1 for a whole register; a bit number of 0 or more is appended, so a
					// register shown as R with bit 3 becomes "R.3".
					if (Line.Bit >= 0)
					{
						strFormatedNameNum += "." + Line.Bit.ToString();
					}

					// 1 line
					if (this.CurrentMode.IsEnableShowTargetDevice == true)
					{
						sw.WriteLine(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
							strOverlap,
							strFormatedNameNum,// 
							Line.Line.Length,
							Line.Line.SlaveDeviceName,
							Line.Line.ItemName,
							Line.Line.ModbusId,
							Line.Line.StartCh,
							Line.Line.GroupNum,
							Line.Line.strCommAttribute,
							Line.Line.NotAutoUpdateFlag,
							Line.Line.Comment));
					}
					else
					{
						sw.WriteLine(String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
							strOverlap,
							strFormatedNameNum,// 
							Line.Line.Length,
							Line.Line.ItemName,
							Line.Line.ModbusId,
							Line.Line.StartCh,
							Line.Line.GroupNum,
							Line.Line.strCommAttribute,
							Line.Line.NotAutoUpdateFlag,
							Line.Line.Comment));
					}
				}
				sw.WriteLine();
				sw.WriteLine();

			}

			// export datetime
			sw.WriteLine(System.DateTime.Now.ToString());

			sw.Close();
        }
        #endregion
        #region html
        /// <summary>
        /// Export処理(html 出力)
        /// </summary>
        internal void ExportHtml(string filePath, CAllDataViewMap AllDataViewMap)
        {
			int numLcid;
			StreamWriter sw;
            int.TryParse(this.ZealProject.LocaleId, out numLcid);
			// UTF-8 matches the charset declared in the META tag written below.
			sw = new StreamWriter(filePath, false, Encoding.GetEncoding("utf-8"));
			sw.WriteLine("<HTML>");
			sw.WriteLine("<HEAD>");
			sw.WriteLine("<META http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">");
            sw.WriteLine("</HEAD>");
			sw.WriteLine("<BODY>\n");
            // The body is wrapped in a SPAN using the form's current font name, so the export
            // follows the font chosen under Setting > Font.
            sw.WriteLine(String.Format("<SPAN style='font-family:{0}'>", this.Font.Name));
			sw.WriteLine("<HR><BR>\n");

			string strOutput;
			strOutput = this.DisplayString.GetUiInfo(1717);
			if (this.ZealProject.SlaveDevice.EnableAddressBiasFlag != 0)
			{
				strOutput += this.ZealProject.SlaveDevice.AddressBiasValue.ToString();
				sw.WriteLine(strOutput);
			}
			else
			{
				strOutput += this.DisplayString.GetUiInfo(2009);
				sw.WriteLine(strOutput);
			}
			sw.WriteLine("<BR>");

			sw.WriteLine("<BR>");
			sw.WriteLine("<HR><BR>\n");


            foreach (CAllDataViewMap.CAllDataPage CAllDataPage in AllDataViewMap.ListPage)
            {

                // ページ名
                strOutput = "<H1>"
                         + CAllDataPage.PageName
                         + " "
                         + this.DisplayString.GetUiInfo(1100)
                         + "</H1><BR>\n";
                sw.WriteLine(strOutput);

                // 開始タグ
                sw.WriteLine("<TABLE BORDER=\"1\" CELLPADDING=\"2\">");


                // 表題行の出力
                sw.WriteLine("\t<TR>");
                // Header cells follow the grid's column order; the target-device header appears
                // only when that column is enabled, matching the conditional cell in each row.
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(2003)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1100)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1101)));
                if (this.CurrentMode.IsEnableShowTargetDevice == true)
                {
                    sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1102)));
                }
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1103)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1104)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1105)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1106)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1107)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1108)));
                sw.WriteLine(String.Format("\t\t<TH>{0}</TH>", this.DisplayString.GetUiInfo(1109)));
                sw.WriteLine("\t</TR>");

                // データ表の出力
				foreach (CAllDataViewMap.CAllDataPage.CAllDataLine Line in CAllDataPage.ListLine)
				{
					// ColorTranslator.ToHtml gives a named color such as "Red" for known colors
					// and "#RRGGBB" otherwise; the row takes the line's background, and every cell
					// takes its foreground.
					string strBgColor = ColorTranslator.ToHtml(Line.Line.BgColor);
					sw.WriteLine(String.Format("\t<TR BGCOLOR=\"{0}\">", strBgColor));

					string strFgColor = ColorTranslator.ToHtml(Line.Line.FgColor);
					string strOverlap = "";
					if (Line.Overlap == true)
					{
						strOverlap = this.DisplayString.GetUiInfo(2004);// oDV
					}
					// The first cell holds the overlap marker in bold, larger text, and is empty
					// for lines without overlap.
					sw.WriteLine(String.Format("\t\t<TD ALIGN=\"CENTER\"><B><FONT COLOR=\"{0}\" SIZE=\"+1\">{1}</FONT></B></TD>",
															strFgColor, strOverlap));

					string strFormatedNameNum;
					this.DataTools.GetFormattedRegisterNameAndNum(
						Line.Line.RegisterNameNum,
						Line.Line.StartAddress,
						out strFormatedNameNum);
					if (Line.Bit >= 0)
					{
						strFormatedNameNum += "." + Line.Bit.ToString();
					}
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1:D5}</FONT></TD>",
															strFgColor, strFormatedNameNum));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.Length));

					if (this.CurrentMode.IsEnableShowTargetDevice == true)
					{
						sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.SlaveDeviceName));
					}

					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.ItemName));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.ModbusId));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.StartCh));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.GroupNum));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.strCommAttribute));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.NotAutoUpdateFlag));
					sw.WriteLine(String.Format("\t\t<TD><FONT COLOR=\"{0}\">{1}</FONT></TD>",
															strFgColor, Line.Line.Comment));
				}

                // 終了タグ
                sw.WriteLine("</TABLE>\n");
                sw.WriteLine("<BR>");
				sw.WriteLine("<HR><BR>\n");
			}

			sw.WriteLine("</SPAN>");
			sw.WriteLine("</BODY>");
			sw.WriteLine("</HTML>");

			sw.Close();
        }
        #endregion

        #region データクラスを作成
        /// <summary>
        /// データクラスを作成
        /// </summary>
        internal void MakeAllDataViewMap(CAllDataViewMap AllDataViewMap)
        {
            // Copies every non-blank line of each register-map page (GroupNum -1 marks a blank)
            // into a new page of the same name, so page indices here match
            // ViewDataRegisterMap.Page.
            foreach (CViewDataRegisterMap.CPage ViewPage in this.ViewDataRegisterMap.Page)
            {
                CAllDataViewMap.CAllDataPage AllDataPage = new CAllDataViewMap.CAllDataPage();
                AllDataPage.PageName = ViewPage.PageName;
                foreach (CViewDataRegisterMap.CPage.CLine Line in ViewPage.Line)
                {
                    if (Line.GroupNum != -1)
                    {
                        CAllDataViewMap.CAllDataPage.CAllDataLine AllDataLine
                            = new CAllDataViewMap.CAllDataPage.CAllDataLine();
                        AllDataLine.Line = Line;
                        AllDataLine.Overlap = false;
                        // Bit -1 marks a whole register; the exports add a bit suffix only for
                        // values of 0 or more.
                        AllDataLine.Bit = -1;
                        AllDataPage.ListLine.Add(AllDataLine);
                    }
                }
                AllDataViewMap.ListPage.Add(AllDataPage);
            }
            // 追加情報
            // システムレジスタ
            // アイテムリストの変更を考慮して名称をRegisterMap情報から取得する
            int ap = 0;
            string strDevice
                = this.ZealProject.SlaveDevice.DeviceName
                + ": "
                + this.ZealProject.SlaveDevice.DeviceAddress;
            // The system-data row takes SystemDataRegisterNameNum as its register name number and
            // SystemDataRegisterNum as its address, and spans 8 registers.
            int StartResister = this.ViewDataSlaveDevice.SystemDataRegisterNameNum;
            int NumResister = this.ViewDataSlaveDevice.SystemDataRegisterNum;
            CAllDataViewMap.CAllDataPage.CAllDataLine AllDataLine_SysDat
                = new CAllDataViewMap.CAllDataPage.CAllDataLine();
            AllDataLine_SysDat.Line = new CViewDataRegisterMap.CPage.CLine();
            AllDataLine_SysDat.Line.StartAddress = NumResister;
            AllDataLine_SysDat.Line.Length = 8;
            AllDataLine_SysDat.Line.SlaveDeviceName = strDevice;
            AllDataLine_SysDat.Line.ItemName = this.DisplayString.GetUiInfo(2005); // "System Data";
            AllDataLine_SysDat.Line.ModbusId = "----";
            AllDataLine_SysDat.Line.strCommAttribute = this.DisplayString.GetMessage(106); // "u16Rd/wr"
            // Attribute 7 marks the system-data row; CheckRegisterMap skips attribute 7 when it
            // finds the used range, while group rows use 6 and are included.
            AllDataLine_SysDat.Line.iCommAttribute = 7;
            AllDataLine_SysDat.Line.NotAutoUpdateFlag = "--";
            AllDataLine_SysDat.Line.RegisterNameNum = StartResister;
            // The master profile maps the register name number to a page index, and that page
            // receives the extra row.
            ap = this.MasterDeviceProfile.GetRegisterPageIndex(this.ZealProject.MasterDevice.DeviceName, StartResister);
            AllDataViewMap.ListPage[ap].ListLine.Add(AllDataLine_SysDat);

            // 各グループのレジスタ項目
            foreach (CViewDataSlaveDevice.CGroupSettings CGroupSettings in this.ViewDataSlaveDevice.GroupSettings)
            {
                // Groups whose StartRegisterNum is 0 or less add no rows.
                if (CGroupSettings.StartRegisterNum > 0)
                {
                    // Statusレジスタ
                    if (0 <= CGroupSettings.GroupData.stat_reghead
                        && CGroupSettings.GroupData.stat_reghead != 0xffff)
                    {
                        // Each of the three group rows is added only when its register head is
                        // non-negative and not 0xffff, so either value switches that row off.
                        CAllDataViewMap.CAllDataPage.CAllDataLine AllDataLine_Sta
                            = new CAllDataViewMap.CAllDataPage.CAllDataLine();
                        AllDataLine_Sta.Line = new CViewDataRegisterMap.CPage.CLine();
                        AllDataLine_Sta.Line.StartAddress = CGroupSettings.GroupData.stat_regadd;
                        AllDataLine_Sta.Bit = -1;
                        AllDataLine_Sta.Line.Length = 1;
                        AllDataLine_Sta.Line.SlaveDeviceName = strDevice;
                        AllDataLine_Sta.Line.ItemName = this.DisplayString.GetUiInfo(2006);//"Group Status"; // "Status Register";
                        AllDataLine_Sta.Line.ModbusId = "----";
                        AllDataLine_Sta.Line.strCommAttribute = this.DisplayString.GetMessage(106); // "u16Rd/wr"
                        AllDataLine_Sta.Line.iCommAttribute = 6;
                        AllDataLine_Sta.Line.NotAutoUpdateFlag = "--";
                        AllDataLine_Sta.Line.RegisterNameNum = CGroupSettings.GroupData.stat_reghead;
                        ap = this.MasterDeviceProfile.GetRegisterPageIndex(this.ZealProject.MasterDevice.DeviceName, CGroupSettings.GroupData.stat_reghead);
                        AllDataViewMap.ListPage[ap].ListLine.Add(AllDataLine_Sta);
                    }
                    // SetBitレジスタ　
                    if (0 <= CGroupSettings.GroupData.setb_reghead
                        && CGroupSettings.GroupData.setb_reghead != 0xffff)
                    {
                        CAllDataViewMap.CAllDataPage.CAllDataLine AllDataLine_SetB
                            = new CAllDataViewMap.CAllDataPage.CAllDataLine();
                        AllDataLine_SetB.Line = new CViewDataRegisterMap.CPage.CLine();
                        AllDataLine_SetB.Line.StartAddress = CGroupSettings.GroupData.setb_regadd;
                        // Set and monitor rows carry a bit number, so they export as an address
                        // plus ".bit"; the status row keeps Bit -1.
                        AllDataLine_SetB.Bit = CGroupSettings.GroupData.setb_regbit;
                        AllDataLine_SetB.Line.Length = 1;
                        AllDataLine_SetB.Line.SlaveDeviceName = strDevice;
                        AllDataLine_SetB.Line.ItemName = this.DisplayString.GetUiInfo(2007);//"Group Set";// "Setting Register";
                        AllDataLine_SetB.Line.ModbusId = "----";
                        AllDataLine_SetB.Line.strCommAttribute = this.DisplayString.GetMessage(106); // "u16Rd/wr"
                        AllDataLine_SetB.Line.iCommAttribute = 6;
                        AllDataLine_SetB.Line.NotAutoUpdateFlag = "--";
                        AllDataLine_SetB.Line.RegisterNameNum = CGroupSettings.GroupData.setb_reghead;
                        ap = this.MasterDeviceProfile.GetRegisterPageIndex(this.ZealProject.MasterDevice.DeviceName, CGroupSettings.GroupData.setb_reghead);
                        AllDataViewMap.ListPage[ap].ListLine.Add(AllDataLine_SetB);
                    }
                    // MornBitレジスタ　
                    if (0 <= CGroupSettings.GroupData.monb_reghead
                        && CGroupSettings.GroupData.monb_reghead != 0xffff)
                    {
                        CAllDataViewMap.CAllDataPage.CAllDataLine AllDataLine_MonB
                            = new CAllDataViewMap.CAllDataPage.CAllDataLine();
                        AllDataLine_MonB.Line = new CViewDataRegisterMap.CPage.CLine();
                        AllDataLine_MonB.Line.StartAddress = CGroupSettings.GroupData.monb_regadd;
                        AllDataLine_MonB.Bit = CGroupSettings.GroupData.monb_regbit;
                        AllDataLine_MonB.Line.Length = 1;
                        AllDataLine_MonB.Line.SlaveDeviceName = strDevice;
                        AllDataLine_MonB.Line.ItemName = this.DisplayString.GetUiInfo(2008);//"Group Mon";// "Monitoring Register";
                        AllDataLine_MonB.Line.ModbusId = "----";
                        AllDataLine_MonB.Line.strCommAttribute = this.DisplayString.GetMessage(106); // "u16Rd/wr"
                        AllDataLine_MonB.Line.iCommAttribute = 6;
                        AllDataLine_MonB.Line.NotAutoUpdateFlag = "--";
                        AllDataLine_MonB.Line.RegisterNameNum = CGroupSettings.GroupData.monb_reghead;
                        ap = this.MasterDeviceProfile.GetRegisterPageIndex(this.ZealProject.MasterDevice.DeviceName, CGroupSettings.GroupData.monb_reghead);
                        AllDataViewMap.ListPage[ap].ListLine.Add(AllDataLine_MonB);
                    }
                }
            }

            // The extra rows were appended at the ends of their pages, so each page is sorted by
            // register number before FillBlank runs.
            foreach (CAllDataViewMap.CAllDataPage Page in AllDataViewMap.ListPage)
            {
                AllDataViewMap.SortByRegisterNo(Page.ListLine);
            }
            AllDataViewMap.FillBlank();
        }


        #endregion
        #endregion

        #region Preview
        /// <summary>
        /// プレビュー表示処理
        /// </summary>
        private void MenuFileExportWithPreview_Click(object sender, EventArgs e)
        {
            // The same preview opens from CheckRegisterMap when it finds an overlap.
            FormAllRegisterMap viewAllRegisterMap = new FormAllRegisterMap(this);
            viewAllRegisterMap.ShowDialog();
        }
        #endregion

        #region print
        /// <summary>
        /// 印刷処理
        /// </summary>
        private void MenuFilePrint_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region pagesetup
        /// <summary>
        /// ページ設定処理
        /// </summary>
        private void MenuFilePageSetup_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region welcome window
        /// <summary>
        /// ウェルカムウィンドウ表示
        /// </summary>
        private void MenuFileWelcomeWindow_Click(object sender, EventArgs e)
        {
            // Same welcome dialog as at start-up; RenewProject runs only on OK.
            FormSelectProject viewSelectProject = new FormSelectProject(this);

            if (viewSelectProject.ShowDialog(this) == DialogResult.OK)
            {
                this.RenewProject();
            }
        }
        #endregion

        #region exit
        /// <summary>
        /// ツールの終了処理
        /// </summary>
        private void MenuFileExit_Click(object sender, EventArgs e)
        {
            // With unsaved edits: Cancel aborts the exit, No exits without saving, and Yes saves
            // through Save when the project has a path and through Save As otherwise.
            if (this.m_bModified == true)
            {
                // 保存するかの問答
                DialogResult result;
                result = MessageBox.Show(this.DisplayString.GetMessage(200),
                        this.DisplayString.GetMessage(10), MessageBoxButtons.YesNoCancel);
                if (result == DialogResult.Cancel)
                {
                    return;
                }
                else if (result == DialogResult.Yes)
                {
                    if (this.ZealProject.ProjectFilePathAndName != "")
                    {
                        this.MenuFileSave_Click(null, null);
                    }
                    else
                    {
                        this.MenuFileSaveAs_Click(null, null);
                    }
                    // A save that was cancelled or failed leaves the flag set: the program stays
                    // open with the edits.
                    if (this.m_bModified == true)
                    {
                        return;
                    }
                }
                m_bModified = false;
            }

            // Close raises FormClosing, which finds m_bModified already false here and does not
            // ask again.
            this.Close();
        }
        #endregion
        #endregion
        #region デバイス

        #region Slave Device Setting
        /// <summary>
        /// デバイス設定
        /// </summary>
        private void MenuDeviceSlaveDeviceSetting_Click(object sender, EventArgs e)
        {
            // Also reached by double-clicking the slave image and from the slave-device context
            // menu.
            FormSlaveDeviceSetting viewSlaveDeviceSetting = new FormSlaveDeviceSetting(this);
            viewSlaveDeviceSetting.ShowDialog(this);
        }
        #endregion

        #region レジスタマップのチェック, 重複領域チェック, デバイス再設定管理表示
        /// <summary>
        /// レジスタマップをチェックし、Register Map再表示用のウインドウを表示する
        /// </summary>
        public int CheckRegisterMap()
        {
            // 表示用マップデータの作成
            CAllDataViewMap AllDataViewMap = new CAllDataViewMap(this);
            // Returns 0 when the map passes, 1 on an overlap after opening the preview, 2 when a
            // used register lies at or below the system-data register, and 3 when the used range
            // reaches the address bias. Download stops on any nonzero result.
            this.MakeAllDataViewMap(AllDataViewMap);

            // 重複をチェックする
            foreach (CAllDataViewMap.CAllDataPage Page in AllDataViewMap.ListPage)
            {
                foreach (CAllDataViewMap.CAllDataPage.CAllDataLine Line in Page.ListLine)
                {
                    if (Line.Overlap == true)
                    {
                        MessageBox.Show(
                            this.DisplayString.GetMessage(353)
                            + "\n"
                            + this.DisplayString.GetMessage(354));
                        // Only the first overlapping line triggers the message; the preview lets
                        // the user find all of them.
                        this.MenuFileExportWithPreview_Click(null, null); // Regiser Map 情報表示
                        return 1;
                    }
                }
            }

			// システムレジスタ保護
			if (this.ViewDataSlaveDevice.IsEnableAddressBias == true)
			{
				// Start begins at Int32.MaxValue and end at 0, so the first qualifying line sets
				// both; with no qualifying line, start stays Int32.MaxValue and the first test
				// below fails.
				int iStartRegister = Int32.MaxValue;
				int iStartRegisterRegId = 0;
				int iEndRegister = 0;
				int iEndResistrRegId = 0;

                int iSystemRegister = this.ViewDataSlaveDevice.SystemDataRegisterNum;
                int iSystemRegisterRegId = this.ViewDataSlaveDevice.SystemDataRegisterNameNum;

				foreach (var Page in AllDataViewMap.ListPage)
				{
					foreach (var Line in Page.ListLine)
					{
						if (Line.Line.iCommAttribute < 7) // システムレジスタ行は対象外(７)
						{
							if (iStartRegister > Line.Line.StartAddress)
							{
								iStartRegister = Line.Line.StartAddress;
								iStartRegisterRegId = Line.Line.RegisterNameNum;
							}
							if (iEndRegister < Line.Line.StartAddress + Line.Line.Length)
							{
								// The end is exclusive: a line at 120 with length 4 gives 124.
								iEndRegister = Line.Line.StartAddress + Line.Line.Length;
								iEndResistrRegId = Line.Line.RegisterNameNum;
							}
						}
					}
				}
				// Stores the highest exclusive end address; it is updated only when the address
				// bias is enabled.
				m_iMaxRegisterAddress = iEndRegister;

				string iStartRegisterId;
				this.DataTools.GetFormattedRegisterNameAndNum(iStartRegisterRegId, iStartRegister, out iStartRegisterId);
				string iEndResistrId;
				this.DataTools.GetFormattedRegisterNameAndNum(iEndResistrRegId, iEndRegister, out iEndResistrId);

				string strSystemRegisterId;
				this.DataTools.GetFormattedRegisterNameAndNum(iSystemRegisterRegId, iSystemRegister, out strSystemRegisterId);

                // Example: with the system register at 100, a lowest used line starting at 100
                // gives result 2.
                if (iStartRegister <= iSystemRegister)
                {
                    // システムレジスタの番地以下のレジスタは不可
                    MessageBox.Show(
                        this.DisplayString.GetMessage(461)
                        + "\n"
						+ this.DisplayString.GetMessage(462)
						+ "\n"
                        + this.DisplayString.GetMessage(463) + iStartRegisterId
						+ "\n"
						+ this.DisplayString.GetMessage(464) + strSystemRegisterId);
                    return 2;
				}
				else if (iEndRegister - iSystemRegister >= this.ViewDataSlaveDevice.AddressBias)
				{
					// Example: system register 100, bias 50 and a highest end of 160 give 160 -
					// 100 = 60, which is at least 50, so result 3.
					MessageBox.Show(
						this.DisplayString.GetMessage(461)
						+ "\n"
						+ this.DisplayString.GetMessage(465)
						+ "\n"
						+ this.DisplayString.GetMessage(466) + strSystemRegisterId + " - " + iEndResistrId
						+ "\n"
						+ this.DisplayString.GetMessage(467) + this.ViewDataSlaveDevice.AddressBias.ToString());
					return 3;
				}

			}
			

			// Without the address bias only the overlap test applies.
			return 0;
        }
		#endregion

		#region データ容量チェック
		/// <summary>
		/// レジスタ数の最大値をチェックし、超えた場合はメッセージボックスを表示する
		/// </summary>
		/// <returns></returns>
        private bool CheckRegisterCountMax()
        {
            // Sums the lengths of all non-blank lines across every page: lines of 10 and 20 plus a
            // blank of 5 give 30, which is compared with the slave profile's DataSize.
            int iAllCount = 0;
            foreach (var ViewPage in this.ViewDataRegisterMap.Page)
            {
                foreach (var Line in ViewPage.Line)
                {
                    if (Line.GroupNum != -1)
                    {
                        iAllCount += Line.Length;
                    }
                }
            }
            CSlaveDeviceProfile.CDevice slaveDevice = this.ZealProject.GetCurrentSlaveDeviceProfile();
            if (slaveDevice.DataSize < iAllCount)
            {
                // The limit is inserted into the message through its {0} placeholder.
                MessageBox.Show(string.Format(this.DisplayString.GetMessage(408), slaveDevice.DataSize));
                return false;
            }
            return true;
        }


		/// <summary>
		/// グループ数の最大値をチェックし、超えた場合はメッセージボックスを表示する
		/// </summary>
		/// <returns></returns>
        private bool CheckGroupCountMax()
        {
            // Takes the highest group number, not the count of distinct groups: groups 1, 2 and 5
            // give 5, which is compared with GroupSize.
            int iAllGroupCount = 0;
            foreach (var ViewPage in this.ViewDataRegisterMap.Page)
            {
                foreach (var Line in ViewPage.Line)
                {
                    if (Line.GroupNum != -1)
                    {
						if (Line.GroupNum > iAllGroupCount)
						{
							iAllGroupCount = Line.GroupNum;
						}
                    }
                }
            }
            CSlaveDeviceProfile.CDevice slaveDevice = this.ZealProject.GetCurrentSlaveDeviceProfile();
            if (slaveDevice.GroupSize < iAllGroupCount)
            {
                MessageBox.Show(string.Format(this.DisplayString.GetMessage(407), slaveDevice.GroupSize));
                return false;
            }
            return true;
        }
        #endregion

        #region Device Download
        /// <summary>
        /// Download
        /// </summary>
        private void MenuDeviceDownload_Click(object sender, EventArgs e)
        {
            // Download runs its checks in order and stops at the first failure: device pair, map
            // validity, register count, group count. Only then are port settings asked for and the
            // transfer confirmed.
            if (IsWarnForDownload() == false)
            {
                return;
            }
            if (this.CheckRegisterMap() > 0)
            {
                // ポップアップ画面から編集へ攻める
                return;
            }
            if (!this.CheckRegisterCountMax())
            {
                // レジスタ数超え
                return;
            }

            if (!this.CheckGroupCountMax())
            {
                // グループ数超え
                return;
            }

            // The flag is set before the settings dialog opens, so that dialog appears once per
            // session whatever the user does in it; the Comm. Port menu sets the same flag.
            if (false == m_bFinishComSet)
            {
                m_bFinishComSet = true;
                FormComSetting viewComSetting = new FormComSetting(this, false);
                viewComSetting.ShowDialog();
            }

			// Stores the slave type returned by ComMain for the dialogs that follow.
			this.m_SlaveDevceName = this.ComMain.GetSlaveDeveceType();

            FormStartCom viewStartCom = new FormStartCom(this);
            viewStartCom.CreateViewStartDownload();
            DialogResult res = viewStartCom.ShowDialog();
            if (res != DialogResult.OK)
            {
                return;
            }

            // The view data is converted into the PLC map right before the transfer, so the
            // download sends the grids' current contents.
            this.Converter.ViewDataToPlcMap();
            FormComDownload viewComDownload = new FormComDownload(this);
            // With IsKeepRunStop set, the run/stop state read before the transfer is written back
            // after the dialog closes.
            if (this.IsKeepRunStop)
            {
                // ダウンロード時にランストップを保持
                string runStop;
                this.ComMain.ReadRunStop(out runStop);
                viewComDownload.ShowDialog(this);
                this.ComMain.WriteRunStop(runStop);
            }
            else
            {
                viewComDownload.ShowDialog(this);
            }

            // ComResult is read once the dialog closes to choose the error or the success message.
            if (this.ComResult != CComMain.EnumComResult.NoError)
            {
                // 正しく終われなかったメッセージ
                System.Windows.Forms.MessageBox.Show(this.DisplayString.GetMessage(551), this.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(this.DisplayString.GetMessage(401) + "\n\n" + this.DisplayString.GetMessage(402), this.DisplayString.GetMessage(19), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ダウンロード実行時に警告を出すか判定する。
        /// 通常は警告は出さない。
        /// </summary>
        /// 
        /// <returns>
        /// true : 警告を出さないで先に進む。
        /// false: 警告を出して中止。
        /// </returns>
        private bool IsWarnForDownload()
        {
            // flag becomes true when the current master's device number appears in the slave
            // profile's list of master numbers; otherwise OK on the question also gives true and
            // Cancel gives false.
            var flag = false;
            var masterDevice = this.ZealProject.GetCurrentMasterDeviceProfile();

            // 接続可能マスターデバイスの場合、警告を出さないで先に進む。
            foreach (var master in this.ZealProject.GetCurrentSlaveDeviceProfile().MasterDeviceNum)
            {
                if (master == masterDevice.DeviceNum)
                {
                    flag = true;
                    break;
                }
            }

            // 上記以外の場合は、警告を確認
            if (flag == false)
            {
                var result = MessageBox.Show(
                    masterDevice.DeviceName + this.DisplayString.GetUiInfo(2704),
                    this.DisplayString.GetUiInfo(2705),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    flag = true;
                }
            }

            return flag;
        }

        #endregion

        #region Device Upload
        /// <summary>
        /// Upload
        /// </summary>
        private void MenuDeviceUpload_Click(object sender, EventArgs e)
        {
            // Upload runs none of Download's map checks, since the device's map replaces the view
            // data.
            if (false == m_bFinishComSet)
            {
                m_bFinishComSet = true;
                FormComSetting viewComSetting = new FormComSetting(this, false);
                viewComSetting.ShowDialog();
            }
            FormStartCom viewStartCom = new FormStartCom(this);
            viewStartCom.CreateViewStartUpload();
            DialogResult res = viewStartCom.ShowDialog();
            if (res != DialogResult.OK)
            {
                return;
            }
            FormComUpload viewComUpload = new FormComUpload(this);
            if (this.IsKeepRunStop)
            {
                // アップロード時もランストップを保持
                string runStop;
                this.ComMain.ReadRunStop(out runStop);
                viewComUpload.ShowDialog(this);
                this.ComMain.WriteRunStop(runStop);
            }
            else
            {
                viewComUpload.ShowDialog(this);
            }
            // The uploaded PLC map replaces the view data.
            this.Converter.PlcMapToViewData();

            // Registered marks are refreshed before the item list is redrawn so its check boxes
            // match the uploaded map.
            this.ViewDataItemList.RenewIsRegistered();
            this.RenewItemList();
            this.RenewRegisterMap();
            // The conversion and redraws above run before ComResult is checked, so they happen
            // even when the upload reported an error.
            if (this.ComResult != CComMain.EnumComResult.NoError)
            {
                // 正しく終われなかったメッセージ
                System.Windows.Forms.MessageBox.Show(this.DisplayString.GetMessage(567), this.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Device Compare
        /// <summary>
        /// Compare
        /// </summary>
        private void MenuDeviceCompare_Click(object sender, EventArgs e)
        {
            if (false == m_bFinishComSet)
            {
                m_bFinishComSet = true;
                FormComSetting viewComSetting = new FormComSetting(this, false);
                viewComSetting.ShowDialog();
            }
			// Like Download, Compare needs the slave type and converts the current view data into
			// the PLC map, but it runs none of Download's checks.
			this.m_SlaveDevceName = this.ComMain.GetSlaveDeveceType();
            FormStartCom viewStartCom = new FormStartCom(this);
            viewStartCom.CreateViewStartCompare();
            DialogResult res = viewStartCom.ShowDialog();
            if (res != DialogResult.OK)
            {
                return;
            }

            this.Converter.ViewDataToPlcMap();
            FormComCompare viewComCompare = new FormComCompare(this);
            if (this.IsKeepRunStop)
            {
                // 比較時ランストップの状態を保存する
                string runStop;
                this.ComMain.ReadRunStop(out runStop);
                viewComCompare.ShowDialog(this);
                this.ComMain.WriteRunStop(runStop);
            }
            else
            {
                viewComCompare.ShowDialog(this);
            }
            if (this.ComResult != CComMain.EnumComResult.NoError)
            {
                // 正しく終われなかったメッセージ
                System.Windows.Forms.MessageBox.Show(this.DisplayString.GetMessage(569), this.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region add a new device
        /// <summary>
        /// 未実装
        /// デバイスを追加する
        /// </summary>
        private void MenuDeviceAddANewDevice_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region delete a device
        /// <summary>
        /// 未実装
        /// デバイスを削除する
        /// </summary>
        private void MenuDeviceDeleteADevice_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region move up
        /// <summary>
        /// 未実装
        /// 画面上選択デバイスを選択位置より上に移動する
        /// </summary>
        private void MenuDeviceMoveUp_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region move down
        /// <summary>
        /// 未実装
        /// 画面上選択デバイスを選択位置より下に移動する
        /// </summary>
        private void MenuDeviceMoveDown_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #endregion
        #region 設定

        #region language
        #region english
        /// <summary>
        /// English(リソース文字列)へ切替
        /// </summary>
        private void MenuSettingEnglish1033_Click(object sender, EventArgs e)
        {
            // LocaleId is set before DisplayString is rebuilt, and the id is copied into
            // CurrentMode so it is saved with the settings.
            this.LocaleId = 1033;
            this.CurrentMode.LocaleId = LocaleId.ToString();
            this.DisplayString = new CDisplayString(this);
            // Only menu, button and group-box captions change here; grid headers pick up the new
            // language the next time the grids are rebuilt.
            this.SetStrings();
            this.MenuLanguageCheck(this.LocaleId);
        }
        #endregion

        #region japanese
        /// <summary>
        /// 日本語(リソース文字列)へ切替
        /// </summary>
        private void MenuSettingJapanese1041_Click(object sender, EventArgs e)
        {
            // Same steps as the English handler, with 1041.
            this.LocaleId = 1041;
            this.CurrentMode.LocaleId = LocaleId.ToString();
            this.DisplayString = new CDisplayString(this);
            this.SetStrings();
            this.MenuLanguageCheck(this.LocaleId);
        }
        #endregion

        /// <summary>
        /// 言語メニューのチェック状態を更新する
        /// </summary>
        internal void MenuLanguageCheck(int localeId)
        {
            // All five marks are cleared first so at most one stays checked; an id that matches no
            // case leaves none checked.
            MenuSettingEnglish1033.Checked = false;
            MenuSettingJapanese1041.Checked = false;
            MenuSettingKorean1042.Checked = false;
            MenuSettingTC1028.Checked = false;
            MenuSettingSC2052.Checked = false;

            switch (localeId)
            {
                case 1033:
                    MenuSettingEnglish1033.Checked = true;
                    break;
                case 1041:
                    MenuSettingJapanese1041.Checked = true;
                    break;
                case 1042:
                    MenuSettingKorean1042.Checked = true;
                    break;
                case 1028:
                    MenuSettingTC1028.Checked = true;
                    break;
                case 2052:
                    MenuSettingSC2052.Checked = true;
                    break;

            }
        }
        #endregion

        #region check the LCID
        /// <summary>
        /// LCIDを表示
        /// </summary>
        private void MenuSettingCheckTheLCID_Click(object sender, EventArgs e)
        {
            // Shows the operating system's current culture LCID, not the tool's LocaleId, in place
            // of "%d" in the message.
            string strLCID = System.Globalization.CultureInfo.CurrentCulture.LCID.ToString();
            MessageBox.Show(this.DisplayString.GetMessage(203).Replace("%d", strLCID)
                , ThisProductName
                , MessageBoxButtons.OK);
        }
        #endregion

        #region font
        /// <summary>
        /// フォントの設定ウインドウを表示
        /// </summary>
        private void MenuSettingFont_Click(object sender, EventArgs e)
        {
            // The dialog opens with the saved font and offers neither effects nor vertical fonts.
            FontDialog viewFont = new FontDialog();
            // 表示値取得
            viewFont.Font = this.CurrentMode.UseFont;
            viewFont.ShowEffects = false;
            viewFont.AllowVerticalFonts = false; // フォントを制限

            if (viewFont.ShowDialog() == DialogResult.OK)
            {
                // 表示用文字セット
                this.Font = viewFont.Font;
                // 現在設定セット
                this.CurrentMode.UseFont = viewFont.Font;
                // Both grids are rebuilt because each grid copies this.Font when it is rebuilt.
                this.RenewItemList();
                this.RenewRegisterMap();
            }
        }
        #endregion

        #region Write the Factory Default Map...
        /// <summary>
        /// 工場出荷マップを読み出す。
        /// </summary>
        private void MenuFileOpenTheFactoryDefaultMap_Click(object sender, EventArgs e)
        {
            FormReadDefaultMap viewFormReadDefaultMap = new FormReadDefaultMap(this);
            if (viewFormReadDefaultMap.ShowDialog() == DialogResult.OK)
            {
                // プロジェクトファイルメニュー, 工場出荷マップ復帰メニュー
                // Deafult.xmlにチャンネル数を合わせて読み込む
                CMasterDeviceProfile.CDevice masterDevice = this.ZealProject.GetCurrentMasterDeviceProfile();
                CSlaveDeviceProfile.CDevice slaveDevice = this.ZealProject.GetCurrentSlaveDeviceProfile();
                // The path is the program folder, "Default" plus the locale id, then the master
                // device number, the slave device name, "_", the channel count and "ch.xml";
                // locale 1033, master number 2, slave name "Dev" and 4 channels give
                // Default1033\2Dev_4ch.xml.
                this.ProjectFilePathAndName = this.ThisProductPath + "\\Default" + this.LocaleId.ToString() + "\\" + masterDevice.DeviceNum.ToString() + slaveDevice.DeviceName + "_" + viewFormReadDefaultMap.m_iChannels.ToString() + "ch.xml";
                this.ProjectOpenMode = FormMain.EnumProjectOpenMode.DefaultProject;
                // DefaultProject needs no dialog in RenewProject, so the file is read directly and
                // its path is cleared afterwards.
                this.RenewProject();
            }
        }
        #endregion

        #endregion
        #region ヘルプ

        #region トピックス
        /// <summary>
        /// ヘルプトピックスを開く
        /// </summary>
        private void MenuHelpHelpTopics_Click(object sender, EventArgs e)
        {
            // The first call creates and shows the help window; later calls only activate the kept
            // instance, and any exception from Activate is ignored.
            if (this.ViewHelp == null)
            {
                ViewHelp = new FormHelp(this);
                ViewHelp.Show();
            }
            else
            {
                try
                {
                    ViewHelp.Activate();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region About
        /// <summary>
        /// バージョン情報
        /// </summary>
        private void MenuHelpAbout_Click(object sender, EventArgs e)
        {
            this.VersionDialog();
        }
        #endregion

        #endregion

        #region Communication Port
        /// <summary>
        /// ポート設定ウインドウを開く
        /// </summary>
        private void MenuSettingCommPort_Click(object sender, EventArgs e)
        {
            // Marks settings as done so Download, Upload and Compare skip their own settings
            // dialog; this dialog is created without the false argument those handlers pass.
            m_bFinishComSet = true;
            FormComSetting viewComSetting = new FormComSetting(this);
            viewComSetting.ShowDialog();
        }
        #endregion

        #region Communication Monitor
        /// <summary>
        /// ポート監視ウインドウを開く
        /// </summary>
        private void MenuSettingCommMonitor_Click(object sender, EventArgs e)
        {
            // Needs ComMain, which exists only after a project was loaded, and then the password
            // dialog.
            if (this.ComMain != null)
            {
                FormPassWord viewPassWord = new FormPassWord(this.PassWord);
                if (viewPassWord.ShowDialog() == DialogResult.OK)
                {
                    this.ComMain.ComPort.ComMonOpenDialog();
                }
            }
        }
		#endregion

		#endregion

		/// <summary>
		/// フォームを閉じるイベント
		/// </summary>
		private void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing asks Yes or No only; No discards the edits and lets the window close.
			if (this.m_bModified == true)
			{
				// 保存するかの問答
				DialogResult resMB;
				// Closing offers only Yes or No; only a Yes whose save is cancelled or fails
				// cancels the close.
				resMB = MessageBox.Show(this.DisplayString.GetMessage(200),
						this.DisplayString.GetMessage(10),
						MessageBoxButtons.YesNo);
				if (resMB == DialogResult.Yes)
				{
					if (this.ZealProject.ProjectFilePathAndName != "")
					{
						this.MenuFileSave_Click(null, null);
					}
					else
					{
						this.MenuFileSaveAs_Click(null, null);
					}
					if (this.m_bModified == true)
					{
						// Cancelling the event keeps the window open when the save chosen with Yes
						// was cancelled or failed.
						e.Cancel = true;
						return;
					}
				}
				m_bModified = false;
			}

			// Developerを開いている
			if (this.MenuSettingDeveloper.Enabled == false)
			{
				// A disabled Developer menu means the developer window is open, so it is closed
				// together with the main form.
				this.ViewDeveloper.Close();
			}


			// タイマ終了
			this.timer1_FormMain.Stop();

			// 状態管理情報を保存する
			this.Tools.ThreadSleep(100);
			// The settings file is written on every close, after a 100 ms pause through
			// ThreadSleep.
			if (this.CurrentMode != null)
			{
				this.CurrentMode.WriteFile();
			}

			// 集合ポートログ監視が開いていたら終了させる
			if (this.ComMain != null)
			{
				// Closes the port monitor if it is open; this needs ComMain, so it is skipped when
				// no project was ever loaded.
				this.ComMain.ComPort.ComMonCloseDialog();
			}
		}

		/// <summary>
		/// 定期実行
		/// </summary>
		private void timer1_FormMain_Tick(object sender, EventArgs e)
		{
			// 縦長アイテムリスト
			this.CheckRedrawItemList();
			// 横長レジスタマップ
			this.CheckRedrawRegisterMap();
		}

		/// <summary>
		/// 縦長アイテムリストの選択タブ変更
		/// </summary>
		private void tabControlItemList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing tabs resizes the columns of the newly selected grid at once instead of
			// waiting for the timer.
			this.RedrawItemList();
		}

		/// <summary>
		/// 横長レジスタマップの選択タブ変更
		/// </summary>
		private void tabControlRegisterMap_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.RedrawRegisterMap();
		}

		/// <summary>
		///  Addボタン押下
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e)
		{
			// The Add button, the catalog menu and the catalog context menu all open the
			// register-map editor in add mode.
			this.AddRegisterMap();
		}

		/// <summary>
		/// フォームが表示された
		/// </summary>
		private void FormMain_Shown(object sender, EventArgs e)
		{
			// Exitを押下などされた場合は処理終了
			if (this.ProjectOpenMode == EnumProjectOpenMode.ExitApplication)
			{
				// Application.Exit ends the message loop; the method still goes on to SetStrings
				// before returning.
				Application.Exit();
			}

			// 表示用文字列設定
			this.SetStrings();
		}

		// 縦長アイテムリスト
		#region 縦長アイテムリスト

		#region アイテムリストの編集
		/// <summary>
		/// メニューバー, アイテムリスト, アイテム編集
		/// </summary>
		private void MenuItemCatalogEditThisItem_Click(object sender, EventArgs e)
		{
			this.EditItemCatalog();
		}
		#endregion

		#region アイテムリスト, マイページへ追加
		/// <summary>
		/// メニューバー, アイテムリスト, マイページへ追加
		/// </summary>
		private void MenuItemCatalogAddToMyPage_Click(object sender, EventArgs e)
		{
			// Forwards the sender and event arguments to the context-menu handler, which does not
			// use them.
			this.ContextMenuItemList_AddMyPage_Click(sender, e);
		}
		#endregion

		#region アイテムリスト, レジスタマップに追加
		/// <summary>
		/// メニューバー, アイテムリスト, レジスタマップ追加
		/// </summary>
		private void MenuItemCatalogAddToRegisterMap_Click(object sender, EventArgs e)
		{
			this.AddRegisterMap();
		}
		#endregion
		#region アイテムリスト変更処理


		/// <summary>
		/// アイテムリスト項目のダブルクリック
		/// </summary>
		private void dataGridViewItemList1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// All catalog grids share this handler, so a double-click edits the current row of the
			// selected tab.
			this.MenuItemCatalogEditThisItem_Click(sender, e);
		}

		#endregion

		#region アイテムリストの表示
		/// <summary>
		/// アイテムリストのタブページを初期化する
		/// </summary>
		private void InitialItemListTabPage()
		{
			// Resetting the counter cancels a pending delayed resize for grids that are about to
			// be removed. The designer's tab pages are replaced by one tab and grid per catalog
			// page, and later code expects each grid to be Controls[0] of its tab.
			this.RedrawCounterItemList = 0;
			this.tabControlItemList.TabPages.Clear();
			for (int PageId = 0; PageId < this.ViewDataItemList.ItemListPage.Count; PageId++)
			{
				TabPage tabPage = new TabPage();
				DataGridView dataGridView = new DataGridView();
				tabPage.Controls.Add(dataGridView);
				this.tabControlItemList.Controls.Add(tabPage);
				dataGridView.Font = this.Font;
				dataGridView.Dock = DockStyle.Fill;
				dataGridView.RowHeadersVisible = false;
				dataGridView.Location = new Point(0, 0);
				dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				dataGridView.AllowUserToAddRows = false;
				dataGridView.AllowUserToResizeRows = false;
				dataGridView.MultiSelect = false;
				// Double-click is wired once per new grid; RenewItemList wires only the
				// mouse-click handler, removing it first.
				dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewItemList1_CellDoubleClick);
			}
		}

		/// <summary>
		/// アイテムリストを再表示する
		/// </summary>
		public void RenewItemList()
		{
			// The selected tab is saved here and restored at the end of the rebuild.
			int iSelectedTab = this.tabControlItemList.SelectedIndex;
			// Leaves room for the Add button: a 535-pixel container and a 75-pixel button give 535
			// - 90 = 445.
			this.splitContainerItemList.SplitterDistance = this.splitContainerItemList.Width - (int)(this.buttonAdd.Width * 1.2);
			for (int PageId = 0; PageId < this.ViewDataItemList.ItemListPage.Count; PageId++)
			{
				CViewDataItemList.CItemListPage ItemListPage = this.ViewDataItemList.ItemListPage[PageId];
				this.tabControlItemList.TabPages[PageId].Text = ItemListPage.PageName;
				// Expects a tab for each page, which InitialItemListTabPage created from the same
				// page list.
				DataGridView dataGridView = (DataGridView)this.tabControlItemList.TabPages[PageId].Controls[0];
				dataGridView.Font = this.Font;
				dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
				dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

				// 現在のセル位置を保存
				int iColumnIndex = 0;
				int iRowIndex = 0;
				// Saves the current cell so the rebuild keeps the user's position.
				if (dataGridView.CurrentCell != null)
				{
					iColumnIndex = dataGridView.CurrentCell.ColumnIndex;
					iRowIndex = dataGridView.CurrentCell.RowIndex;
				}

				// 全行、全列を削除
				dataGridView.SelectAll();
				// SelectAll then removing every selected row empties the grid; the new-row
				// placeholder is skipped because it cannot be removed.
				foreach (DataGridViewRow row in dataGridView.SelectedRows)
				{
					if (!row.IsNewRow)
					{
						dataGridView.Rows.Remove(row);
					}
				}
				// Columns are removed from last to first so the remaining indices stay valid.
				for (int ColumnId = dataGridView.Columns.Count - 1; 0 <= ColumnId; ColumnId--)
				{
					dataGridView.Columns.Remove(dataGridView.Columns[ColumnId]);
				}

				// 列の作成
				dataGridView.Columns.Add(new DataGridViewCheckBoxColumn());
				// Four columns: a check box for the registered flag, then name, ID and comment.
				dataGridView.Columns[0].HeaderText = this.DisplayString.GetUiInfo(1050);
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1051));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1052));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1053));
				foreach (DataGridViewColumn column in dataGridView.Columns)
				{
					column.SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				// 行の作成
				for (int ItemId = 0; ItemId < ItemListPage.Item.Count; ItemId++)
				{
					CViewDataItemList.CItemListPage.CItemListItem Item = ItemListPage.Item[ItemId];
					string strItemName = Item.UserItemName;
					// An empty user name falls back to the catalog's default name.
					if (strItemName == "")
					{
						strItemName = Item.DefaultItemName;
					}
					dataGridView.Rows.Add(new object[] { Item.IsRegistered, strItemName, Item.ModbusId, Item.Comment });
					// Rows are added in item order, so row index ItemId equals the item index that
					// the menu handlers use.
					foreach (DataGridViewCell cell in dataGridView.Rows[ItemId].Cells)
					{
						cell.Style.ForeColor = Item.FgColor;
						cell.Style.BackColor = Item.BgColor;
					}
				}
				dataGridView.ReadOnly = true;

				// セル位置を復元
				if (0 < dataGridView.ColumnCount && 0 < dataGridView.RowCount)
				{
					// The saved position is clamped to the new size: row 7 in a grid that now has
					// 5 rows becomes row 4.
					if (dataGridView.ColumnCount <= iColumnIndex)
					{
						iColumnIndex = dataGridView.ColumnCount - 1;
					}
					if (dataGridView.RowCount <= iRowIndex)
					{
						iRowIndex = dataGridView.RowCount - 1;
					}
					dataGridView.CurrentCell = dataGridView[iColumnIndex, iRowIndex];
				}
				dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
				dataGridView.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
				dataGridView.AutoResizeColumnHeadersHeight();
				// Removing before adding keeps exactly one handler, since this method runs many
				// times on the same grids.
				dataGridView.MouseClick -= new MouseEventHandler(this.ContextMenuItemList_Click);
				dataGridView.MouseClick += new MouseEventHandler(this.ContextMenuItemList_Click);
			}
			this.tabControlItemList.SelectedIndex = iSelectedTab;
			// With 2 the timer resizes the columns on its second tick, about 200 ms later at the
			// 100 ms interval.
			this.RedrawCounterItemList = 2;
		}

		/// <summary>
		/// アイテムリストの右クリックでコンテクストメニューを表示する
		/// </summary>
		private void ContextMenuItemList_Click(object sender, MouseEventArgs e)
		{
			// The last tab is My Page; every other tab is a catalog page with its own menu.
			if (e.Button == MouseButtons.Right)
			{
				if (this.tabControlItemList.SelectedIndex < this.tabControlItemList.TabCount - 1)
				{
					// アイテム選択タブ
					m_contextMenuItemList.Show(this.tabControlItemList, e.Location);
				}
				else
				{
					// マイページ
					m_contextMenuMyPage.Show(this.tabControlItemList, e.Location);
				}
			}
		}

		/// <summary>
		/// コンテクストメニュー, アイテム編集
		/// </summary>
		private void ContextMenuItemList_EditItem_Click(object sender, EventArgs e)
		{
			this.EditItemCatalog();
		}

		/// <summary>
		/// コンテクストメニュー, マイページへ追加
		/// </summary>
		private void ContextMenuItemList_AddMyPage_Click(object sender, EventArgs e)
		{
			// IsAppend true marks a catalog-side operation for the edit dialogs.
			this.EditFormInformation.IsAppend = true;
			DataGridView dataGridView = (DataGridView)this.EditFormInformation.TabItemList.SelectedTab.Controls[0];
			if (dataGridView.CurrentRow != null)
			{
				// The tab and row index address both the view list and the project's user-info
				// list, which hold the same item at the same index.
				int iRowIndex = dataGridView.CurrentRow.Index;
				int iTabIndex = this.tabControlItemList.SelectedIndex;

				// 表示用アイテムのコピー
				CViewDataItemList.CItemListPage.CItemListItem SourceItem = this.ViewDataItemList.ItemListPage[iTabIndex].Item[iRowIndex];
				CViewDataItemList.CItemListPage.CItemListItem NewItem = new CViewDataItemList.CItemListPage.CItemListItem();
				NewItem.BgColor = SourceItem.BgColor;
				NewItem.Comment = SourceItem.Comment;
				NewItem.DefaultItemName = SourceItem.DefaultItemName;
				NewItem.FgColor = SourceItem.FgColor;
				NewItem.IsRegistered = SourceItem.IsRegistered;
				NewItem.MaxDataCount = SourceItem.MaxDataCount;
				NewItem.ModbusId = SourceItem.ModbusId;
				NewItem.UserItemName = SourceItem.UserItemName;
				// My Page is the last page in both the view list and the project's tab pages.
				int MyPageId = this.ViewDataItemList.ItemListPage.Count - 1;
				this.ViewDataItemList.ItemListPage[MyPageId].Item.Add(NewItem);

				// プロジェクトのユーザー情報のコピー
				CZealProject.CMasterDevice.CItemCatalogUserInfos SourceInfo = this.ZealProject.SlaveDevice.ItemCatalogTabPages[iTabIndex].ItemCatalogUserInfos[iRowIndex];
				CZealProject.CMasterDevice.CItemCatalogUserInfos NewInfo = new CZealProject.CMasterDevice.CItemCatalogUserInfos();
				NewInfo.BgColor = SourceInfo.BgColor;
				NewInfo.Comment = SourceInfo.Comment;
				NewInfo.FgColor = SourceInfo.FgColor;
				NewInfo.OriginalTabPageName = SourceInfo.OriginalTabPageName;
				// The stored name is the user's name when one is set, otherwise the catalog's
				// internal name.
				if (SourceItem.UserItemName == "")
				{
					NewInfo.InternalInfo.ItemName = SourceInfo.InternalInfo.ItemName;
				}
				else
				{
					NewInfo.InternalInfo.ItemName = SourceItem.UserItemName;
				}
				NewInfo.InternalInfo.IdName = SourceInfo.InternalInfo.IdName;
				NewInfo.InternalInfo.DefaultComment = SourceInfo.InternalInfo.DefaultComment;
				NewInfo.InternalInfo.ModbusId = SourceInfo.InternalInfo.ModbusId;
				NewInfo.InternalInfo.CommAttribute = SourceInfo.InternalInfo.CommAttribute;
				NewInfo.InternalInfo.NotAutoUpdateFlag = SourceInfo.InternalInfo.NotAutoUpdateFlag;
				NewInfo.InternalInfo.MaxDataCount = SourceInfo.InternalInfo.MaxDataCount;
				NewInfo.InternalInfo.InternalId = SourceInfo.InternalInfo.InternalId;
				NewInfo.InternalInfo.FixedChannelNumber = SourceInfo.InternalInfo.FixedChannelNumber;
				NewInfo.InternalInfo.DefaultBgColor = SourceInfo.InternalInfo.DefaultBgColor;
				// Appended at the same position as the view item above, keeping the two parallel
				// lists aligned.
				this.ZealProject.SlaveDevice.ItemCatalogTabPages[MyPageId].ItemCatalogUserInfos.Add(NewInfo);

				this.RenewItemList();
			}
		}

		/// <summary>
		/// コンテクストメニュー, レジスタマップに追加
		/// </summary>
		private void ContextMenuItemList_AddRegisterMap_Click(object sender, EventArgs e)
		{
			this.AddRegisterMap();
		}

		/// <summary>
		/// コンテクストメニュー, マイページから削除
		/// </summary>
		private void ContextMenuItemList_DeleteMyPage_Click(object sender, EventArgs e)
		{
			this.EditFormInformation.IsAppend = true;
			DataGridView dataGridView = (DataGridView)this.EditFormInformation.TabItemList.SelectedTab.Controls[0];
			if (dataGridView.CurrentRow != null)
			{
				int iRowIndex = dataGridView.CurrentRow.Index;
				int MyPageId = this.ViewDataItemList.ItemListPage.Count - 1;
				// The same index is removed from both lists; this menu is shown only on the My
				// Page tab, so the current row indexes My Page.
				this.ViewDataItemList.ItemListPage[MyPageId].Item.RemoveAt(iRowIndex);
				this.ZealProject.SlaveDevice.ItemCatalogTabPages[MyPageId].ItemCatalogUserInfos.RemoveAt(iRowIndex);
				this.RenewItemList();
			}
		}

		/// <summary>
		/// 再描画カウンタを確認し、アイテムリストを再描画する
		/// </summary>
		private void CheckRedrawItemList()
		{
			// Starting from 2, the first tick decrements to 1 and the second resizes and
			// decrements to 0; 0 means nothing is pending.
			if (this.RedrawCounterItemList == 1)
			{
				this.RedrawItemList();
			}
			if (0 < this.RedrawCounterItemList)
			{
				this.RedrawCounterItemList--;
			}
		}

		/// <summary>
		/// 選択中のアイテムリストの列幅を調整する
		/// </summary>
		private void RedrawItemList()
		{
			// SelectedIndex is -1 when there are no tabs, and then nothing is resized.
			if (this.tabControlItemList.SelectedIndex != -1)
			{
				((DataGridView)this.tabControlItemList.TabPages[this.tabControlItemList.SelectedIndex].Controls[0]).AutoResizeColumns();
			}
		}

		/// <summary>
		/// 選択中のアイテムを編集する
		/// </summary>
		private void EditItemCatalog()
		{
			this.EditFormInformation.IsAppend = true;
			// Needs a current row; the dialog uses EditFormInformation to find the item.
			if (((DataGridView)this.EditFormInformation.TabItemList.SelectedTab.Controls[0]).CurrentRow != null)
			{
				FormEditItemCatalog viewEditItemCatalog = new FormEditItemCatalog(this, this.EditFormInformation);
				if (viewEditItemCatalog.ShowDialog(this) == DialogResult.OK)
				{
					// On OK the whole view is rebuilt, since an item edit can change both catalog
					// and register-map rows.
					this.Renew();
				}
				// The developer window is open while its menu is disabled, and it is refreshed
				// after each edit.
				if (this.MenuSettingDeveloper.Enabled == false && this.ViewDeveloper != null)
				{
					this.ViewDeveloper.Renew();
				}
			}
		}
		#endregion

		#endregion

		#region 横長レジスタマップ
		#region レジスタマップ情報の編集
		/// <summary>
		/// メニューバー, レジスタマップ, レジスタマップの編集
		/// </summary>
		private void MenuRegisterMapEditThisItem_Click(object sender, EventArgs e)
		{
			int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
			if (((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow == null)
			{
				return;
			}
			int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;
			// Blank rows (GroupNum -1) cannot be edited; only register rows open the editor.
			if (this.ViewDataRegisterMap.Page[iTabIndex].Line[iRowIndex].GroupNum != -1)
			{
				this.EditRegisterMap();
			}
		}
		#endregion

		#region レジスタマップの削除
		/// <summary>
		/// メニューバー, レジスタマップ, 編集中のアイテムを削除
		/// </summary>
		private void MenuRegisterMapDeleteThisItem_Click(object sender, EventArgs e)
		{
			// Needs at least one row; the current row selects the line in ViewDataRegisterMap.
			if (0 < ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).Rows.Count)
			{
				int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
				int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;
				var ViewLine = this.ViewDataRegisterMap.Page[iTabIndex].Line[iRowIndex];

				string strMessage = "";
				string strNameNum = "";

				// Blank rows and register rows get different confirmations; only the register
				// message has "%s" replaced by address and item name.
				if (ViewLine.GroupNum == -1)
				{
					// 空きの場合
					strMessage = this.DisplayString.GetMessage(351);
					strMessage += "\n\n" + this.DisplayString.GetMessage(303);
					this.DataTools.GetFormattedRegisterNameAndNum(ViewLine.RegisterNameNum, ViewLine.StartAddress, out strNameNum);
				}
				else
				{
					// レジスタの場合
					strMessage = this.DisplayString.GetMessage(350);
					strMessage += "\n\n" + this.DisplayString.GetMessage(303);
					this.DataTools.GetFormattedRegisterNameAndNum(ViewLine.RegisterNameNum, ViewLine.StartAddress, out strNameNum);
					strMessage = strMessage.Replace("%s", strNameNum + " " + ViewLine.ItemName);
				}

				// 削除してもよいかを確認する
				if (MessageBox.Show(strMessage, this.DisplayString.GetMessage(10), MessageBoxButtons.YesNo, MessageBoxIcon.Information)
					== DialogResult.Yes)
				{
					// The view data changes and m_bModified is set only after the user confirms.
					this.ViewDataRegisterMap.DeleteRegistaerMap(iTabIndex, iRowIndex);
					m_bModified = true;
				}
			}
		}
		#endregion

		#region 空領域の挿入
		/// <summary>
		/// メニューバー, レジスタマップ, 空領域を生成
		/// </summary>
		private void MenuRegisterMapInsertBlanks_Click(object sender, EventArgs e)
		{
			if (0 < ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).Rows.Count)
			{
				int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
				int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;

				FormInsertBlankRegister viewFormInsertBlankRegister = new FormInsertBlankRegister(this);
				if (viewFormInsertBlankRegister.ShowDialog() == DialogResult.OK)
				{
					string strErrorMessage = "";
					// The blank count comes straight from the dialog's numeric box; on failure the
					// data class returns the reason in strErrorMessage.
					if (this.ViewDataRegisterMap.InsertBlankRegisterMap(
							iTabIndex,
							iRowIndex,
							(int)viewFormInsertBlankRegister.numericUpDown1.Value,
							out strErrorMessage) == false)
					{
						// エラーメッセージボックス表示
						MessageBox.Show(strErrorMessage, this.DisplayString.GetMessage(11),
											MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}
		#endregion

		#region 選択アイテム後の空領域を予約する
		/// <summary>
		/// メニューバー, レジスタマップ, 選択アイテム後の空領域を詰める
		/// </summary>
		private void MenuRegisterMapTruncateBlanksAfterThisItem_Click(object sender, EventArgs e)
		{
			if (0 < ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).Rows.Count)
			{
				int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
				int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;
				var ViewLine = this.ViewDataRegisterMap.Page[iTabIndex].Line[iRowIndex];

				string strMessage = this.DisplayString.GetMessage(302);
				// 実行してもよいかを確認する
				string strNameNum;

				this.DataTools.GetFormattedRegisterNameAndNum(ViewLine.RegisterNameNum, ViewLine.StartAddress, out strNameNum);
				string strMessageLine2 = strNameNum + " " + ViewLine.ItemName;

				// The confirmation names the selected line by formatted address and item name in
				// place of "%s".
				if (
						MessageBox.Show(strMessage.Replace("%s", strMessageLine2),
							this.DisplayString.GetMessage(10), MessageBoxButtons.YesNo, MessageBoxIcon.Information)
						== DialogResult.Yes)
				{
					this.ViewDataRegisterMap.TruncateBlankRegisterMap(iTabIndex, iRowIndex);
					m_bModified = true;
				}
			}
		}
		#endregion

		#region 選択アイテム後の項目数を再配置する
		/// <summary>
		/// メニューバー, レジスタマップ, 選択アイテム後の項目数を均等化
		/// </summary>
		private void MenuRegisterMapUniformItemCountAfterThisItem_Click(object sender, EventArgs e)
		{
			if (0 < ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).Rows.Count)
			{
				int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
				int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;
				CViewDataRegisterMap.CPage.CLine Line = this.ViewDataRegisterMap.Page[iTabIndex].Line[iRowIndex];

				FormMapAlignment viewMapAlignment = new FormMapAlignment(this);
				// The dialog opens with the selected line's length as the count.
				viewMapAlignment.inputCount = Line.Length;
				if (viewMapAlignment.ShowDialog() == DialogResult.OK)
				{
					this.ViewDataRegisterMap.UniformItemCountRegisterMap(iTabIndex, iRowIndex, viewMapAlignment.inputCount);
				}
			}
		}
		#endregion

		#region 選択アイテム後のレジスタをブロック移動する
		/// <summary>
		/// メニューバー, 選択アイテム後のレジスタをブロック移動する
		/// </summary>
		private void MenuRegisterMapMoveCollectivelyAfterThisItem_Click(object sender, EventArgs e)
		{
			if (0 < ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).Rows.Count)
			{
				int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
				int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;
				var ViewLine = this.ViewDataRegisterMap.Page[iTabIndex].Line[iRowIndex];

				FormMapBlockMove viewMapBlockMove = new FormMapBlockMove(this);
				// The dialog receives the selected line's register id and address as the start of
				// the block.
				viewMapBlockMove.iBeforeRegId = ViewLine.RegisterNameNum;
				viewMapBlockMove.iBeforeAddress = ViewLine.StartAddress;
				viewMapBlockMove.ShowDialog();
			}
		}
		#endregion
		#region レジスタマップ変更処理

		/// <summary>
		/// レジスタマップ項目のダブルクリック
		/// </summary>
		private void dataGridViewRegisterMap1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Rerister Mapの編集先は判定する
			int iTabIndex = this.tabControlRegisterMap.SelectedIndex;
			if (((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow == null)
			{
				return;
			}
			int iRowIndex = ((DataGridView)this.tabControlRegisterMap.SelectedTab.Controls[0]).CurrentRow.Index;
			// Same rule as the Edit menu: only non-blank rows open the editor.
			if (this.ViewDataRegisterMap.Page[iTabIndex].Line[iRowIndex].GroupNum != -1)
			{
				this.EditRegisterMap();
			}
		}
		#endregion

		#region コンテクストメニュー
		/// <summary>
		/// コンテクストメニュー, 編集
		/// </summary>
		private void ContextMenuRegisterMap_Edit_Click(object sender, EventArgs e)
		{
			// The context entries pass null, since the menu handlers read only the selected tab
			// and its current row.
			this.MenuRegisterMapEditThisItem_Click(null, null);
		}

		/// <summary>
		/// コンテクストメニュー, 削除
		/// </summary>
		private void ContextMenuRegisterMap_Delete_Click(object sender, EventArgs e)
		{
			this.MenuRegisterMapDeleteThisItem_Click(null, null);
		}

		/// <summary>
		/// コンテクストメニュー, 空領域の挿入
		/// </summary>
		private void ContextMenuRegisterMap_InsertBlanks_Click(object sender, EventArgs e)
		{
			this.MenuRegisterMapInsertBlanks_Click(null, null);
		}

		/// <summary>
		/// コンテクストメニュー, 空領域を詰める
		/// </summary>
		private void ContextMenuRegisterMap_TruncateBlanks_Click(object sender, EventArgs e)
		{
			this.MenuRegisterMapTruncateBlanksAfterThisItem_Click(null, null);
		}

		/// <summary>
		/// コンテクストメニュー, 項目数の均等化
		/// </summary>
		private void ContextMenuRegisterMap_Uniform_Click(object sender, EventArgs e)
		{
			this.MenuRegisterMapUniformItemCountAfterThisItem_Click(null, null);
		}

		/// <summary>
		/// コンテクストメニュー, ブロック移動
		/// </summary>
		private void ContextMenuRegisterMap_Move_Click(object sender, EventArgs e)
		{
			this.MenuRegisterMapMoveCollectivelyAfterThisItem_Click(null, null);
		}

		/// <summary>
		/// レジスタマップの右クリックでコンテクストメニューを表示する
		/// </summary>
		private void ContextMenuRegisterMap_Click(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The menu is shown relative to the tab control.
				m_contextMenuRegisterMap.Show(this.tabControlRegisterMap, e.Location);
			}
		}
		#endregion

		#region レジスタマップの表示
		/// <summary>
		/// レジスタマップのタブページを初期化する
		/// </summary>
		private void InitialRegisterMapTabPage()
		{
			// Resetting the counter cancels a pending resize; one tab and grid is created per
			// register-map page, and the Delete-key handler is wired to each grid.
			this.RedrawCounterRegisterMap = 0;
			this.tabControlRegisterMap.TabPages.Clear();
			for (int PageId = 0; PageId < this.ViewDataRegisterMap.Page.Count; PageId++)
			{
				TabPage tabPage = new TabPage();
				DataGridView dataGridView = new DataGridView();
				dataGridView.Font = this.Font;
				tabPage.Controls.Add(dataGridView);
				dataGridView.Dock = DockStyle.Fill;
				dataGridView.RowHeadersVisible = false;
				dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				dataGridView.AllowUserToAddRows = false;
				dataGridView.AllowUserToDeleteRows = false;
				dataGridView.AllowUserToResizeRows = false;
				dataGridView.MultiSelect = false;
				dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewRegisterMap1_CellDoubleClick);
				dataGridView.KeyDown += new KeyEventHandler(this.tabControlRegisterMap_KeyDown);
				this.tabControlRegisterMap.TabPages.Add(tabPage);
				this.tabControlRegisterMap.Dock = DockStyle.Fill;
			}
		}

		/// <summary>
		/// レジスタマップを再表示する
		/// </summary>
		public void RenewRegisterMap()
		{
			// The previously selected tab is restored, or replaced, at the end.
			int iSelectedTab = this.tabControlRegisterMap.SelectedIndex;
			int PageId;
			for (PageId = 0; PageId < this.ViewDataRegisterMap.Page.Count; PageId++)
			{
				this.tabControlRegisterMap.TabPages[PageId].Text = this.ViewDataRegisterMap.Page[PageId].PageName;
				DataGridView dataGridView = (DataGridView)this.tabControlRegisterMap.TabPages[PageId].Controls[0];
				dataGridView.Font = this.Font;
				dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
				dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

				// 現在のセル位置を保存
				int iColumnIndex = 0;
				int iRowIndex = 0;
				if (dataGridView.CurrentCell != null)
				{
					iColumnIndex = dataGridView.CurrentCell.ColumnIndex;
					iRowIndex = dataGridView.CurrentCell.RowIndex;
				}

				// 全行、全列を削除
				dataGridView.SelectAll();
				foreach (DataGridViewRow row in dataGridView.SelectedRows)
				{
					if (!row.IsNewRow)
					{
						dataGridView.Rows.Remove(row);
					}
				}
				for (int ColumnId = dataGridView.Columns.Count - 1; 0 <= ColumnId; ColumnId--)
				{
					dataGridView.Columns.Remove(dataGridView.Columns[ColumnId]);
				}

				// 列の作成
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1100));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1101));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1102));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1103));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1104));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1105));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1106));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1107));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1108));
				dataGridView.Columns.Add("", this.DisplayString.GetUiInfo(1109));
				// The target-device column follows the saved setting; UpdateShowTargetDevice
				// changes it later without a rebuild.
				dataGridView.Columns[2].Visible = this.CurrentMode.IsEnableShowTargetDevice;
				foreach (DataGridViewColumn column in dataGridView.Columns)
				{
					column.SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				// 行の作成
				for (int LineId = 0; LineId < this.ViewDataRegisterMap.Page[PageId].Line.Count; LineId++)
				{
					CViewDataRegisterMap.CPage.CLine Line = this.ViewDataRegisterMap.Page[PageId].Line[LineId];
					string strNameNum;
					this.DataTools.GetFormattedRegisterNameAndNum(Line.RegisterNameNum, Line.StartAddress, out strNameNum);
					// Blank rows show "---" in the group column instead of -1.
					if (Line.GroupNum == -1)
					{
						// 空き領域
						dataGridView.Rows.Add(new object[] { strNameNum, Line.Length, Line.SlaveDeviceName, Line.ItemName, Line.ModbusId, Line.StartCh, "---", Line.strCommAttribute, Line.NotAutoUpdateFlag, Line.Comment });
					}
					else
					{
						dataGridView.Rows.Add(new object[] { strNameNum, Line.Length, Line.SlaveDeviceName, Line.ItemName, Line.ModbusId, Line.StartCh, Line.GroupNum, Line.strCommAttribute, Line.NotAutoUpdateFlag, Line.Comment });
					}

					// While the group count is over the limit, rows whose group number is 128 get
					// a magenta group cell at index 6, and their other cells keep the line colors.
					if (this.IsGroupNumOver && Line.GroupNum == 128)
					{
						// グループ数超えの行はグループ列を強調表示
						for (int CellId = 0; CellId < dataGridView.Rows[LineId].Cells.Count; CellId++)
						{
							dataGridView.Rows[LineId].Cells[CellId].Style.ForeColor = Line.FgColor;
							if (CellId == 6)
							{
								dataGridView.Rows[LineId].Cells[CellId].Style.BackColor = Color.Magenta;
							}
							else
							{
								dataGridView.Rows[LineId].Cells[CellId].Style.BackColor = Line.BgColor;
							}
						}
					}
					else
					{
						foreach (DataGridViewCell cell in dataGridView.Rows[LineId].Cells)
						{
							cell.Style.ForeColor = Line.FgColor;
							cell.Style.BackColor = Line.BgColor;
						}
					}
				}
				dataGridView.ReadOnly = true;

				// セル位置を復元
				if (0 < dataGridView.ColumnCount && 0 < dataGridView.RowCount)
				{
					if (dataGridView.ColumnCount <= iColumnIndex)
					{
						iColumnIndex = dataGridView.ColumnCount - 1;
					}
					if (dataGridView.RowCount <= iRowIndex)
					{
						iRowIndex = dataGridView.RowCount - 1;
					}
					dataGridView.CurrentCell = dataGridView[iColumnIndex, iRowIndex];
				}
				dataGridView.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
				dataGridView.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCells);
				dataGridView.AutoResizeColumnHeadersHeight();
				dataGridView.MouseClick -= new MouseEventHandler(this.ContextMenuRegisterMap_Click);
				dataGridView.MouseClick += new MouseEventHandler(this.ContextMenuRegisterMap_Click);
				// While over the limit, the grid scrolls so its last row is visible.
				if (this.IsGroupNumOver && 0 < dataGridView.Rows.Count)
				{
					// 最終行を表示
					dataGridView.FirstDisplayedCell = dataGridView[5, dataGridView.Rows.Count - 1];
				}
			}
			// 使用しないタブ
			for (; PageId < this.tabControlRegisterMap.TabCount; PageId++)
			{
				// Tabs beyond the page count stay in place with "-" as their title.
				this.tabControlRegisterMap.TabPages[PageId].Text = "-";
			}

			// 選択タブの復元、空の場合は登録のある最初のページ
			if (0 < this.ViewDataRegisterMap.Page[iSelectedTab].Line.Count)
			{
				// The previously selected page stays selected when it has lines; otherwise the
				// first page with lines is chosen, or page 0 when all pages are empty.
				this.tabControlRegisterMap.SelectedIndex = iSelectedTab;
			}
			else
			{
				int iFirstPage = 0;
				for (PageId = 0; PageId < this.ViewDataRegisterMap.Page.Count; PageId++)
				{
					if (0 < this.ViewDataRegisterMap.Page[PageId].Line.Count)
					{
						iFirstPage = PageId;
						break;
					}
				}
				this.tabControlRegisterMap.SelectedIndex = iFirstPage;
			}
			this.RedrawCounterRegisterMap = 2;
			if (this.IsGroupNumOver)
			{
				// The error appears after every rebuild for as long as IsGroupNumOver stays set.
				MessageBox.Show(this.DisplayString.GetMessage(405), this.DisplayString.GetMessage(11), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 再描画カウンタを確認し、レジスタマップを再描画する
		/// </summary>
		private void CheckRedrawRegisterMap()
		{
			if (this.RedrawCounterRegisterMap == 1)
			{
				this.RedrawRegisterMap();
			}
			if (0 < this.RedrawCounterRegisterMap)
			{
				this.RedrawCounterRegisterMap--;
			}
		}

		/// <summary>
		/// 選択中のレジスタマップの列幅を調整する
		/// </summary>
		private void RedrawRegisterMap()
		{
			if (this.tabControlRegisterMap.SelectedIndex != -1)
			{
				((DataGridView)this.tabControlRegisterMap.TabPages[this.tabControlRegisterMap.SelectedIndex].Controls[0]).AutoResizeColumns();
			}
		}

		/// <summary>
		/// レジスタマップに追加する
		/// </summary>
		private void AddRegisterMap()
		{
			// IsAppend true opens the register-map editor in add mode; the developer window, when
			// open, is refreshed afterwards.
			this.EditFormInformation.IsAppend = true;
			FormEditRegisterMap viewEditRegisterMap = new FormEditRegisterMap(this, this.EditFormInformation);
			viewEditRegisterMap.ShowDialog(this);
			if (this.MenuSettingDeveloper.Enabled == false && this.ViewDeveloper != null)
			{
				this.ViewDeveloper.Renew();
			}
		}

		/// <summary>
		/// 選択中のレジスタマップを編集する
		/// </summary>
		private void EditRegisterMap()
		{
			// Edit mode needs a current row in the selected register-map tab.
			this.EditFormInformation.IsAppend = false;
			if (((DataGridView)this.EditFormInformation.TabRegisterMap.SelectedTab.Controls[0]).CurrentRow != null)
			{
				FormEditRegisterMap viewEditRegisterMap = new FormEditRegisterMap(this, this.EditFormInformation);
				viewEditRegisterMap.ShowDialog(this);
				if (this.MenuSettingDeveloper.Enabled == false && this.ViewDeveloper != null)
				{
					this.ViewDeveloper.Renew();
				}
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// スレーブデバイスのイメージがダブルクリックされた
		/// </summary>
		private void pictureBoxSlaveDeviceImage_DoubleClick(object sender, EventArgs e)
		{
			// A double-click on the slave image opens the slave device settings.
			this.MenuDeviceSlaveDeviceSetting_Click(sender, e);
		}

		#region 開発者メニューの表示
		/// <summary>
		/// 開発者Menuの表示を行う
		/// </summary>
		private void MenuSettingDeveloper_Click(object sender, EventArgs e)
		{
			// The menu's Enabled state doubles as the "developer window open" flag: it stays
			// disabled while the window is open, so another click or F12 does nothing.
			if (this.MenuSettingDeveloper.Enabled == false)
			{
				return;
			}
			FormPassWord viewPassWord = new FormPassWord(this.PassWord);
			if (viewPassWord.ShowDialog() == DialogResult.OK)
			{
				this.MenuSettingDeveloper.Enabled = false;
				this.ViewDeveloper = new FormDeveloper(this);
				this.ViewDeveloper.Show();
			}
		}
		#endregion

		#region プロジェクトファイルメニューが開かれた時

		/// <summary>
		/// プロジェクトファイルメニューが開かれた時の処理
		/// </summary>
		private void MenuFileDropDownOpend(object sender, EventArgs e)
		{
			// Save is enabled only when the project has a file path; new projects and factory
			// default maps have none.
			if (this.ZealProject.ProjectFilePathAndName == "")
			{
				this.MenuFileSave.Enabled = false;
			}
			else
			{
				this.MenuFileSave.Enabled = true;
			}
		}

		#endregion

        /// <summary>
        /// Declared apart from the other designer fields; the constructor also stores it in
        /// MenuItemViewDeveloper.
        /// </summary>
        private ToolStripMenuItem MenuSettingDeveloper;

        /// <summary>
        /// 言語変換
        /// </summary>
        private void MenuSettingConvert_Click(object sender, EventArgs e)
        {
            // 一時的に、以下の処理を入れる(ToLocaleIdへ変換)
            switch (this.LocaleId)
            {
                // Re-applies the current language first so strings and menu texts are fresh before
                // names are converted; only 1033 and 1041 are handled.
                case 1033:
                    MenuSettingEnglish1033_Click(null, null);
                    break;
                case 1041:
                    MenuSettingJapanese1041_Click(null, null);
                    break;
            }

            // アイテムリストを推測
            CSlaveDeviceProfile SlaveDeviceProfile = new CSlaveDeviceProfile(this);
            // A new profile is loaded, and the first device whose name is contained in the
            // project's slave name is chosen: a project slave named "Dev-A v2" matches a profile
            // device "Dev-A".
            string strToSlaveDeviceName = this.ZealProject.SlaveDevice.DeviceName;
            int ToSlaveDeviceNum; // 対象言語スレーブデバイスID
            for (ToSlaveDeviceNum = 0; ToSlaveDeviceNum < SlaveDeviceProfile.Device.Count; ToSlaveDeviceNum++)
            {
                if (strToSlaveDeviceName.IndexOf(SlaveDeviceProfile.Device[ToSlaveDeviceNum].DeviceName) >= 0)
                {
                    break;
                }

            }

            // When no device matches, nothing is converted.
            if (ToSlaveDeviceNum >= SlaveDeviceProfile.Device.Count)
            {
                // 対応デバイスが見つからなかった
                return;
            }

            // 言語にあわせてアイテムリスト名を変換
            for (int PageId = 0; PageId < SlaveDeviceProfile.Device[ToSlaveDeviceNum].ItemCatalog.SlaveDeviceItemList.TabPage.Count; PageId++)
            {
                // 表示名
                this.ViewDataItemList.ItemListPage[PageId].PageName
                    = SlaveDeviceProfile.Device[ToSlaveDeviceNum].ItemCatalog.SlaveDeviceItemList.TabPage[PageId].Title;
                // 個々のアイテム名は、modbusIdで引っ掛けて設定する
                for (int ItemId = 0; ItemId < this.ViewDataItemList.ItemListPage[PageId].Item.Count; ItemId++)
                {
                    // Item names are matched by ModbusId, not by position in the page.
                    string strModbusId = this.ViewDataItemList.ItemListPage[PageId].Item[ItemId].ModbusId;
                    CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage.CItem Item
                        = SlaveDeviceProfile.Device[ToSlaveDeviceNum].ItemCatalog.SlaveDeviceItemList.GetItem(strModbusId);
                    this.ViewDataItemList.ItemListPage[PageId].Item[ItemId].DefaultItemName = Item.ItemName;
                }
            }
            // 最後のページはマイページ(タブ名を設定し直す必要がある)
            int MyPageId = SlaveDeviceProfile.Device[ToSlaveDeviceNum].ItemCatalog.SlaveDeviceItemList.TabPage.Count;
            if (this.ViewDataItemList.ItemListPage.Count > MyPageId)
            {
                this.ViewDataItemList.ItemListPage[MyPageId].PageName = DisplayString.GetUiInfo(1099);
            }
            // Addressを設定し直す
            // スレーブデバイスの情報を変換
            this.ZealProject.SlaveDevice.AddressMessage = this.DisplayString.GetUiInfo(2507); //"PLC address";
            this.ZealProject.SlaveDevice.RestMessage = this.DisplayString.GetUiInfo(2508); //"Rest";
            // マイページの表示名変換
            for (int PageId = 0; PageId < this.ZealProject.SlaveDevice.ItemCatalogTabPages.Count; PageId++)
            {
                for (int ItemId = 0; ItemId < this.ZealProject.SlaveDevice.ItemCatalogTabPages[PageId].ItemCatalogUserInfos.Count; ItemId++)
                {
                    string strModbusId
                        = this.ZealProject.SlaveDevice.ItemCatalogTabPages[PageId].ItemCatalogUserInfos[ItemId].InternalInfo.ModbusId;
                    CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage.CItem Item
                        = SlaveDeviceProfile.Device[ToSlaveDeviceNum].ItemCatalog.SlaveDeviceItemList.GetItem(strModbusId);
                    this.ZealProject.SlaveDevice.ItemCatalogTabPages[PageId].ItemCatalogUserInfos[ItemId].InternalInfo.ItemName = Item.ItemName;
                }
            }
            // Register Mapの表示名とアクセス属性の表示名変換
            for (int PageId = 0; PageId < this.ViewDataRegisterMap.Page.Count; PageId++)
            {
                for (int ItemId = 0; ItemId < this.ViewDataRegisterMap.Page[PageId].Line.Count; ItemId++)
                {
                    string strModbusId = this.ViewDataRegisterMap.Page[PageId].Line[ItemId].ModbusId;
                    // Rows whose ID is "----" keep their item name; every row gets its access text
                    // rebuilt from the numeric attribute.
                    if (strModbusId != "----")
                    {
                        CSlaveDeviceProfile.CDevice.CItemCatalog.CSlaveDeviceItemList.CTabPage.CItem Item
                            = SlaveDeviceProfile.Device[ToSlaveDeviceNum].ItemCatalog.SlaveDeviceItemList.GetItem(strModbusId);
                        this.ViewDataRegisterMap.Page[PageId].Line[ItemId].ItemName = Item.ItemName;
                    }
                    this.ViewDataRegisterMap.Page[PageId].Line[ItemId].strCommAttribute
                        = this.DataTools.GetCommAttributeString(this.ViewDataRegisterMap.Page[PageId].Line[ItemId].iCommAttribute);
                }
            }

            // アイテムリスト再描画
            this.RenewItemList();
            // レジスタマップ再描画
            this.RenewRegisterMap();
        }

        /// <summary>
        /// レジスタマップキー判定
        /// </summary>
        private void tabControlRegisterMap_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete on a register-map grid runs the delete command with its confirmation; Handled
            // stops further processing of the key.
            if (e.KeyCode == Keys.Delete)
            {
                this.MenuRegisterMapDeleteThisItem_Click(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// IDプロファイルの不自然なプロファイル登録を検知する
        /// </summary>
        private void checkDeviceCombination()
        {
            // マスター、スレーブとも想定外のデバイスの場合に警告を出す。
            if (this.ZealProject.MasterDevice.DeviceName != "MELSEC" && this.ZealProject.SlaveDevice.DeviceName != "SRZ Z-COM")
            {
                // Shown only when the master name differs from one fixed name and the slave name
                // also differs from another.
                MessageBox.Show(this.DisplayString.GetMessage(821), this.DisplayString.GetMessage(10), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Toggles the check, stores it in the settings and updates the grids; the exports read the
        /// same setting when they run.
        /// </summary>
        private void enableShowTargetDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.enableShowTargetDeviceToolStripMenuItem.Checked
                = !this.enableShowTargetDeviceToolStripMenuItem.Checked;
            this.CurrentMode.IsEnableShowTargetDevice
                = this.enableShowTargetDeviceToolStripMenuItem.Checked;
            this.UpdateShowTargetDevice();
        }

        /// <summary>
        /// 対象デバイスの表示/非表示を、現在の設定値に従って再設定する。
        /// </summary>
        private void UpdateShowTargetDevice()
        {
            // レジスタマップ対象項目の表示状態更新
            if (EditFormInformation != null)
            {
                // Column 2 of every register-map grid is the target device.
                for (int PageId = 0; PageId < EditFormInformation.TabRegisterMap.TabPages.Count; PageId++)
                {
                    ((DataGridView)this.EditFormInformation.TabRegisterMap.TabPages[PageId].Controls[0]).Columns[2].Visible
                        = this.CurrentMode.IsEnableShowTargetDevice;
                }
            }
        }

        /// <summary>
        /// NumericUpDownの範囲内に値を収めて返す
        /// </summary>
        /// <param name="numericUpDown">元になるNumericUpDown</param>
        /// <param name="data">入力</param>
        /// <returns>Numeric Up Downに適合するようにしたdata</returns>
        public static decimal LimitNumericUpDown(NumericUpDown numericUpDown, decimal data)
        {
            // Clamps to the control's range: with minimum 1 and maximum 99, 150 gives 99 and 0
            // gives 1.
            if (data < numericUpDown.Minimum)
            {
                return numericUpDown.Minimum;
            }
            else if (numericUpDown.Maximum < data)
            {
                return numericUpDown.Maximum;
            }
            else
            {
                return data;
            }
        }

        /// <summary>
        /// NumericUpDownの値を設定する。
        /// 最小値、最大値を考慮する。
        /// </summary>
        /// <param name="numericUpDown">設定先のNumericUpDown</param>
        /// <param name="data">割り当てる値</param>
        /// <returns>設定された値</returns>
        public static decimal SetValueNumericUpDownWithLimit(NumericUpDown numericUpDown, decimal data)
        {
            // Assigning a clamped value keeps NumericUpDown.Value from throwing for out-of-range
            // input; the value actually set is returned.
            numericUpDown.Value = LimitNumericUpDown(numericUpDown, data);
            return numericUpDown.Value;
        }

        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainerDevice;
        private System.Windows.Forms.GroupBox groupBoxMasterDevice;
        private System.Windows.Forms.GroupBox groupBoxSlaveDevice;
        private System.Windows.Forms.SplitContainer splitContainerItem_Map;
        private System.Windows.Forms.GroupBox groupBoxItemList;
        private System.Windows.Forms.GroupBox groupBoxRegisterMap;
        private System.Windows.Forms.TabControl tabControlItemList;
        private System.Windows.Forms.TabPage tabPageItemList1;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem MenuFileNew;
        private System.Windows.Forms.ToolStripMenuItem MenuFileOpen;
        private System.Windows.Forms.ToolStripMenuItem MenuFileSave;
        private System.Windows.Forms.ToolStripMenuItem MenuFileSaveAs;
        private System.Windows.Forms.ToolStripMenuItem MenuFileExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuFileExportWithPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuFilePrint;
        private System.Windows.Forms.ToolStripMenuItem MenuFilePageSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuFileOpenWelcomeWindow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem MenuFileExit;
        private System.Windows.Forms.ToolStripMenuItem MenuDevice;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceSlaveDeviceSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceDownload;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceUpload;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceCompare;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceAddANewDevice;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceDeleteADevice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuDeviceMoveDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCatalog;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCatalogEditThisItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCatalogAddToMyPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCatalogAddToRegisterMap;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMap;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMapEditThisItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMapDeleteThisItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMapInsertBlanks;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMapTruncateBlanksAfterThisItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMapUniformItemCountAfterThisItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem MenuRegisterMapMoveCollectivelyAfterThisItem;
        private System.Windows.Forms.ToolStripMenuItem MenuSetting;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingLanguage;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingEnglish1033;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingJapanese1041;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingKorean1042;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingTC1028;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingSC2052;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingCheckTheLCID;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingFont;
        private System.Windows.Forms.ToolStripMenuItem MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuHelpHelpTopics;
        private System.Windows.Forms.ToolStripMenuItem MenuHelpAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingOption;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingCommPort;
        private System.Windows.Forms.PictureBox pictureBoxMasterDeviceImage;
        private System.Windows.Forms.Label labelMasterDeviceName;
        private System.Windows.Forms.Label labelSlaveDeviceName;
        private System.Windows.Forms.PictureBox pictureBoxSlaveDeviceImage;
        private System.Windows.Forms.DataGridView dataGridViewItemList1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStripCommButton;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripButton ButtonDownload;
        private System.Windows.Forms.ToolStripButton ButtonUpload;
        private System.Windows.Forms.ToolStripButton ButtonCompare;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingCommMonitor;
        /// <summary>
        /// Runs from the end of RenewProject until the next RenewProject or the window closing;
        /// each tick drives the delayed column resizing of both grids.
        /// </summary>
        private System.Windows.Forms.Timer timer1_FormMain;
        private System.Windows.Forms.TabPage tabPageItemList2;
        private System.Windows.Forms.DataGridView dataGridViewItemList2;
        private System.Windows.Forms.TabPage tabPageItemList3;
        private System.Windows.Forms.DataGridView dataGridViewItemList3;
        private System.Windows.Forms.TabPage tabPageItemList4;
        private System.Windows.Forms.DataGridView dataGridViewItemList4;
        private System.Windows.Forms.TabPage tabPageItemList5;
        private System.Windows.Forms.DataGridView dataGridViewItemList5;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuFileOpenTheFactoryDefaultMap;
        private System.Windows.Forms.TabControl tabControlRegisterMap;
        private System.Windows.Forms.TabPage tabPageRegisterMap1;
        private System.Windows.Forms.DataGridView dataGridViewRegisterMap1;
        private System.Windows.Forms.TabPage tabPageRegisterMap2;
        private System.Windows.Forms.DataGridView dataGridViewRegisterMap2;
        private System.Windows.Forms.TabPage tabPageRegisterMap3;
        private System.Windows.Forms.DataGridView dataGridViewRegisterMap3;
        /// <summary>
        /// Hosts the main split container, whose size and position Renew sets from this panel.
        /// </summary>
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.SplitContainer splitContainerItemList;
        private System.Windows.Forms.ToolStripMenuItem MenuSettingConvertLanguage;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem enableShowTargetDeviceToolStripMenuItem;
        /// <summary>
        /// Internal, so other classes of the program can reach the menu bar.
        /// </summary>
        internal MenuStrip menuStrip1;
        /// <summary>
        /// 再描画用カウンタ(0を超えていたら、1づつ減らす)
        /// </summary>
        private int RedrawCounterItemList;
        /// <summary>
        /// 再描画用カウンタ(0を超えていたら、1づつ減らす)
        /// </summary>
        private int RedrawCounterRegisterMap;
    }
}
