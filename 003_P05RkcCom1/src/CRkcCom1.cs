using System;
using System.Text;
using P04Com1;

namespace P05RkcCom1
{
  /// <summary>
  /// RKC通信(ANSI X3.28準拠)。CCom1の上でポーリング(読出し)とセレクティング(書込み)を1回ずつ行う
  /// </summary>
  /// <remarks>
  /// Only the mode the program sets is carried out: string data passed as they are, no channel
  /// field, no memory-area field, one data item per exchange.
  /// </remarks>
  public class CRkcCom1
  {
    private const byte STX = 0x02;
    private const byte ETX = 0x03;
    private const byte EOT = 0x04;
    private const byte ENQ = 0x05;
    private const byte ACK = 0x06;
    private const byte NAK = 0x15;
    private const int BUFFER_SIZE = 1024;

    private CCom1 m_Com;           /// <summary>シリアルポート</summary>
    private byte[] m_SendBuffer;   /// <summary>送信バッファ</summary>
    private int m_SendLength;      /// <summary>送信長</summary>
    private byte[] m_RecBuffer;    /// <summary>受信バッファ</summary>
    private int m_RecLength;       /// <summary>受信長</summary>
    private int m_ExtResult;       /// <summary>通信結果詳細(CStatのコード)</summary>

    /// <summary>Opens nothing; the port is opened through com.</summary>
    public CRkcCom1(CCom1 com)
    {
      m_Com = com;
      m_SendBuffer = new byte[BUFFER_SIZE];
      m_RecBuffer = new byte[BUFFER_SIZE];
      Str = new string[] { "" };
    }

    /// <summary>アドレス(2桁の数字で送る)</summary>
    public int Address { get; set; }
    /// <summary>データ数</summary>
    public int DataLen { get; set; }
    /// <summary>true: データは文字列のまま送受信する</summary>
    public bool IsStrData { get; set; }
    /// <summary>true: チャンネル欄を付ける</summary>
    public bool IsWriteCh { get; set; }
    /// <summary>true: ゼロサプレスする</summary>
    public bool IsZeroSuppress { get; set; }
    /// <summary>メモリエリア番号(0: 欄なし)</summary>
    public int RecId { get; set; }
    /// <summary>識別子(そのまま送る)</summary>
    public string StrId { get; set; }
    /// <summary>書込むデータ、読出したデータ</summary>
    public string[] Str { get; private set; }
    /// <summary>
    /// 1 normal, 2 NAK to a write, 3 EOT or NAK to a poll, 4 BCC error, 5 wrong format, 6/7/8
    /// with the CStat exception or receive-error code (see CReferenceForm).
    /// </summary>
    public int Result { get; private set; }

    /// <summary>
    /// Polling: sends EOT a a ID ENQ and takes STX ID data ETX BCC into Str[index]. A wrong BCC
    /// is answered with NAK, so the device sends again, at most Set.RetryCount times.
    /// </summary>
    public void ReadData(int index)
    {
      m_SendLength = 0;
      m_SendBuffer[m_SendLength++] = EOT;
      AppendAscii(Address.ToString("D2") + StrId);
      m_SendBuffer[m_SendLength++] = ENQ;
      m_RecLength = 0;
      if (Send(m_SendBuffer, m_SendLength))
      {
        string data;
        for (int retry = 0; ; retry++)
        {
          Result = ReceivePoll(out data);
          if (Result != 4 || retry >= m_Com.Set.RetryCount || !Send(new byte[] { NAK }, 1))
          {
            break;
          }
        }
        if (Result == 1)
        {
          Str[index] = data;
        }
      }
      EndExchange();
    }

    /// <summary>
    /// Selecting: sends EOT a a STX ID data ETX BCC with Str[index] as the data; ACK gives 1 and
    /// NAK gives 2.
    /// </summary>
    public void WriteData(int index)
    {
      m_SendLength = 0;
      m_SendBuffer[m_SendLength++] = EOT;
      AppendAscii(Address.ToString("D2"));
      m_SendBuffer[m_SendLength++] = STX;
      int start = m_SendLength;
      AppendAscii(StrId + Str[index]);
      m_SendBuffer[m_SendLength++] = ETX;
      m_SendBuffer[m_SendLength] = Bcc(m_SendBuffer, start, m_SendLength);
      m_SendLength++;
      m_RecLength = 0;
      if (Send(m_SendBuffer, m_SendLength))
      {
        int c = Receive();
        if (c < 0)
        {
          Result = ComError();
        }
        else
        {
          Result = (c == ACK) ? 1 : (c == NAK) ? 2 : 5;
        }
      }
      EndExchange();
    }

