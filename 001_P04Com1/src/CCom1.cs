using System;
using System.Diagnostics;
using System.IO.Ports;

namespace P04Com1
{
  /// <summary>シリアルポート。送受信をCMon・CStatに記録し、失敗した交信をCErrorLogに残す</summary>
  public class CCom1
  {
    private SerialPort m_Port;     /// <summary>ポート</summary>
    private CSet m_Set;            /// <summary>通信設定(参照を保持)</summary>
    private CMon m_Mon;            /// <summary>モニタ表示バッファ</summary>
    private CStat m_Stat;          /// <summary>通信状態</summary>
    private CErrorLog m_ErrorLog;  /// <summary>エラー履歴</summary>
    private int m_DispLocate;      /// <summary>表示言語(LCID)</summary>
    private CComMonForm m_MonForm; /// <summary>通信モニタ</summary>

    /// <summary>
    /// Opens nothing. The monitor buffers take the size of the default CSet.
    /// </summary>
    public CCom1()
    {
      m_Port = new SerialPort();
      m_Port.ErrorReceived += new SerialErrorReceivedEventHandler(Port_ErrorReceived);
      m_Set = new CSet();
      m_Mon = new CMon(m_Set.MonBufferSize);
      m_Stat = new CStat();
      m_ErrorLog = new CErrorLog();
      m_DispLocate = 1033;
      m_MonForm = null;
    }

    public SerialPort Port
    {
      get { return m_Port; }
    }

    /// <summary>
    /// The reference is kept, so later changes to the given CSet apply at the next Connect. The
    /// monitor buffers are made again at Set.MonBufferSize.
    /// </summary>
    public CSet Set
    {
      get { return m_Set; }
      set
      {
        m_Set = value;
        if (m_Mon.DispBufferSize != m_Set.MonBufferSize)
        {
          m_Mon = new CMon(m_Set.MonBufferSize);
        }
      }
    }

    public CMon Mon
    {
      get { return m_Mon; }
    }

    public CStat Stat
    {
      get { return m_Stat; }
    }

    public CErrorLog ErrorLog
    {
      get { return m_ErrorLog; }
    }

    /// <summary>1041 Japanese, anything else English</summary>
    public int DispLocate
    {
      get { return m_DispLocate; }
      set { m_DispLocate = value; }
    }

    /// <summary>
    /// Applies Set to the port and opens it. An open port is closed first, so calling it twice
    /// reopens. A failure sets COM_EXCEPTION1_OPEN and throws on.
    /// </summary>
    public void Connect()
    {
      Disconnect();
      try
      {
        m_Port.PortName = m_Set.Name;
        m_Port.BaudRate = m_Set.BaudRate;
        m_Port.DataBits = m_Set.DataBits;
        m_Port.Parity = m_Set.Parity;
        m_Port.StopBits = m_Set.StopBits;
        m_Port.ReadTimeout = m_Set.TimeoutTime * 1000;
        m_Port.WriteTimeout = m_Set.TimeoutTime * 1000;
        m_Port.Open();
        m_Stat.Exception = CStat.COM_EXCEPTION0_NONE;
        m_Stat.ErrReceived = CStat.COM_ERR_RECEIVED0_NONE;
        m_Stat.IsIdle = true;
      }
      catch
      {
        m_Stat.Exception = CStat.COM_EXCEPTION1_OPEN;
        throw;
      }
    }

