/*
 * Runs a small modal dialog whose constructor only builds the controls and replaces the title,
 * label and button captions with text from Main.DisplayString, and copies Main's font. No event
 * handlers appear here, so any value is read by the caller.
 */
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 空領域の挿入ビュー。
    //==================================================================
    internal partial class FormInsertBlankRegister : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormInsertBlankRegister(FormMain main)
        {
            // Must run first, because labelCount and the buttons only exist after it; the caption
            // lines below would otherwise hit null controls.
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3051);
            labelCount.Text = Main.DisplayString.GetUiInfo(3052);

            // IDs 12 and 13 are the same OK and Cancel captions that the other dialogs use.
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);
        }
    }
}
