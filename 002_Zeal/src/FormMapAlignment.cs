/*
 * Asks for one item count between 1 and 65535 and hands it back through the public inputCount
 * field. The caller sets inputCount after construction and before showing the dialog. The Load
 * handler pushes that value into numericUpDown1 through FormMain.SetValueNumericUpDownWithLimit.
 * The OK handler copies the spinner value back, and the designer's DialogResult.OK on that button
 * then closes the form.
 */
using System;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 選択アイテム後の項目数均等化ビュー。
    //==================================================================
    internal partial class FormMapAlignment : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        /// <summary>
        /// 項目数 (FormMainが表示前に設定し、OK後に読み出す)
        /// </summary>
        public int inputCount;

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormMapAlignment(FormMain main)
        {
            // Creates the controls the captions below write to, so it has to come before them.
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3053);
            // Only the caption changes here; the 1 to 65535 range of numericUpDown1 comes from the
            // designer.
            labelCount.Text = Main.DisplayString.GetUiInfo(3054);

            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);
        }

        //==================================================================
        // ビューのイベント
        //==================================================================
        private void FormMapAlignment_Load(object sender, EventArgs e)
        {
            // inputCount is set after the constructor, so it is shown here.
            FormMain.SetValueNumericUpDownWithLimit(numericUpDown1, inputCount);
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The cast cannot overflow, since the designer keeps Value within 1 to 65535. On
            // Cancel this line never runs, so inputCount keeps the value the caller put in.
            inputCount = (int)numericUpDown1.Value;
        }
    }
}