    /// <summary>Closes the port when it is open. Never throws.</summary>
    public void Disconnect()
    {
      try
      {
        if (m_Port.IsOpen)
        {
          m_Port.Close();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// スリープ。Sleepが早く戻ってもmsecが経つまで待つ。0以下はすぐ戻る
    /// </summary>
    public void ThreadSleep(int msec)
    {
      if (0 < msec)
      {
        Stopwatch sw = Stopwatch.StartNew();
        System.Threading.Thread.Sleep(msec);
        while (sw.ElapsedMilliseconds < msec)
        {
          int elapsedTime = (int)(msec - sw.ElapsedMilliseconds);
          if (0 < elapsedTime)
          {
            System.Threading.Thread.Sleep(elapsedTime);
          }
        }
      }
    }

    /// <summary>
    /// Clears what is left in the receive buffer, then writes length bytes. The first Send after
    /// EndExchange starts a new exchange and clears the status codes; later ones keep them until
    /// EndExchange. Returns false with COM_EXCEPTION2_PORT when the port is closed and
    /// COM_EXCEPTION3_SEND_TIMEOUT when the write fails.
    /// </summary>
    public bool Send(byte[] data, int length)
    {
      if (m_Stat.IsIdle)
      {
        m_Stat.Exception = CStat.COM_EXCEPTION0_NONE;
        m_Stat.ErrReceived = CStat.COM_ERR_RECEIVED0_NONE;
      }
      m_Stat.IsActCom = true;
      m_Stat.IsIdle = false;
      m_Stat.IsCompleted = false;
      if (!m_Port.IsOpen)
      {
        m_Stat.Exception = CStat.COM_EXCEPTION2_PORT;
        return false;
      }
      try
      {
        m_Port.DiscardInBuffer();
        m_Port.Write(data, 0, length);
      }
      catch
      {
        m_Stat.Exception = CStat.COM_EXCEPTION3_SEND_TIMEOUT;
        return false;
      }
      Record(m_Mon.DispSendBuffer, data, length, true);
      return true;
    }

    /// <summary>
    /// Reads one byte, waiting at most Set.TimeoutTime seconds. Returns -1 with
    /// COM_EXCEPTION4_REC_TIMEOUT on timeout, or COM_EXCEPTION2_PORT when the port fails.
    /// </summary>
    public int ReceiveByte()
    {
      int data;
      try
      {
        m_Port.ReadTimeout = m_Set.TimeoutTime * 1000;
        data = m_Port.ReadByte();
      }
      catch (TimeoutException)
      {
        m_Stat.Exception = CStat.COM_EXCEPTION4_REC_TIMEOUT;
        return -1;
      }
      catch
      {
        m_Stat.Exception = CStat.COM_EXCEPTION2_PORT;
        return -1;
      }
      if (data < 0)
      {
        m_Stat.Exception = CStat.COM_EXCEPTION4_REC_TIMEOUT;
        return -1;
      }
      Record(m_Mon.DispRecBuffer, new byte[] { (byte)data }, 1, false);
      return data;
    }

    /// <summary>Ends one exchange started by Send.</summary>
    public void EndExchange()
    {
      m_Stat.IsActCom = false;
      m_Stat.IsIdle = true;
      m_Stat.IsCompleted = true;
    }

    /// <summary>
    /// Adds bytes to a monitor buffer. When it is full the oldest bytes make room, so the
    /// buffer always holds the newest traffic.
    /// </summary>
    private void Record(byte[] buffer, byte[] data, int length, bool isSend)
    {
      lock (buffer)
      {
        int size = buffer.Length;
        int len = isSend ? m_Mon.DispSendBufferLen : m_Mon.DispRecBufferLen;
        if (length > size)
        {
          Array.Copy(data, length - size, buffer, 0, size);
          len = size;
        }
        else
        {
          if (len + length > size)
          {
            int drop = len + length - size;
            Array.Copy(buffer, drop, buffer, 0, len - drop);
            len -= drop;
          }
          Array.Copy(data, 0, buffer, len, length);
          len += length;
        }
        if (isSend)
        {
          m_Mon.DispSendBufferLen = len;
        }
        else
        {
          m_Mon.DispRecBufferLen = len;
        }
      }
    }

    private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
    {
      switch (e.EventType)
      {
        case SerialError.Overrun:
        case SerialError.RXOver: m_Stat.ErrReceived = CStat.COM_ERR_RECEIVED1_OVERRUN; break;
        case SerialError.RXParity: m_Stat.ErrReceived = CStat.COM_ERR_RECEIVED2_PARITY; break;
        case SerialError.Frame: m_Stat.ErrReceived = CStat.COM_ERR_RECEIVED3_FRAME; break;
        default: m_Stat.ErrReceived = CStat.COM_ERR_RECEIVED4_OTHER; break;
      }
    }

    /// <summary>
    /// Keeps a failed exchange in ErrorLog: the code as Result-ExtResult, its message, the
    /// address and the bytes sent and received.
    /// </summary>
    public void AppendErrorLog(int result, int extResult, string message, int address,
      byte[] send, int sendLength, byte[] rec, int recLength)
    {
      CErrorLog.CRecord record = new CErrorLog.CRecord(m_ErrorLog.Log[0].SendBuffer.Length);
      record.Result = result;
      record.ExtResult = extResult;
      record.ResultMessage = message;
      record.Address = address;
      record.SendLength = Math.Min(sendLength, record.SendBuffer.Length);
      Array.Copy(send, record.SendBuffer, record.SendLength);
      record.RecLength = Math.Min(recLength, record.RecBuffer.Length);
      Array.Copy(rec, record.RecBuffer, record.RecLength);
      m_ErrorLog.Append(record);
    }

    /// <summary>Opens the communication monitor, or brings it to the front when it is open.</summary>
    public void ComMonOpenDialog()
    {
      if (m_MonForm == null || m_MonForm.IsDisposed)
      {
        m_MonForm = new CComMonForm(this);
        m_MonForm.Show();
      }
      else
      {
        m_MonForm.Activate();
      }
    }

    /// <summary>Closes the communication monitor when it is open. Never throws.</summary>
    public void ComMonCloseDialog()
    {
      try
      {
        if (m_MonForm != null && !m_MonForm.IsDisposed)
        {
          m_MonForm.Close();
        }
      }
      catch
      {
      }
      m_MonForm = null;
    }
  }
}
