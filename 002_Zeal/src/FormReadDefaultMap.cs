/*
 * Shows a dialog that asks for a channel count. The constructor fills every visible text from
 * Main.DisplayString and preselects the first combo box entry. On OK, the handler parses the combo
 * box text into the public m_iChannels field, where the code that opened the form can read it.
 */
using System;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 工場出荷マップの読み出しビュー。チャンネル数を選択する。
    //==================================================================
    internal partial class FormReadDefaultMap : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        /// <summary>
        /// 選択されたチャンネル数
        /// </summary>
        public int m_iChannels;

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormReadDefaultMap(FormMain main)
        {
            // InitializeComponent has to run first because it creates the controls that the lines
            // below give text to.
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3020);
            // Each text is looked up by a numeric id; ids 12 and 13 are the OK and Cancel captions
            // shared with the other dialogs.
            labelMessage.Text = Main.DisplayString.GetUiInfo(3021);
            labelChannels.Text = Main.DisplayString.GetUiInfo(1508);
            buttonOK.Text = Main.DisplayString.GetUiInfo(12);
            buttonCancel.Text = Main.DisplayString.GetUiInfo(13);

            // The counts are those the welcome window offers: 16, 32, 48, 64.
            comboBoxChannels.SelectedIndex = 0;
        }

        //==================================================================
        // OKボタンが押されたとき。
        //==================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // int.Parse throws on any text that is not a whole number, so this relies on the combo
            // box holding one of its numeric items.
            m_iChannels = int.Parse(comboBoxChannels.Text);
        }
    }
}
