/*
 * Holds one serial port setup (port name, line settings, send interval, timeout, retry count, a
 * Modbus word mode and a monitor buffer size) and stores it in a fixed XML file. Save writes the
 * current values as attributes of one element named after the user, under a ComPort root, and
 * replaces the file. Load reads back the first child of that root, clamps numbers into their
 * allowed ranges and falls back to defaults for unknown text. Most properties lock a per-instance
 * object, and Copy holds the destination's lock while it copies field by field from the source.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace P04Com1
{
  using System.Xml;

  /// <summary>通信設定</summary>
  public class CSet
  {
    /// <summary>
    /// 設定ファイル名
    /// </summary>
    const string m_FileName = "P0401ComPort.xml";

    /// <summary>
    /// Per-instance lock for the fields below. Copy also holds the destination's lock for the whole
    /// copy.
    /// </summary>
    private object m_Lock;

    private string m_Name;       /// <summary>□□□□ポート名</summary>
    private int m_BaudRate;      /// <summary>□□□□ボーレート</summary>
    private int m_DataBit;       /// <summary>□□□□データビット</summary>
    private Parity m_Parity;     /// <summary>□□□□パリティービット</summary>
    private StopBits m_StopBit;  /// <summary>□□□□ストップビット</summary>
    private int m_SendInterval;  /// <summary>□□□□送信インターバル</summary>
    private int m_TimeoutTime;   /// <summary>□□□□タイムアウト時間</summary>
    private int m_RetryCount;    /// <summary>□□□□リトライ数</summary>
    private int m_ModbusWordMode;  /// <summary>□Modbusモード</summary>
    private int m_MonBufferSize;  /// <summary>モニタ構造体に確保するバッファのサイズ
    
    /// <summary>
    /// Defaults are COM1, 19200 baud, 8 data bits, no parity, one stop bit, interval 0, timeout 1,
    /// no retries, word mode 0 and the OS-dependent buffer size. Each number sits at the lower
    /// bound that Load clamps to.
    /// </summary>
    public CSet()
    {
      m_Lock = new object();
      m_Name = "COM1";
      m_BaudRate = 19200;
      m_DataBit = 8;
      m_Parity = System.IO.Ports.Parity.None;
      m_StopBit = System.IO.Ports.StopBits.One;
      m_SendInterval = 0;
      m_TimeoutTime = 1;
      m_RetryCount = 0;
      m_ModbusWordMode = 0;
      m_MonBufferSize = DefaultMonBufferSize();
    }
    
    public CSet(CSet src)
    {
      m_Lock = new object();
      // The lock must exist before this call, because Copy locks this object's m_Lock. If src is
      // null, Copy does nothing and the fields keep their type defaults: a null name and zeros.
      Copy(this, src);
    }
    
    public string Name
    {
      get
      {
        lock (m_Lock)
        {
          return m_Name;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_Name = value;
        }
      }
    }
    
    public int BaudRate
    {
      get
      {
        lock (m_Lock)
        {
          return m_BaudRate;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_BaudRate = value;
        }
      }
    }
    
    public int DataBits
    {
      get
      {
        lock (m_Lock)
        {
          return m_DataBit;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_DataBit = value;
        }
      }
    }
    
    public System.IO.Ports.Parity Parity
    {
      get
      {
        lock (m_Lock)
        {
          return m_Parity;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_Parity = value;
        }
      }
    }
    
    public System.IO.Ports.StopBits StopBits
    {
      get
      {
        lock (m_Lock)
        {
          return m_StopBit;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_StopBit = value;
        }
      }
    }
    
    public int SendInterval
    {
      get
      {
        lock (m_Lock)
        {
          return m_SendInterval;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_SendInterval = value;
        }
      }
    }
    
    public int TimeoutTime
    {
      get
      {
        lock (m_Lock)
        {
          return m_TimeoutTime;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_TimeoutTime = value;
        }
      }
    }
    
    public int RetryCount
    {
      get
      {
        lock (m_Lock)
        {
          return m_RetryCount;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_RetryCount = value;
        }
      }
    }
    
    /// <summary>
    /// Load keeps this value in the range 0 to 2.
    /// </summary>
    public int ModbusWordMode
    {
      get
      {
        return m_ModbusWordMode;
      }
      set
      {
        m_ModbusWordMode = value;
      }
    }
    
    /// <summary>モニタ構造体に確保するバッファのサイズ</summary>
    /// <remarks>
    /// ユーザー設定可能。既定値はDefaultMonBufferSize()で返却する。通信設定ファイルには
    /// この値を書き込む
    /// </remarks>
    public int MonBufferSize
    {
      get
      {
        lock (m_Lock)
        {
          return m_MonBufferSize;
        }
      }
      set
      {
        lock (m_Lock)
        {
          m_MonBufferSize = value;
        }
      }
    }
    
    /// <summary>
    /// Does nothing when either argument is null.
    /// </summary>
    public static void Copy(CSet dst, CSet src)
    {
      if (dst != null && src != null)
      {
        // The dst setters re-enter this same lock, which a Monitor allows on the thread that owns
        // it. Each src getter takes src's own lock separately, so src is read one property at a
        // time rather than as one snapshot.
        lock (dst.m_Lock) // dst側は必ずロック(読み込み側も)。これ以降は透過で。
        {
          dst.Name = src.Name;
          dst.BaudRate = src.BaudRate;
          dst.DataBits = src.DataBits;
          dst.Parity = src.Parity;
          dst.StopBits = src.StopBits;
          dst.SendInterval = src.SendInterval;
          dst.TimeoutTime = src.TimeoutTime;
          dst.RetryCount = src.RetryCount;
          dst.ModbusWordMode = src.ModbusWordMode;
          dst.MonBufferSize = src.MonBufferSize;
        }
      }
    }

    /// <summary>
    /// Builds a fresh document each time, so the file ends up holding only this user's element.
    /// Returns false if writing the file fails, and true otherwise.
    /// </summary>
    public bool Save(string userName)
    {
      XmlDocument doc = new XmlDocument();                //XMLドキュメントを作る

      //XML宣言を作成して追加する
      //<?xml version="1.0" encoding="utf-8"?>
      XmlDeclaration dec = doc.CreateXmlDeclaration(
          "1.0", "UTF-8", null);
      doc.AppendChild(dec);

      //ルート要素を作り、追加する
      XmlNode root = doc.CreateElement("ComPort");
      doc.AppendChild(root);

      // An XML element name cannot be empty, so a fixed name stands in. Load then reports that
      // name back.
      if (userName == "")
      {
        userName = "NoName";
      }
      // The user name becomes the element's tag name, which is how Load recovers it as
      // xmlNode.Name.
      XmlElement user = doc.CreateElement(userName);
      user.SetAttribute("Name", Name);
      user.SetAttribute("BaudRate", BaudRate.ToString());
      user.SetAttribute("DataBits", DataBits.ToString());
      // Only None, Odd and Even are written. Any other parity is saved as None, and Load also maps
      // unknown text to None.
      switch (Parity)
      {
        case System.IO.Ports.Parity.None: user.SetAttribute("Parity", "None"); break;
        case System.IO.Ports.Parity.Odd: user.SetAttribute("Parity", "Odd"); break;
        case System.IO.Ports.Parity.Even: user.SetAttribute("Parity", "Even"); break;
        default: user.SetAttribute("Parity", "None"); break;
      }
      // Only One, OnePointFive and Two are written. Anything else, StopBits.None included, is
      // saved as One.
      switch (StopBits)
      {
        case System.IO.Ports.StopBits.One: user.SetAttribute("StopBits", "One"); break;
        case System.IO.Ports.StopBits.OnePointFive: user.SetAttribute("StopBits", "OnePointFive"); break;
        case System.IO.Ports.StopBits.Two: user.SetAttribute("StopBits", "Two"); break;
        default: user.SetAttribute("StopBits", "One"); break;
      }
      user.SetAttribute("SendInterval", SendInterval.ToString());
      user.SetAttribute("TimeoutTime", TimeoutTime.ToString());
      user.SetAttribute("RetryCount", RetryCount.ToString());
      user.SetAttribute("ModbusWordMode", ModbusWordMode.ToString());
      user.SetAttribute("MonBufferSize", MonBufferSize.ToString());
      root.AppendChild(user);
      /////////////////////////////
      // XML ドキュメントを保存する
      try
      {
        // The relative file name resolves against the process's current directory.
        doc.Save(m_FileName);
      }
      catch 
      {
        // Any failure to write is reported only as false; the exception itself is dropped.
        return false;
      }
      return true;
    }

    /// <summary>
    /// Only the first child of ComPort is read. A missing file, bad XML, no ComPort root, or a
    /// first child that is not an element all land in the catch. That path returns false with
    /// userName set to an empty string. A ComPort with no child returns false with "NoName".
    /// </summary>
    public bool Load(out string userName)
    {
      XmlDocument doc = new XmlDocument();
      XmlElement user; // value
      string str;
      int num; // value
      try
      {
        doc.Load(m_FileName);
        XmlNode xmlNode = doc.SelectNodes("ComPort").Item(0).FirstChild; // 先頭つまり現在設定されている子のみロード
        if (xmlNode != null)
        {
          userName = xmlNode.Name;
        }
        else
        {
          userName = "NoName";
        }
        user = (XmlElement)xmlNode;
      }
      catch
      {
        userName = "";
        return false;
      }
      if (user == null)
      {
        return false;
      }
      // Taken as it stands; a missing attribute gives an empty name.
      Name = user.GetAttribute("Name");
      // GetAttribute returns an empty string for a missing attribute, and TryParse then sets num
      // to 0. BaudRate and DataBits have no range check, so they become 0 in that case.
      int.TryParse(user.GetAttribute("BaudRate"), out num);
      BaudRate = num;
      int.TryParse(user.GetAttribute("DataBits"), out num);
      DataBits = num;

      str = user.GetAttribute("Parity");
      switch (str)
      {
        case "None": Parity = System.IO.Ports.Parity.None; break;
        case "Odd": Parity = System.IO.Ports.Parity.Odd; break;
        case "Even": Parity = System.IO.Ports.Parity.Even; break;
        default: Parity = System.IO.Ports.Parity.None; break;
      }
      str = user.GetAttribute("StopBits");
      switch (str)
      {
        case "One": StopBits = System.IO.Ports.StopBits.One; break;
        case "OnePointFive": StopBits = System.IO.Ports.StopBits.OnePointFive; break;
        case "Two": StopBits = System.IO.Ports.StopBits.Two; break;
        default: StopBits = System.IO.Ports.StopBits.One; break;
      }
      int.TryParse(user.GetAttribute("SendInterval"), out num);
      // Clamped to 0 to 500: for example "900" becomes 500 and "-3" becomes 0.
      if (num < 0)
      {
        num = 0;
      }
      else if (num > 500)
      {
        num = 500;
      }
      SendInterval = num;
      // Clamped to 1 to 10, so a missing or unparsable value (num 0) becomes 1.
      int.TryParse(user.GetAttribute("TimeoutTime"), out num);
      if (num < 1)
      {
        num = 1;
      }
      else if (num > 10)
      {
        num = 10;
      }
      TimeoutTime = num;
      // Clamped to 0 to 5; a value of 9 is stored as 5.
      int.TryParse(user.GetAttribute("RetryCount"), out num);
      if (num < 0)
      {
        num = 0;
      }
      else if (num > 5)
      {
        num = 5;
      }
      RetryCount = num;
      // Clamped to 0 to 2; a value of 7 is stored as 2.
      int.TryParse(user.GetAttribute("ModbusWordMode"), out num);
      if (num < 0)
      {
        num = 0;
      }
      else if (num > 2)
      {
        num = 2;
      }
      ModbusWordMode = num;
      int.TryParse(user.GetAttribute("MonBufferSize"), out num);
      // Out-of-range sizes are replaced by the OS default rather than clamped. So 500, 200000 and
      // a missing value (0) all become 10000 or 50000.
      if (num < 1000 || num > 100000)
      {
        num = DefaultMonBufferSize();
      }
      MonBufferSize = num;

      // Reaching here means every field was assigned, either from the file or by the fallback
      // rules above.
      return true;
    }

    /// <summary>モニタ構造体に確保するバッファのサイズ（既定値）の取得</summary>
    /// <remarks>
    /// OSバージョンによって50000か10000バイトかを返す
    /// </remarks>
    public static int DefaultMonBufferSize()
    {
      // For example, major version 6 returns 50000. Both possible results lie inside the 1000 to
      // 100000 range that Load accepts.
      if (Environment.OSVersion.Version.Major <= 5) // OSがXP以前である
      {
        return  10000;
      }
      return 50000;
    }
  }
}
