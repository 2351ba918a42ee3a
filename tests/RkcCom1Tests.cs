using System;
using System.IO;
using System.Threading;
using P04Com1;
using P05RkcCom1;
using Xunit;

namespace Zeal.Tests
{
    /// <summary>
    /// CRkcCom1 over a pty pair: the host end opened by CCom1, the device end by the converter
    /// stand-in (stubs/ConverterStandIn) or by the test itself.
    /// </summary>
    public class RkcCom1Tests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor, so the pty paths exist before Connect.
        /// </summary>
        private readonly PtyPair m_Pty = new PtyPair("host", "device");
        private readonly CCom1 m_Com = new CCom1();
        private readonly CRkcCom1 m_Rkc;

        public RkcCom1Tests()
        {
            m_Com.Set.Name = m_Pty.PathA;
            m_Com.Set.TimeoutTime = 1;
            m_Com.Connect();
            m_Rkc = new CRkcCom1(m_Com);
        }

        public void Dispose()
        {
            m_Com.Disconnect();
            m_Pty.Dispose();
        }

        /// <summary>
        /// Null data selects ReadData; any other data is written with WriteData. Both use entry 0
        /// of Str.
        /// </summary>
        private int Exchange(string id, string data)
        {
            m_Rkc.StrId = id;
            m_Rkc.Str[0] = data;
            if (data == null)
            {
                m_Rkc.ReadData(0);
            }
            else
            {
                m_Rkc.WriteData(0);
            }
            return m_Rkc.Result;
        }

        [Fact]
        public void WrittenBlockIsReadBack()
        {
            m_Pty.StartConverter();
            Assert.Equal(1, Exchange("l200064", "0A1B2C"));
            Assert.Equal(1, Exchange("l200064", null));
            // The three written bytes come back first, and the unwritten remainder of the block
            // reads as FF.
            Assert.StartsWith("0A1B2CFF", m_Rkc.Str[0]);
        }

        [Fact]
        public void EraseFillsTheMapDataWithFF()
        {
            m_Pty.StartConverter();
            Exchange("l800000", "0102");
            // "le" with data "8" erases, so the later read gives 200 'F' characters and the
            // earlier "0102" is gone.
            Assert.Equal(1, Exchange("le", "8"));
            Exchange("l800000", null);
            Assert.Equal(new string('F', 200), m_Rkc.Str[0]);
        }

        [Fact]
        public void UnknownIdentifierGivesResult3()
        {
            m_Pty.StartConverter();
            Assert.Equal(3, Exchange("XX", null));
            // The failed exchange is also logged, and the first log entry carries the same result
            // 3.
            Assert.Equal(3, m_Com.ErrorLog.Log[0].Result);
        }

        [Fact]
        public void NoDeviceGivesTimeout7()
        {
            Assert.Equal(7, Exchange("ID", null));
            Assert.Equal(4, m_Com.ErrorLog.Log[0].ExtResult);
        }

        [Fact]
        public void WrongBccGivesResult4()
        {
            // Two streams on the device end, one for reading and one for writing;
            // FileShare.ReadWrite lets both open at once.
            using (FileStream device = new FileStream(m_Pty.PathB, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream reply = new FileStream(m_Pty.PathB, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                Thread answer = new Thread(() =>
                {
                    // The thread skips incoming bytes until 0x05, then writes a reply whose final
                    // check byte the test expects to be rejected, giving result 4.
                    while (device.ReadByte() != 0x05)
                    {
                    }
                    reply.Write(new byte[] { 0x02, (byte)'I', (byte)'D', (byte)'x', 0x03, 0x00 }, 0, 6);
                    reply.Flush();
                });
                answer.Start();
                Assert.Equal(4, Exchange("ID", null));
                // Join comes after Exchange, so the answering thread has finished before the
                // streams are disposed.
                answer.Join();
            }
        }
    }
}