    private void AppendAscii(string text)
    {
      m_SendLength += Encoding.ASCII.GetBytes(text, 0, text.Length, m_SendBuffer, m_SendLength);
    }

    /// <summary>BCC: XOR of the bytes from start up to end (exclusive)</summary>
    private static byte Bcc(byte[] buffer, int start, int end)
    {
      byte bcc = 0;
      for (int i = start; i < end; i++)
      {
        bcc ^= buffer[i];
      }
      return bcc;
    }

    /// <summary>Sends; on failure Result becomes 6 with the CStat exception code.</summary>
    private bool Send(byte[] data, int length)
    {
      if (m_Com.Send(data, length))
      {
        return true;
      }
      Result = 6;
      m_ExtResult = m_Com.Stat.Exception;
      return false;
    }

    /// <summary>One byte into the receive buffer, or -1 (see ComError)</summary>
    private int Receive()
    {
      int c = m_Com.ReceiveByte();
      if (0 <= c && m_RecLength < m_RecBuffer.Length)
      {
        m_RecBuffer[m_RecLength++] = (byte)c;
      }
      return c;
    }

    /// <summary>7 for a receive timeout, 6 for any other port exception</summary>
    private int ComError()
    {
      m_ExtResult = m_Com.Stat.Exception;
      return (m_ExtResult == CStat.COM_EXCEPTION4_REC_TIMEOUT) ? 7 : 6;
    }

    private int ReceivePoll(out string data)
    {
      data = "";
      m_RecLength = 0;
      int c = Receive();
      if (c < 0)
      {
        return ComError();
      }
      if (c == EOT || c == NAK)
      {
        return 3;
      }
      if (c != STX)
      {
        return 5;
      }
      do
      {
        if (m_RecBuffer.Length - 1 <= m_RecLength)
        {
          return 5;
        }
        c = Receive();
        if (c < 0)
        {
          return ComError();
        }
      } while (c != ETX);
      c = Receive();
      if (c < 0)
      {
        return ComError();
      }
      if (c != Bcc(m_RecBuffer, 1, m_RecLength - 1))
      {
        return 4;
      }
      string text = Encoding.ASCII.GetString(m_RecBuffer, 1, m_RecLength - 3);
      if (!text.StartsWith(StrId, StringComparison.Ordinal))
      {
        return 5;
      }
      data = text.Substring(StrId.Length);
      return 1;
    }

    /// <summary>
    /// Ends the exchange with EOT. A receive error reported by the port overrides the result
    /// (8). A failed exchange goes into the error log.
    /// </summary>
    private void EndExchange()
    {
      if (Result != 6 && m_Com.Stat.ErrReceived != CStat.COM_ERR_RECEIVED0_NONE)
      {
        Result = 8;
        m_ExtResult = m_Com.Stat.ErrReceived;
      }
      if (Result < 6)
      {
        m_ExtResult = 0;
      }
      m_Com.Send(new byte[] { EOT }, 1);
      m_Com.EndExchange();
      if (Result != 1)
      {
        m_Com.AppendErrorLog(Result, m_ExtResult, GetResultMessage(), Address,
          m_SendBuffer, m_SendLength, m_RecBuffer, m_RecLength);
      }
    }

    private string GetResultMessage()
    {
      switch (Result)
      {
        case 6:
        case 7:
          return CStat.GetExceptionMessage(m_Com.DispLocate, m_ExtResult);
        case 8:
          return CStat.GetErrReceivedMessage(m_Com.DispLocate, m_ExtResult);
        default:
          return (m_Com.DispLocate == 1041) ? ResultMessage1041[Result] : ResultMessage1033[Result];
      }
    }

    /// <summary>Texts of Result 0..5; the index equals the code.</summary>
    private static string[] ResultMessage1033 = new string[] { "", "",
    "Negative response (NAK)", "Item not supported", "BCC error", "Wrong response format" };
    private static string[] ResultMessage1041 = new string[] { "", "",
    "否定応答(NAK)", "未対応の通信項目", "BCCエラー", "応答の書式誤り" };
  }
}
