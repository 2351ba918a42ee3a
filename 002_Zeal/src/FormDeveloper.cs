using System;
using System.Text;
using System.Windows.Forms;


namespace Zeal
{
    //==================================================================
    // 開発者ビュー。ダウンロードで送信するPLCマップを表示する。
    //==================================================================
    internal partial class FormDeveloper : Form
    {
        //==================================================================
        // プロパティ
        //==================================================================
        private FormMain Main { get; set; }

        //==================================================================
        // コンストラクタ
        //==================================================================
        public FormDeveloper(FormMain main)
        {
            InitializeComponent();

            // プロパティの初期化
            Main = main;

            // フォント設定
            Font = Main.Font;

            // テキスト設定
            this.Text = Main.DisplayString.GetUiInfo(3050);

            Renew();
        }

        //==================================================================
        // 表示の更新
        //==================================================================
        public void Renew()
        {
            // The same conversion as a download runs right before the transfer.
            Main.Converter.ViewDataToPlcMap();

            // Each line is one write of the download: identifier with the offset, then the bytes.
            // The download sends the group data with the length 6400.
            StringBuilder text = new StringBuilder();
            text.AppendLine(Main.DisplayString.GetUiInfo(2302));
            AppendWriteBlocks(text, "l2", CPlcMap.CPlcMapGroup.DataLength_6400, Main.PlcMap.PlcMapGroup.ToHexString);
            text.AppendLine();
            text.AppendLine(Main.DisplayString.GetUiInfo(2303));
            AppendWriteBlocks(text, "l8", Main.PlcMap.PlcMapData.Length, Main.PlcMap.PlcMapData.ToHexString);
            textBoxPlcMap.Text = text.ToString();
            textBoxPlcMap.Select(0, 0);
        }

        //==================================================================
        // 100Byteごとの書き込みを1行ずつ追加する
        //==================================================================
        private static void AppendWriteBlocks(StringBuilder text, string id, int length, Func<int, int, string> toHexString)
        {
            for (int offset = 0; offset < length; offset += 100)
            {
                text.AppendLine(id + offset.ToString("X5") + " " + toHexString(offset, Math.Min(100, length - offset)));
            }
        }

        //==================================================================
        // ビューが閉じられたとき
        //==================================================================
        private void FormDeveloper_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The menu item is disabled while this view is open.
            Main.MenuItemViewDeveloper.Enabled = true;
            Main.ViewDeveloper = null;
        }
    }
}
