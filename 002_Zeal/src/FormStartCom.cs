/*
 * Asks the user to confirm before a download, upload or compare starts. The caller first calls one
 * of the three CreateView methods, which set the title and message; if none is called, the
 * designer's Download title and default message remain. The check box starts from
 * FormMain.IsKeepRunStop, and only the OK handler writes it back, so Cancel leaves the stored
 * choice unchanged.
 */
using System;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 通信開始確認ビュー。ダウンロード、アップロード、比較の前に表示する。
    //==================================================================
    internal partial class FormStartCom : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormStartCom(FormMain main)
        {
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            checkBoxKeepRunStop.Text = Main.DisplayString.GetUiInfo(3013);
            // Ids 12 and 13 are the shared OK and Cancel captions.
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);

            // The check box shows the choice made the last time.
            checkBoxKeepRunStop.Checked = Main.IsKeepRunStop;
        }

        //==================================================================
        // ダウンロード開始の表示
        //==================================================================
        public void CreateViewStartDownload()
        {
            // Download uses ids 1600 and 3010, upload 1900 and 3011, and compare 2200 and 3012.
            this.Text = Main.DisplayString.GetUiInfo(1600);
            labelMessage.Text = Main.DisplayString.GetUiInfo(3010);
        }

        //==================================================================
        // アップロード開始の表示
        //==================================================================
        public void CreateViewStartUpload()
        {
            this.Text = Main.DisplayString.GetUiInfo(1900);
            labelMessage.Text = Main.DisplayString.GetUiInfo(3011);
        }

        //==================================================================
        // 比較開始の表示
        //==================================================================
        public void CreateViewStartCompare()
        {
            this.Text = Main.DisplayString.GetUiInfo(2200);
            labelMessage.Text = Main.DisplayString.GetUiInfo(3012);
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // FormMain reads the flag right after this dialog closes with OK.
            Main.IsKeepRunStop = checkBoxKeepRunStop.Checked;
        }
    }
}
