/*
 * Gates a feature behind a password. The caller passes the expected text to the constructor, and
 * ShowDialog then reports OK only for an exact match. The comparison uses string ==, so it is
 * case-sensitive and character for character.
 */
using System;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // パスワード入力ビュー。開発者メニュー、通信モニタの前に表示する。
    //==================================================================
    public partial class FormPassWord : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        /// <summary>
        /// 照合するパスワード
        /// </summary>
        private string PassWord { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormPassWord(string password)
        {
            InitializeComponent();

            // プロパティの初期化
            PassWord = password;
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Only the exact text gives OK; anything else closes the dialog as cancelled.
            if (textBoxPassWord.Text == PassWord)
            {
                // Assigning DialogResult closes the modal dialog, because the designer gives the
                // OK button none.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // A wrong entry closes the dialog at once with no retry. The caller sees the same
                // result as after pressing Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
