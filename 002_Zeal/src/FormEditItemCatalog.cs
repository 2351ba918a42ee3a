/*
 * A modal dialog for editing one entry of the main form's item list. The constructor localizes the
 * captions and records the selected tab's index and the current grid row. The Load handler then
 * uses that page and row pair to fill the boxes and colour buttons from the entry. OK writes the
 * user item name, comment and both colours back to the same entry, while Cancel leaves it
 * untouched. Between load and OK, the chosen colours live only in the two buttons' BackColor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zeal
{
	/// <summary>
	/// 登録項目カタログの編集フォーム
	/// </summary>
	internal class FormEditItemCatalog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBoxComment;
		private System.Windows.Forms.TextBox textBoxUserItemName;
		private System.Windows.Forms.TextBox textBoxItemId;
		private System.Windows.Forms.TextBox textBoxDefaultItemName;
		private System.Windows.Forms.Label labelTextColor;
		private System.Windows.Forms.Label labelComment;
		private System.Windows.Forms.Label labelNote2;
		private System.Windows.Forms.Label labelNote1;
		private System.Windows.Forms.Label labelUserItemName;
		private System.Windows.Forms.Label labelItemID;
		private System.Windows.Forms.Label labelDefItemName;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelBackColor;
		private System.Windows.Forms.Button buttonTextColor;
		private System.Windows.Forms.Button buttonBackgroundColor;

		private FormMain Main
		{
			get;
			set;
		}

		private FormMain.CEditFormInformation Information
		{
			get;
			set;
		}
		private int ItemListPageNum
		{
			get;
			set;
		}
		private int ItemListRowNum
		{
			get;
			set;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormEditItemCatalog(FormMain main, FormMain.CEditFormInformation information)
		{
			//
			// Windows Form デザイナ サポートに必要です。
			//
			InitializeComponent();

			Main = main;

			// Replaces the designer font with the main form's font, so this dialog matches the
			// main window.
			this.Font = Main.Font;

			this.Text = Main.DisplayString.GetUiInfo(1300); // 16進カタログ - 項目の設定変更
			labelDefItemName.Text = Main.DisplayString.GetUiInfo(1301); // デフォルトの項目名
			labelItemID.Text = Main.DisplayString.GetUiInfo(1302); // データ識別 ID
			labelUserItemName.Text = Main.DisplayString.GetUiInfo(1303); // ユーザが設定した項目名
			labelNote1.Text = Main.DisplayString.GetUiInfo(1304); // ※ここで設定した項目名は、16進カタログとダイアグラム生成で表示されます。
			labelNote2.Text = Main.DisplayString.GetUiInfo(1305); // （デフォルトの項目名のままの場合はここは空にして下さい。）
			labelComment.Text = Main.DisplayString.GetUiInfo(1306); // コメント
			labelTextColor.Text = Main.DisplayString.GetUiInfo(1307); // 文字色
			labelBackColor.Text = Main.DisplayString.GetUiInfo(1308); // 背景色
			buttonCancel.Text = Main.DisplayString.GetUiInfo(13); // キャンセル
			Information = information;

			// Captured once here; EventLoad and buttonOK_Click both look up the entry again
			// through these two indices, so they must still address the same entry while the
			// dialog is open.
			ItemListPageNum = Information.TabItemList.SelectedIndex;
			// Requires a selected tab whose first control is a DataGridView; otherwise the cast or
			// the SelectedTab access throws.
			DataGridView dataGridView = (DataGridView)Information.TabItemList.SelectedTab.Controls[0];
			if (dataGridView.CurrentRow != null)
			{
				ItemListRowNum = dataGridView.CurrentRow.Index;
			}
			else
			{
				// With no current row, the first row (index 0) is edited.
				ItemListRowNum = 0;
			}
		}

		/// <summary>
		/// OKボタンクリック
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			CViewDataItemList.CItemListPage.CItemListItem itemListItem = Main.ViewDataItemList.ItemListPage[ItemListPageNum].Item[ItemListRowNum];
			// Default name and ID are read-only displays and are never written back to the entry.
			textBoxDefaultItemName.Text = "";
			textBoxItemId.Text = "";
			itemListItem.UserItemName = textBoxUserItemName.Text;
			itemListItem.Comment = textBoxComment.Text;

			itemListItem.FgColor = buttonTextColor.BackColor;
			itemListItem.BgColor = buttonBackgroundColor.BackColor;

			// Set on every OK, even when no value changed.
			Main.m_bModified = true;
			// Assigning DialogResult on a modally shown form closes it.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// Cancelボタンクリック
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// Also set by the designer on the button and via CancelButton, so Esc and click both
			// end with Cancel.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}

		/// <summary>
		/// 文字色ボタンクリック
		/// </summary>
		private void buttonTextColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			// Custom colours are packed as 0x00BBGGRR, e.g. R=255, G=128, B=0 gives 0*65536 +
			// 128*256 + 255 = 33023, seeding the palette with the current colour.
			colorDialog.CustomColors = new int[] { buttonTextColor.BackColor.B * 65536 + buttonTextColor.BackColor.G * 256 + buttonTextColor.BackColor.R };
			colorDialog.Color = buttonTextColor.BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				// The colour is kept only on the button until OK copies it to the entry.
				buttonTextColor.BackColor = colorDialog.Color;
			}
			// Called after ShowDialog returns, whether the colour dialog was accepted or
			// cancelled.
			colorDialog.Dispose();
		}

		/// <summary>
		/// 背景色ボタンクリック
		/// </summary>
		private void buttonBackgroundColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
			// Same BGR packing as for the text colour, applied to the background colour.
			colorDialog.CustomColors = new int[] { buttonBackgroundColor.BackColor.B * 65536 + buttonBackgroundColor.BackColor.G * 256 + buttonBackgroundColor.BackColor.R };
			colorDialog.Color = buttonBackgroundColor.BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK)
			{
				buttonBackgroundColor.BackColor = colorDialog.Color;
			}
			colorDialog.Dispose();
		}

		/// <summary>
		/// ロード時
		/// </summary>
		private void EventLoad(object sender, System.EventArgs e)
		{
			// Runs after the constructor, so ItemListPageNum and ItemListRowNum are already set.
			CViewDataItemList.CItemListPage.CItemListItem itemListItem = Main.ViewDataItemList.ItemListPage[ItemListPageNum].Item[ItemListRowNum];

			textBoxDefaultItemName.Text = itemListItem.DefaultItemName;
			textBoxItemId.Text = itemListItem.ModbusId;
			textBoxUserItemName.Text = itemListItem.UserItemName;
			textBoxComment.Text = itemListItem.Comment;
			buttonTextColor.BackColor = itemListItem.FgColor;
			buttonBackgroundColor.BackColor = itemListItem.BgColor;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-owned components only on an explicit Dispose, not during
			// finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナによって生成されたコード
		/// <summary>
		///デザイナ サポートに必要なメソッドです。このメソッドの内容を
		///コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditItemCatalog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonBackgroundColor = new System.Windows.Forms.Button();
			this.buttonTextColor = new System.Windows.Forms.Button();
			this.labelBackColor = new System.Windows.Forms.Label();
			this.textBoxComment = new System.Windows.Forms.TextBox();
			this.textBoxUserItemName = new System.Windows.Forms.TextBox();
			this.textBoxItemId = new System.Windows.Forms.TextBox();
			this.textBoxDefaultItemName = new System.Windows.Forms.TextBox();
			this.labelTextColor = new System.Windows.Forms.Label();
			this.labelComment = new System.Windows.Forms.Label();
			this.labelNote2 = new System.Windows.Forms.Label();
			this.labelNote1 = new System.Windows.Forms.Label();
			this.labelUserItemName = new System.Windows.Forms.Label();
			this.labelItemID = new System.Windows.Forms.Label();
			this.labelDefItemName = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.buttonBackgroundColor);
			this.groupBox1.Controls.Add(this.buttonTextColor);
			this.groupBox1.Controls.Add(this.labelBackColor);
			this.groupBox1.Controls.Add(this.textBoxComment);
			this.groupBox1.Controls.Add(this.textBoxUserItemName);
			this.groupBox1.Controls.Add(this.textBoxItemId);
			this.groupBox1.Controls.Add(this.textBoxDefaultItemName);
			this.groupBox1.Controls.Add(this.labelTextColor);
			this.groupBox1.Controls.Add(this.labelComment);
			this.groupBox1.Controls.Add(this.labelNote2);
			this.groupBox1.Controls.Add(this.labelNote1);
			this.groupBox1.Controls.Add(this.labelUserItemName);
			this.groupBox1.Controls.Add(this.labelItemID);
			this.groupBox1.Controls.Add(this.labelDefItemName);
			this.groupBox1.Location = new System.Drawing.Point(14, 15);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Size = new System.Drawing.Size(663, 389);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// buttonBackgroundColor
			// 
			this.buttonBackgroundColor.Location = new System.Drawing.Point(168, 340);
			this.buttonBackgroundColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonBackgroundColor.Name = "buttonBackgroundColor";
			this.buttonBackgroundColor.Size = new System.Drawing.Size(87, 30);
			this.buttonBackgroundColor.TabIndex = 5;
			this.buttonBackgroundColor.UseVisualStyleBackColor = true;
			this.buttonBackgroundColor.Click += new System.EventHandler(this.buttonBackgroundColor_Click);
			// 
			// buttonTextColor
			// 
			this.buttonTextColor.Location = new System.Drawing.Point(168, 290);
			this.buttonTextColor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonTextColor.Name = "buttonTextColor";
			this.buttonTextColor.Size = new System.Drawing.Size(87, 30);
			this.buttonTextColor.TabIndex = 4;
			this.buttonTextColor.UseVisualStyleBackColor = true;
			this.buttonTextColor.Click += new System.EventHandler(this.buttonTextColor_Click);
			// 
			// labelBackColor
			// 
			this.labelBackColor.Location = new System.Drawing.Point(19, 340);
			this.labelBackColor.Name = "labelBackColor";
			this.labelBackColor.Size = new System.Drawing.Size(140, 30);
			this.labelBackColor.TabIndex = 11;
			this.labelBackColor.Text = "Background Color :";
			this.labelBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxComment
			// 
			this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxComment.Location = new System.Drawing.Point(168, 242);
			this.textBoxComment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxComment.Name = "textBoxComment";
			this.textBoxComment.Size = new System.Drawing.Size(465, 23);
			this.textBoxComment.TabIndex = 3;
			// 
			// textBoxUserItemName
			// 
			this.textBoxUserItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxUserItemName.Location = new System.Drawing.Point(168, 132);
			this.textBoxUserItemName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxUserItemName.Name = "textBoxUserItemName";
			this.textBoxUserItemName.Size = new System.Drawing.Size(465, 23);
			this.textBoxUserItemName.TabIndex = 2;
			// 
			// textBoxItemId
			// 
			this.textBoxItemId.Location = new System.Drawing.Point(168, 82);
			this.textBoxItemId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxItemId.Name = "textBoxItemId";
			this.textBoxItemId.ReadOnly = true;
			this.textBoxItemId.Size = new System.Drawing.Size(116, 23);
			this.textBoxItemId.TabIndex = 8;
			this.textBoxItemId.TabStop = false;
			// 
			// textBoxDefaultItemName
			// 
			this.textBoxDefaultItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDefaultItemName.Location = new System.Drawing.Point(168, 32);
			this.textBoxDefaultItemName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxDefaultItemName.Name = "textBoxDefaultItemName";
			this.textBoxDefaultItemName.ReadOnly = true;
			this.textBoxDefaultItemName.Size = new System.Drawing.Size(465, 23);
			this.textBoxDefaultItemName.TabIndex = 7;
			this.textBoxDefaultItemName.TabStop = false;
			// 
			// labelTextColor
			// 
			this.labelTextColor.Location = new System.Drawing.Point(19, 290);
			this.labelTextColor.Name = "labelTextColor";
			this.labelTextColor.Size = new System.Drawing.Size(140, 30);
			this.labelTextColor.TabIndex = 6;
			this.labelTextColor.Text = "Text Color :";
			this.labelTextColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelComment
			// 
			this.labelComment.Location = new System.Drawing.Point(19, 240);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new System.Drawing.Size(140, 30);
			this.labelComment.TabIndex = 5;
			this.labelComment.Text = "Comment :";
			this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelNote2
			// 
			this.labelNote2.AutoSize = true;
			this.labelNote2.Location = new System.Drawing.Point(93, 204);
			this.labelNote2.Name = "labelNote2";
			this.labelNote2.Size = new System.Drawing.Size(445, 15);
			this.labelNote2.TabIndex = 4;
			this.labelNote2.Text = "( If no input into \'User Item Name\', the \'Default Item Name\' is displayed. )";
			// 
			// labelNote1
			// 
			this.labelNote1.AutoSize = true;
			this.labelNote1.Location = new System.Drawing.Point(93, 179);
			this.labelNote1.Name = "labelNote1";
			this.labelNote1.Size = new System.Drawing.Size(451, 15);
			this.labelNote1.TabIndex = 3;
			this.labelNote1.Text = "Note : In the \'Item Name\', the \'User Item Name\' is displayed preferentially.";
			// 
			// labelUserItemName
			// 
			this.labelUserItemName.Location = new System.Drawing.Point(19, 130);
			this.labelUserItemName.Name = "labelUserItemName";
			this.labelUserItemName.Size = new System.Drawing.Size(140, 30);
			this.labelUserItemName.TabIndex = 2;
			this.labelUserItemName.Text = "User Item Name :";
			this.labelUserItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelItemID
			// 
			this.labelItemID.Location = new System.Drawing.Point(19, 80);
			this.labelItemID.Name = "labelItemID";
			this.labelItemID.Size = new System.Drawing.Size(140, 30);
			this.labelItemID.TabIndex = 1;
			this.labelItemID.Text = "ID :";
			this.labelItemID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDefItemName
			// 
			this.labelDefItemName.Location = new System.Drawing.Point(19, 30);
			this.labelDefItemName.Name = "labelDefItemName";
			this.labelDefItemName.Size = new System.Drawing.Size(140, 30);
			this.labelDefItemName.TabIndex = 0;
			this.labelDefItemName.Text = "Default Item Name :";
			this.labelDefItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(486, 417);
			this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(87, 29);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(579, 417);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(87, 29);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// FormEditItemCatalog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(700, 459);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.Name = "FormEditItemCatalog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit an  Item";
			this.Load += new System.EventHandler(this.EventLoad);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
