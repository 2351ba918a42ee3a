/*
 * Keeps a bounded, in-memory history of communication results. Each record holds a timestamp,
 * result codes and message, an address, and send and receive byte buffers with their lengths.
 * Append stamps a record with the local time and stores it, dropping the oldest once CountMax
 * records are held. Read snapshots the stored records into ReadBuffer and clears IsAdded, and
 * Initial empties the history by resetting Count. Fields sit behind a per-object lock, and the
 * three operations also wait on the m_LogLock flag, for up to about 10 msec, before going ahead.
 */
using System;

namespace P04Com1
{
    public class CErrorLog
    {
        /// <summary>
        /// One communication result; every property get and set runs under a lock on m_Lock, so
        /// single fields can be read or written from different threads.
        /// </summary>
        public class CRecord
        {
            private Object m_Lock;      // object for lock
            private string m_Date;      // 日付
            private string m_Time;      // 時間
            private int m_Result;       // 通信結果
            private int m_ExtResult;    // 通信結果詳細
            private string m_ResultMessage; // 通信結果のメッセージ
            private int m_Address;      // アドレス
            private byte[] m_SendBuffer; // 送信バッファ
            private byte[] m_RecBuffer;  // 受信バッファ
            private int m_SendLength;    // 送信長
            private int m_RecLength;     // 受信長

            /// <summary>
            /// size sets the length of both byte buffers; SendLength and RecLength start at 0 and
            /// tell how many bytes of those buffers are in use.
            /// </summary>
            public CRecord(int size)
            {
                m_Lock = new Object();
                m_Date = "";
                m_Time = "";
                m_Result = 0;
                m_ExtResult = 0;
                m_ResultMessage = "";
                m_Address = 0;
                m_SendBuffer = new byte[size];
                m_RecBuffer = new byte[size];
                m_SendLength = 0;
                m_RecLength = 0;
            }

#region "Property"
            public Object Lock 
            {
                get { lock (m_Lock) { return m_Lock; } }
                set { lock (m_Lock) { m_Lock = value; } }
            }

            public string Date
            {
                get { lock (m_Lock) { return m_Date; } }
                set { lock (m_Lock) { m_Date = value; } }
            }

            public string Time
            {
                get { lock (m_Lock) { return m_Time; } }
                set { lock (m_Lock) { m_Time = value; } }
            }

            public int Result
            {
                get { lock (m_Lock) { return m_Result; } }
                set { lock (m_Lock) { m_Result = value; } }
            }

            public int ExtResult
            {
                get { lock (m_Lock) { return m_ExtResult; } }
                set { lock (m_Lock) { m_ExtResult = value; } }
            }

            public string ResultMessage
            {
                get { lock (m_Lock) { return m_ResultMessage; } }
                set { lock (m_Lock) { m_ResultMessage = value; } }
            }

            public int Address
            {
                get { lock (m_Lock) { return m_Address; } }
                set { lock (m_Lock) { m_Address = value; } }
            }

            public byte[] SendBuffer
            {
                get { lock (m_Lock) { return m_SendBuffer; } }
                set { lock (m_Lock) { m_SendBuffer = value; } }
            }

            public byte[] RecBuffer
            {
                get { lock (m_Lock) { return m_RecBuffer; } }
                set { lock (m_Lock) { m_RecBuffer = value; } }
            }

            public int SendLength
            {
                get { lock (m_Lock) { return m_SendLength; } }
                set { lock (m_Lock) { m_SendLength = value; } }
            }

            public int RecLength
            {
                get { lock (m_Lock) { return m_RecLength; } }
                set { lock (m_Lock) { m_RecLength = value; } }
            }
#endregion

            /// <summary>
            /// Does nothing if either argument is null. dst's lock is held for the whole copy, so a
            /// thread locking dst never sees half the fields changed. The setters lock dst again,
            /// which Monitor allows on the same thread. The buffers are assigned as array
            /// references, so dst then shares src's arrays.
            /// </summary>
            public static void Copy(CRecord dst, CRecord src)
            {
                if( null != dst && null != src )
                {
                    lock (dst.m_Lock)
                    {
                        dst.Date = src.Date;
                        dst.Time = src.Time;
                        dst.Result = src.Result;
                        dst.ExtResult = src.ExtResult;
                        dst.ResultMessage = src.ResultMessage;
                        dst.Address = src.Address;
                        dst.SendBuffer = src.SendBuffer;
                        dst.RecBuffer = src.RecBuffer;
                        dst.SendLength = src.SendLength;
                        dst.RecLength = src.RecLength;
                    }
                }
            }
        }

#region "Internal Variables"
        private Object m_Lock;      // object for lock
        private int m_CountMax;     // the maximum number of records
        private int m_Count;        // exiting numbers of records
        private CRecord[] m_Log;    // internal buffer of records
        /// <summary>
        /// Snapshot filled by Read, so a reader can walk it while Append keeps changing m_Log.
        /// </summary>
        private CRecord[] m_ReadBuffer;
        private string m_LogFileName;   // log file name
        private bool m_IsLogAct;
        /// <summary>
        /// Busy flag shared by Append, Read and Initial, checked outside m_Lock.
        /// </summary>
        private bool m_LogLock;
        /// <summary>
        /// Set by Append and cleared by Read, so a caller can poll IsAdded to see whether new
        /// records arrived since the last Read.
        /// </summary>
        private bool m_IsAdded;
#endregion

