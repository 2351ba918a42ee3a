using System;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // ヘルプビュー。モードレスで表示し、閉じたらFormMainの参照を消す。
    //==================================================================
    public partial class FormHelp : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormHelp(FormMain main)
        {
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3030);

            // The help text of the current language is a data file beside the UiInfo files,
            // e.g. config\Help1033.txt. No project is needed, so the welcome window can open it.
            string filePath = Main.ThisProductPath + @"\config\Help" + Main.LocaleId.ToString() + ".txt";
            if (File.Exists(filePath))
            {
                textBoxHelp.Text = File.ReadAllText(filePath, Encoding.UTF8);
                // The text opens at its start with nothing selected.
                textBoxHelp.Select(0, 0);
            }
        }

        //==================================================================
        // 閉じられたとき。
        //==================================================================
        private void FormHelp_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The next Help request creates the window again.
            Main.ViewHelp = null;
        }
    }
}
