namespace P04Com1
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;

  /// <summary>
  /// Modeless communication monitor. A timer shows CMon's sent and received bytes, CStat's state
  /// and CErrorLog's history. Its language follows com.DispLocate.
  /// </summary>
  public class CComMonForm : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.RadioButton radioButtonAscii;
    private System.Windows.Forms.RadioButton radioButtonHex;
    private System.Windows.Forms.Button buttonReference;
    private System.Windows.Forms.Label labelSend;
    private System.Windows.Forms.TextBox textBoxSend;
    private System.Windows.Forms.Label labelRec;
    private System.Windows.Forms.TextBox textBoxRec;
    private System.Windows.Forms.CheckBox checkBoxActCom;
    private System.Windows.Forms.CheckBox checkBoxIdle;
    private System.Windows.Forms.CheckBox checkBoxCompleted;
    private System.Windows.Forms.Label labelStat;
    private System.Windows.Forms.Label labelErrorLog;
    private System.Windows.Forms.DataGridView dataGridView1;

    private CCom1 m_Com;

    /// <summary>
    /// The captions are set after InitializeComponent. The history already kept is shown at once;
    /// the timer shows the rest.
    /// </summary>
    public CComMonForm(CCom1 com)
    {
      m_Com = com;
      InitializeComponent();
      switch (com.DispLocate)
      {
        case 1041: // JPN
          this.Text = "通信モニタ";
          buttonReference.Text = "コードリファレンス";
          labelSend.Text = "送信";
          labelRec.Text = "受信";
          checkBoxActCom.Text = "通信中";
          checkBoxIdle.Text = "アイドル";
          checkBoxCompleted.Text = "完了";
          labelErrorLog.Text = "エラー履歴";
          dataGridView1.Columns.Add("", "日付");
          dataGridView1.Columns.Add("", "時刻");
          dataGridView1.Columns.Add("", "コード");
          dataGridView1.Columns.Add("", "メッセージ");
          dataGridView1.Columns.Add("", "アドレス");
          dataGridView1.Columns.Add("", "送信");
          dataGridView1.Columns.Add("", "受信");
          break;
        default:
          dataGridView1.Columns.Add("", "Date");
          dataGridView1.Columns.Add("", "Time");
          dataGridView1.Columns.Add("", "Code");
          dataGridView1.Columns.Add("", "Message");
          dataGridView1.Columns.Add("", "Address");
          dataGridView1.Columns.Add("", "Send");
          dataGridView1.Columns.Add("", "Receive");
          break;
      }
      radioButtonHex.Checked = (com.Mon.DispDataForm == CMon.DATA_FORM_HEX);
      radioButtonAscii.Checked = !radioButtonHex.Checked;
      com.ErrorLog.Read();
      RenewErrorLog();
    }

    /// <summary>HEX as "04 30 30", ASCII with '.' for the control bytes.</summary>
    private string ToDispString(byte[] data, int length)
    {
      if (m_Com.Mon.DispDataForm == CMon.DATA_FORM_HEX)
      {
        return BitConverter.ToString(data, 0, length).Replace("-", " ");
      }
      char[] chars = new char[length];
      for (int i = 0; i < length; i++)
      {
        chars[i] = (0x20 <= data[i] && data[i] < 0x7F) ? (char)data[i] : '.';
      }
      return new string(chars);
    }

    /// <summary>CCom1 records into a monitor buffer under its lock, so it is read under it too.</summary>
    private void RenewMon(TextBox textBox, byte[] buffer, bool isSend)
    {
      string text;
      lock (buffer)
      {
        text = ToDispString(buffer, isSend ? m_Com.Mon.DispSendBufferLen : m_Com.Mon.DispRecBufferLen);
      }
      if (textBox.Text != text)
      {
        textBox.Text = text;
        textBox.SelectionStart = text.Length;
        textBox.ScrollToCaret();
      }
    }

    /// <summary>Rows from ReadBuffer, the copy made by the last ErrorLog.Read().</summary>
    private void RenewErrorLog()
    {
      CErrorLog log = m_Com.ErrorLog;
      dataGridView1.Rows.Clear();
      for (int i = 0; i < log.Count; i++)
      {
        CErrorLog.CRecord record = log.ReadBuffer[i];
        dataGridView1.Rows.Add(new object[] { record.Date, record.Time,
          record.Result.ToString() + "-" + record.ExtResult.ToString(), record.ResultMessage,
          record.Address.ToString(), ToDispString(record.SendBuffer, record.SendLength),
          ToDispString(record.RecBuffer, record.RecLength) });
      }
      dataGridView1.AutoResizeColumns();
    }

    private void timer1_Tick(object sender, EventArgs e)
    {
      CMon mon = m_Com.Mon;
      CStat stat = m_Com.Stat;
      RenewMon(textBoxSend, mon.DispSendBuffer, true);
      RenewMon(textBoxRec, mon.DispRecBuffer, false);
      checkBoxActCom.Checked = stat.IsActCom;
      checkBoxIdle.Checked = stat.IsIdle;
      checkBoxCompleted.Checked = stat.IsCompleted;
      labelStat.Text = CStat.GetExceptionMessage(m_Com.DispLocate, stat.Exception) + " "
        + CStat.GetErrReceivedMessage(m_Com.DispLocate, stat.ErrReceived);
      if (m_Com.ErrorLog.IsAdded)
      {
        m_Com.ErrorLog.Read();
        RenewErrorLog();
      }
    }

    /// <summary>Both radio buttons come here; the bytes and the history are shown again.</summary>
    private void radioButton_CheckedChanged(object sender, EventArgs e)
    {
      m_Com.Mon.DispDataForm = radioButtonHex.Checked ? CMon.DATA_FORM_HEX : CMon.DATA_FORM_ASCII;
      RenewErrorLog();
    }

    private void buttonReference_Click(object sender, EventArgs e)
    {
      new CReferenceForm(m_Com).Show();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.radioButtonAscii = new System.Windows.Forms.RadioButton();
      this.radioButtonHex = new System.Windows.Forms.RadioButton();
      this.buttonReference = new System.Windows.Forms.Button();
      this.labelSend = new System.Windows.Forms.Label();
      this.textBoxSend = new System.Windows.Forms.TextBox();
      this.labelRec = new System.Windows.Forms.Label();
      this.textBoxRec = new System.Windows.Forms.TextBox();
      this.checkBoxActCom = new System.Windows.Forms.CheckBox();
      this.checkBoxIdle = new System.Windows.Forms.CheckBox();
      this.checkBoxCompleted = new System.Windows.Forms.CheckBox();
      this.labelStat = new System.Windows.Forms.Label();
      this.labelErrorLog = new System.Windows.Forms.Label();
      this.dataGridView1 = new System.Windows.Forms.DataGridView();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
      this.SuspendLayout();
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Interval = 500;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // radioButtonAscii
      // 
      this.radioButtonAscii.AutoSize = true;
      this.radioButtonAscii.Location = new System.Drawing.Point(12, 12);
      this.radioButtonAscii.Name = "radioButtonAscii";
      this.radioButtonAscii.TabIndex = 0;
      this.radioButtonAscii.Text = "ASCII";
      this.radioButtonAscii.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // radioButtonHex
      // 
      this.radioButtonHex.AutoSize = true;
      this.radioButtonHex.Location = new System.Drawing.Point(90, 12);
      this.radioButtonHex.Name = "radioButtonHex";
      this.radioButtonHex.TabIndex = 1;
      this.radioButtonHex.Text = "HEX";
      this.radioButtonHex.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
      // 
      // buttonReference
      // 
      this.buttonReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonReference.Location = new System.Drawing.Point(488, 8);
      this.buttonReference.Name = "buttonReference";
      this.buttonReference.Size = new System.Drawing.Size(140, 25);
      this.buttonReference.TabIndex = 2;
      this.buttonReference.Text = "Code Reference";
      this.buttonReference.UseVisualStyleBackColor = true;
      this.buttonReference.Click += new System.EventHandler(this.buttonReference_Click);
      // 
      // labelSend
      // 
      this.labelSend.AutoSize = true;
      this.labelSend.Location = new System.Drawing.Point(12, 40);
      this.labelSend.Name = "labelSend";
      this.labelSend.Text = "Send";
      // 
      // textBoxSend
      // 
      this.textBoxSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxSend.Location = new System.Drawing.Point(12, 56);
      this.textBoxSend.Multiline = true;
      this.textBoxSend.Name = "textBoxSend";
      this.textBoxSend.ReadOnly = true;
      this.textBoxSend.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxSend.Size = new System.Drawing.Size(616, 80);
      this.textBoxSend.TabIndex = 3;
      // 
      // labelRec
      // 
      this.labelRec.AutoSize = true;
      this.labelRec.Location = new System.Drawing.Point(12, 142);
      this.labelRec.Name = "labelRec";
      this.labelRec.Text = "Receive";
      // 
      // textBoxRec
      // 
      this.textBoxRec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxRec.Location = new System.Drawing.Point(12, 158);
      this.textBoxRec.Multiline = true;
      this.textBoxRec.Name = "textBoxRec";
      this.textBoxRec.ReadOnly = true;
      this.textBoxRec.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxRec.Size = new System.Drawing.Size(616, 80);
      this.textBoxRec.TabIndex = 4;
      // 
      // checkBoxActCom
      // 
      this.checkBoxActCom.AutoCheck = false;
      this.checkBoxActCom.AutoSize = true;
      this.checkBoxActCom.Location = new System.Drawing.Point(12, 246);
      this.checkBoxActCom.Name = "checkBoxActCom";
      this.checkBoxActCom.Text = "Communicating";
      // 
      // checkBoxIdle
      // 
      this.checkBoxIdle.AutoCheck = false;
      this.checkBoxIdle.AutoSize = true;
      this.checkBoxIdle.Location = new System.Drawing.Point(130, 246);
      this.checkBoxIdle.Name = "checkBoxIdle";
      this.checkBoxIdle.Text = "Idle";
      // 
      // checkBoxCompleted
      // 
      this.checkBoxCompleted.AutoCheck = false;
      this.checkBoxCompleted.AutoSize = true;
      this.checkBoxCompleted.Location = new System.Drawing.Point(210, 246);
      this.checkBoxCompleted.Name = "checkBoxCompleted";
      this.checkBoxCompleted.Text = "Completed";
      // 
      // labelStat
      // 
      this.labelStat.AutoSize = true;
      this.labelStat.Location = new System.Drawing.Point(310, 250);
      this.labelStat.Name = "labelStat";
      // 
      // labelErrorLog
      // 
      this.labelErrorLog.AutoSize = true;
      this.labelErrorLog.Location = new System.Drawing.Point(12, 276);
      this.labelErrorLog.Name = "labelErrorLog";
      this.labelErrorLog.Text = "Error Log";
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dataGridView1.Location = new System.Drawing.Point(12, 292);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.RowTemplate.Height = 21;
      this.dataGridView1.Size = new System.Drawing.Size(616, 176);
      this.dataGridView1.TabIndex = 5;
      // 
      // CComMonForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.Controls.Add(this.dataGridView1);
      this.Controls.Add(this.labelErrorLog);
      this.Controls.Add(this.labelStat);
      this.Controls.Add(this.checkBoxCompleted);
      this.Controls.Add(this.checkBoxIdle);
      this.Controls.Add(this.checkBoxActCom);
      this.Controls.Add(this.textBoxRec);
      this.Controls.Add(this.labelRec);
      this.Controls.Add(this.textBoxSend);
      this.Controls.Add(this.labelSend);
      this.Controls.Add(this.buttonReference);
      this.Controls.Add(this.radioButtonHex);
      this.Controls.Add(this.radioButtonAscii);
      this.Name = "CComMonForm";
      this.Text = "Communication Monitor";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
