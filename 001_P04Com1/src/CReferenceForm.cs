/*
 * Shows a read-only dialog that lists error codes with a short note for each. It picks Japanese or
 * English text from the locale number reported by the given CCom1. The constructor builds the
 * controls first, then adds two columns and the rows; the OK button closes the dialog. The rows
 * for 6-1 to 7-4 read like CStat's exception codes 1 to 4, and the rows for 8-1 to 8-3 read like
 * its received-error codes 1 to 3.
 */
namespace P04Com1
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  public class CReferenceForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Designer container; Dispose releases it when it is non-null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.DataGridView dataGridView1;

    /// <summary>
    /// com must be non-null, because its DispLocate is read at once. The form does not keep it
    /// after construction.
    /// </summary>
    public CReferenceForm(CCom1 com)
    {
      // Must run first: it creates dataGridView1, which the switch below fills.
      InitializeComponent();
      // Only 1041 selects the Japanese strings. 1028, 1033 and any other value fall into the
      // English block, so there is no separate Chinese text.
      switch (com.DispLocate)
      {
        case 1028: // CHT
        case 1033: // ENU
        default:
          // Overwrites the title set in InitializeComponent. It is the same text here, but the
          // Japanese branch replaces it.
          this.Text = "Code Reference";
          // Each column gets an empty name and a header text. Every row below passes one value per
          // column, in this order: code, then note.
          dataGridView1.Columns.Add("", "Code");
          dataGridView1.Columns.Add("", "Note");
          dataGridView1.Rows.Add(new object[] { " 0-*", "Is normal." });
          dataGridView1.Rows.Add(new object[] { " 1-*", "Is normal." });
          dataGridView1.Rows.Add(new object[] { " 2-*", "There was a negative response. Please send a value within the setting range." });
          dataGridView1.Rows.Add(new object[] { " 3-*", "There was a negative response. Please choose a communication item that support." });
          dataGridView1.Rows.Add(new object[] { " 4-*", "There was a biterror. Please correct the wiring or communication setting." });
          dataGridView1.Rows.Add(new object[] { " 5-*", "There was a response of the wrong format. Please correct the wiring or communication setting." });
          dataGridView1.Rows.Add(new object[] { " 6-1", "Port open Exception(System). Please remove the failure." });
          dataGridView1.Rows.Add(new object[] { " 6-2", "PortException(System).Pleaseremovethefailure." });
          dataGridView1.Rows.Add(new object[] { " 6-3", "Transmission was not completed. Please remove the failure." });
          dataGridView1.Rows.Add(new object[] { " 7-4", "Reception was not completed. Please remove the failure." });
          dataGridView1.Rows.Add(new object[] { " 8-1", "Overrun error. Please correct the wiring or communication setting." });
          dataGridView1.Rows.Add(new object[] { " 8-2", "Parity error. Please correct the wiring or communication setting." });
          dataGridView1.Rows.Add(new object[] { " 8-3", "Framing error. Please correct the wiring or communication setting." });
          dataGridView1.Rows.Add(new object[] { " 9-*", "Received an exception code 1. Please follow the instructions of the equipment." });
          dataGridView1.Rows.Add(new object[] { "10-*", "Received an exception code 2. Please choose a communication item that support." });
          dataGridView1.Rows.Add(new object[] { "11-*", "Received an exception code 3. Please send a value within the setting range." });
          dataGridView1.Rows.Add(new object[] { "12-*", "Received an exception code 4. Please follow the instructions of the equipment." });
          dataGridView1.Rows.Add(new object[] { "13-*", "Received an exception code of the other. Please follow the instructions of the equipment." });
          break;
        case 1041: // JPN
          // Keeps the same codes in the same order as the English block, so a new code needs a row
          // in both branches.
          this.Text = "エラーコードリファレンス";
          dataGridView1.Columns.Add("", "コード");
          dataGridView1.Columns.Add("", "説明");
          dataGridView1.Rows.Add(new object[] { " 0-*", "正常動作です。" });
          dataGridView1.Rows.Add(new object[] { " 1-*", "正常動作です。" });
          dataGridView1.Rows.Add(new object[] { " 2-*", "否定応答がありました。機器の設定範囲内の値を書き込んでください。" });
          dataGridView1.Rows.Add(new object[] { " 3-*", "否定応答がありました。機器が対応している通信項目を指定してください。" });
          dataGridView1.Rows.Add(new object[] { " 4-*", "ビット誤りが検出されました。通信設定または結線を修正してください。" });
          dataGridView1.Rows.Add(new object[] { " 5-*", "誤った書式の応答がありました。通信設定または結線を修正してください。" });
          dataGridView1.Rows.Add(new object[] { " 6-1", "OS(システム)のポートオープンに起因する例外が発生しました。障害を取り除いてください。" });
          dataGridView1.Rows.Add(new object[] { " 6-2", "OS(システム)のポート処理に起因する例外が発生しました。障害を取り除いてください。" });
          dataGridView1.Rows.Add(new object[] { " 6-3", "送信が完了しませんでした。障害を取り除いてください。" });
          dataGridView1.Rows.Add(new object[] { " 7-4", "受信が完了しませんでした。障害を取り除いてください。" });
          dataGridView1.Rows.Add(new object[] { " 8-1", "オーバーランエラーです。通信設定または結線を修正してください。" });
          dataGridView1.Rows.Add(new object[] { " 8-2", "パリティエラーです。通信設定または結線を修正してください。" });
          dataGridView1.Rows.Add(new object[] { " 8-3", "フレーミングエラーです。通信設定または結線を修正してください。" });
          dataGridView1.Rows.Add(new object[] { " 9-*", "例外コード１を受信しました。機器の説明書に従ってください。" });
          dataGridView1.Rows.Add(new object[] { "10-*", "例外コード２を受信しました。機器が対応している通信項目を指定してください。" });
          dataGridView1.Rows.Add(new object[] { "11-*", "例外コード３を受信しました。機器の設定範囲内の値を書き込んでください。" });
          dataGridView1.Rows.Add(new object[] { "12-*", "例外コード４を受信しました。機器の説明書に従ってください。" });
          dataGridView1.Rows.Add(new object[] { "13-*", "その他の例外コードを受信しました。機器の説明書に従ってください。" });
          break;
      }
    }
    /// <summary>
    /// Closes the dialog. Pressing Enter does the same, because this button is also the form's
    /// AcceptButton.
    /// </summary>
    private void button1_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Frees the designer container only on an explicit Dispose, not during finalization, and then
    /// lets the base form release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the OK button anchored bottom-right and a read-only, single-select grid with no add
    /// or delete rows, anchored on all sides so it grows with the form. The icon comes from the
    /// form's resource file.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CReferenceForm));
      this.button1 = new System.Windows.Forms.Button();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // button1
      // 
      this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.button1.Location = new System.Drawing.Point(495, 401);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(117, 29);
      this.button1.TabIndex = 1;
      this.button1.Text = "OK(&O)";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridView1.Location = new System.Drawing.Point(12, 12);
      this.dataGridView1.MultiSelect = false;
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowTemplate.Height = 21;
      this.dataGridView1.Size = new System.Drawing.Size(600, 383);
      this.dataGridView1.TabIndex = 0;
      // 
      // CReferenceForm
      // 
      this.AcceptButton = this.button1;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(624, 442);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.button1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "CReferenceForm";
      this.Text = "Code Reference";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
