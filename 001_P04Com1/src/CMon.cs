/*
 * Keeps what a traffic monitor needs: two byte buffers of equal size for sent and received data, a
 * count of the bytes stored in each, one flag per buffer, and a display format taken from the
 * ASCII and hex constants. Every property reads or writes its field under one shared lock object,
 * so threads see whole values. No property updates several fields at once, so a buffer's contents
 * and its count are never changed together in one locked step here.
 */
using System.Windows.Forms;
using System.IO.Ports;

namespace P04Com1
{
  /// <summary>モニターの設定クラス </summary>
  public class CMon
  {
    public const int DATA_FORM_ASCII = 0;
    public const int DATA_FORM_HEX   = 1;

    /// <summary>
    /// One lock for every property of this instance. It guards reads and writes of the fields, not
    /// the bytes inside the arrays.
    /// </summary>
    private object m_Lock;
    private int m_DispBufferSize;        /// <summary>確保する表示バッファのサイズ</summary>
    private int m_DispSendBufferLen;     /// <summary>表示送信バッファの格納数</summary>
    private int m_DispRecBufferLen;      /// <summary>表示受信バッファの格納数</summary>
    private byte[] m_DispSendBuffer;     /// <summary>表示送信バッファ</summary>
    private byte[] m_DispRecBuffer;      /// <summary>表示受信バッファ</summary>
    private bool m_IsDispSendBufferLock; /// <summary>□□□□表示送信バッファが満杯か</summary>
    private bool m_IsDispRecBufferLock;  /// <summary>□□□□表示受信バッファが満杯か</summary>
    private int m_DispDataForm;

    /// <summary>
    /// Allocates both buffers at the given size with no stored bytes, both flags cleared and ASCII
    /// display. A size of 0 gives empty arrays.
    /// </summary>
    public CMon(int size)
    {
      m_Lock = new object();
      m_DispBufferSize = size;
      m_DispSendBufferLen = 0;
      m_DispRecBufferLen = 0;
      m_DispSendBuffer = new byte[m_DispBufferSize];
      m_DispRecBuffer = new byte[m_DispBufferSize];
      m_IsDispSendBufferLock = false;
      m_IsDispRecBufferLock = false;
      m_DispDataForm = DATA_FORM_ASCII;
    }
    /// <summary>確保する表示バッファのサイズ</summary>
    public int DispBufferSize
    {
      get
      {
        lock (m_Lock)
        {
         return m_DispBufferSize;
        }
      }
      // Private, so only this class can change the size fixed in the constructor.
      private set
      {
        lock (m_Lock)
        {
          m_DispBufferSize = value;
        }
      }
    }
    /// <summary>表示送信バッファの格納数</summary>
    public int DispSendBufferLen
    {
      get
      {
        lock (m_Lock)
        {
         return m_DispSendBufferLen;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_DispSendBufferLen = value;
        }
      }
    }
    /// <summary>表示受信バッファの格納数</summary>
    public int DispRecBufferLen
    {
      get
      {
        lock (m_Lock)
        {
         return m_DispRecBufferLen;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_DispRecBufferLen = value;
        }
      }
    }
    /// <summary>表示送信バッファ</summary>
    public byte[] DispSendBuffer
    {
      get
      {
        lock (m_Lock)
        {
         // Returns the array itself, so a caller that writes bytes into it does so outside this
         // lock.
         return m_DispSendBuffer;
        }
      }
      set
      {
        lock (m_Lock)
        {
          // Replacing the array leaves DispBufferSize and the stored count at their old values.
          m_DispSendBuffer = value;
        }
      }
    }
    /// <summary>表示受信バッファ</summary>
    public byte[] DispRecBuffer
    {
      get
      {
        lock (m_Lock)
        {
         return m_DispRecBuffer;
        }
      }
      set
      {
        lock (m_Lock)
        {
          // As with the send buffer, the size and the received count are not updated here.
          m_DispRecBuffer = value;
        }
      }
    }
    /// <summary>表示送信バッファが満杯か</summary>
    public bool IsDispSendBufferLock
    {
      get
      {
        lock (m_Lock)
        {
         return m_IsDispSendBufferLock;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_IsDispSendBufferLock = value;
        }
      }
    }
    /// <summary>表示受信バッファが満杯か</summary>
    public bool IsDispRecBufferLock
    {
      get
      {
        lock (m_Lock)
        {
         return m_IsDispRecBufferLock;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_IsDispRecBufferLock = value;
        }
      }
    }
    /// <summary>
    /// Meant to hold DATA_FORM_ASCII or DATA_FORM_HEX. The setter stores any int without checking
    /// it.
    /// </summary>
    public int DispDataForm
      {
      get
      {
        lock (m_Lock)
        {
         return m_DispDataForm;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_DispDataForm = value;
        }
      }
    }
  }
}
