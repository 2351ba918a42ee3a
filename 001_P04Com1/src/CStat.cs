/*
 * Holds live communication state that other code reads and sets: whether a transfer is active,
 * whether the port is idle, whether the last operation completed, plus one exception code and one
 * receive-error code. Each property reads or writes under a shared per-instance lock. Two static
 * lookups turn those codes into text, Japanese for locale 1041 and English for any other locale.
 * They index parallel string arrays with the code constants declared at the top.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace P04Com1
{
  /// <summary>通信状態。端末毎・プロセス毎から見えているデータ</summary>
  public class CStat
  {
    /// <summary>無し(COM_ERROR::COM_NONEと等価)・初期値</summary>
    public const int COM_EXCEPTION0_NONE = 0;
    /// <summary>Port open Exception(System)</summary>
    public const int COM_EXCEPTION1_OPEN = 1;
    /// <summary>Port処理 Exception(System)</summary>
    public const int COM_EXCEPTION2_PORT = 2;
    /// <summary>送信不完了</summary>
    public const int COM_EXCEPTION3_SEND_TIMEOUT = 3;
    /// <summary>受信不完了</summary>
    public const int COM_EXCEPTION4_REC_TIMEOUT= 4;

    /// <summary>無し・初期値</summary>
    public const int COM_ERR_RECEIVED0_NONE = 0;
    /// <summary>
    /// Receive-error codes. Each value is the index of its text in the ErrReceivedMessage arrays,
    /// and 0 maps to an empty string.
    /// </summary>
    public const int COM_ERR_RECEIVED1_OVERRUN = 1;
    public const int COM_ERR_RECEIVED2_PARITY = 2;
    public const int COM_ERR_RECEIVED3_FRAME = 3;
    public const int COM_ERR_RECEIVED4_OTHER = 4;

    /// <summary>
    /// One lock for all five state fields of this instance.
    /// </summary>
    private object m_Lock;

    private bool m_IsActCom;          /// <summary>通信中かどうか</summary>
    private bool m_IsIdle;            /// <summary>アイドル中かどうか</summary>
    private bool m_IsCompleted;       /// <summary>処理完了か</summary>
    private int m_Exception;
    private int m_ErrReceived;

    /// <summary>
    /// Starts not communicating, idle and completed, with no exception and no receive error.
    /// </summary>
    public CStat()
    {
      m_Lock = new object();
      m_IsActCom = false;
      m_IsIdle = true;
      m_IsCompleted = true;
      m_Exception = COM_EXCEPTION0_NONE;
      m_ErrReceived = COM_ERR_RECEIVED0_NONE;
    }

    /// <summary>通信中かどうか</summary>
    public bool IsActCom
    {
      get
      {
        lock (m_Lock)
        {
          return m_IsActCom;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_IsActCom = value;
        }
      }
    }
    
    public bool IsIdle
    {
      get
      {
        lock (m_Lock)
        {
          return m_IsIdle;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_IsIdle = value;
        }
      }
    }
    
    public bool IsCompleted
    {
      get
      {
        lock (m_Lock)
        {
          return m_IsCompleted;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_IsCompleted = value;
        }
      }
    }

    /// <summary>
    /// Meant to hold a COM_EXCEPTION constant. The setter stores any int, and GetExceptionMessage
    /// returns an empty string for values past the end of its table.
    /// </summary>
    public int Exception
    {
      get
      {
        lock (m_Lock)
        {
          return m_Exception;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_Exception = value;
        }
      }
    }

    /// <summary>
    /// Meant to hold a COM_ERR_RECEIVED constant, which GetErrReceivedMessage uses as an array
    /// index.
    /// </summary>
    public int ErrReceived
    {
      get
      {
        lock (m_Lock)
        {
          return m_ErrReceived;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_ErrReceived = value;
        }
      }
    }
    /// <summary>例外メッセージの取得</summary>
    /// <param name="locate">ロケーション</param>
    /// <param name="exception">例外CODE</param>
    /// <returns>例外メッセージ</returns>
    public static string GetExceptionMessage(int locate, int exception)
    {
      // Only 1041 selects Japanese. 1028, 1033 and every other value share the English table.
      switch (locate)
      {
        case 1041: // JPN
          // The code is the array index: exception 4 returns the Japanese reception-timeout text,
          // and 5 or more returns an empty string.
          if (exception < ExceptionMessage1041.Length)
          {
            return ExceptionMessage1041[exception];
          }
          else
          {
            return "";
          }
        case 1028: // CHT
        case 1033: // ENU
        default:
          // For example, exception 3 returns "Transmission timeout" and 0 returns the empty first
          // entry.
          if (exception < ExceptionMessage1033.Length)
          {
            return ExceptionMessage1033[exception];
          }
          else
          {
            return "";
          }
      }
    }
    /// <summary>受信エラーメッセージの取得</summary>
    /// <param name="locate">ロケーション</param>
    /// <param name="errReceived">受信エラーデータ</param>
    /// <returns>受信エラーメッセージ</returns>
    public static string GetErrReceivedMessage(int locate, int errReceived)
    {
      switch (locate)
      {
        case 1041: // JPN
          // The code is used as the index: errReceived 2 returns the Japanese parity-error text,
          // and 5 or more returns an empty string.
          if (errReceived < ErrReceivedMessage1041.Length)
          {
            return ErrReceivedMessage1041[errReceived];
          }
          else
          {
            return "";
          }
        case 1028: // CHT
        case 1033: // ENU
        default:
          // For example, errReceived 4 returns "Other receive error (System)".
          if (errReceived < ErrReceivedMessage1033.Length)
          {
            return ErrReceivedMessage1033[errReceived];
          }
          else
          {
            return "";
          }
      }
    }
    /// <summary>
    /// Index 0 is empty, so the NONE code gives no message. Entries follow the COM_EXCEPTION
    /// constants in order, and the Japanese array keeps the same length and order.
    /// </summary>
    public static string[] ExceptionMessage1033 = new string[] { "",
    "Port open Exception (System)",
    "Port Exception (System)", "Transmission timeout", "Reception timeout" };
    public static string[] ExceptionMessage1041 = new string[] { "",
    "OSのポートオープンに起因する例外が発生", 
    "OSのポート処理に起因する例外が発生",
    "送信タイムアウト", "受信タイムアウト"
    };
    /// <summary>
    /// Ordered to match COM_ERR_RECEIVED0 through COM_ERR_RECEIVED4. Both language arrays stay the
    /// same length, so one index check fits either.
    /// </summary>
    public static string[] ErrReceivedMessage1033 = new string[] { "",
    "Overrun error", "Parity error", "Framing error", 
    "Other receive error (System)"
    };
    public static string[] ErrReceivedMessage1041 = new string[] { "",
    "オーバーランエラー", "パリティエラー", "フレーミングエラー",
    "その他エラー(OSが検出した受信時のエラー)"
    };
  }
}