        public CErrorLog() : this(1024) { }
        public CErrorLog(int size) : this(size, 50) { }
        /// <summary>
        /// size is the byte length of every record buffer and length the number of records kept;
        /// the shorter constructors default to 1024 bytes and 50 records.
        /// </summary>
        public CErrorLog ( int size, int length)
        {
            m_Lock = new Object();

            m_CountMax = length;
            m_Count = 0;

            // create a record buffers
            m_Log = new CRecord[m_CountMax];
            // Both arrays start with their own CRecord objects; Append and Read later overwrite
            // these slots with references to other records.
            m_ReadBuffer = new CRecord[m_CountMax];
            for (int i = 0; i < m_CountMax; i++)
            {
                m_Log[i] = new CRecord(size);
                m_ReadBuffer[i] = new CRecord(size);
            }

            m_LogFileName = "";
            m_IsLogAct = false;
            m_LogLock = false;
            m_IsAdded = false;
        }

#region "Property"
        public int CountMax
        {
            get { lock (m_Lock) { return m_CountMax; } }
            set { lock (m_Lock) { m_CountMax = value; } }
        }

        public int Count
        {
            get { lock (m_Lock) { return m_Count; } }
            internal set { lock (m_Lock) { m_Count = value; } }
        }

        public CRecord[] Log
        {
            get { lock (m_Lock) { return m_Log; } }
            private set { lock (m_Lock) { m_Log = value; } }
        }

        public CRecord[] ReadBuffer
        {
            get { lock (m_Lock) { return m_ReadBuffer; } }
            private set { lock (m_Lock) { m_ReadBuffer = value; } }
        }

        public string LogFileName
        {
            get {lock (m_Lock) { return m_LogFileName; } }
            set {lock(m_Lock) { m_LogFileName = value;  } }
        }

        public bool IsLogAct
        {
            get { lock (m_Lock) { return m_IsLogAct; } }
            internal set { lock (m_Lock) { m_IsLogAct = value; } }
        }

        public bool IsAdded
        {
            get { lock (m_Lock) { return m_IsAdded; } }
            private set { lock (m_Lock) { m_IsAdded = value; } }
        }
#endregion

        public void Append(CRecord record)
        {
            DateTime now = DateTime.Now;
            // Parts are not zero-padded, so hour 9, minute 5, second 3 becomes "9:5:3".
            record.Date = now.Year.ToString() + "/" + now.Month.ToString() + "/" + now.Day.ToString();
            record.Time = now.Hour.ToString() + ":" + now.Minute.ToString() + ":" + now.Second.ToString();

            // Waits at most about 10 msec for m_LogLock to clear; the update itself runs under
            // m_Lock, so an Append, Read or Initial on another thread waits until it ends.
            for (int i = 0; i < 10; i++)
            {
                if (!m_LogLock) break;
                System.Threading.Thread.Sleep(1);//続行できない場合、１msec待つ
            }
            m_LogLock = true;

            lock (m_Lock)
            {
                // disable updating of buffer while reading.
                if (CountMax <= Count)
                {
                    // When full, every entry moves down one slot and the oldest is lost: with
                    // CountMax 50 and Count 50, entries 1 to 49 move to 0 to 48.
                    for (int i = 0; i < CountMax - 1; i++)
                    {
                        m_Log[i] = m_Log[i + 1];
                    }
                    // Count equals CountMax here, so the new record lands in the last slot and
                    // Count stays unchanged.
                    m_Log[Count - 1] = record;
                }
                else
                {
                    // The record object itself is stored, not a copy, so later changes the caller
                    // makes to it show up in the log.
                    m_Log[Count] = record;
                    Count++;
                }
                IsAdded = true;
            }

            m_LogLock = false;
        }

        public void Read()
        {
            for (int i = 0; i < 10; i++)
            {
                if (!m_LogLock) break;
                System.Threading.Thread.Sleep(1);//続行できない場合、１msec待つ
            }
            m_LogLock = true;

            lock (m_Lock)
            {
                // copy log to readbuffer
                for (int i = 0; i < Count; i++)
                {
                    // Copies references only for the first Count slots; slots from Count onward
                    // keep whatever they held before.
                    ReadBuffer[i] = Log[i];
                }
                IsAdded = false;
            }

            m_LogLock = false;
        }

        /// <summary>
        /// Resets only Count, so the next Append writes from slot 0; the stored records and IsAdded
        /// stay as they were.
        /// </summary>
        public void Initial()
        {
            for (int i = 0; i < 10; i++)
            {
                if (!m_LogLock) break;
                System.Threading.Thread.Sleep(1);//続行できない場合、１msec待つ
            }
            m_LogLock = true;

            // release the Log data
            Count = 0;

            m_LogLock = false;
        }

    }
}
