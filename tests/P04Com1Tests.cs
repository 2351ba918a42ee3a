/*
 * Tests CCom1 in four areas: its bounded error log, CStat's message texts chosen by a locale id,
 * and send, receive, timeout and reconnect over a PtyPair. The monitor form is tested by running a
 * message loop. Open configures a CCom1 for one pty end and connects it. The pty tests use two
 * such instances as the two sides of a line.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using P04Com1;
using Xunit;

namespace Zeal.Tests
{
    public class P04Com1Tests
    {
        /// <summary>A CCom1 opened on one end of the pair, with the shortest timeout.</summary>
        private static CCom1 Open(string path)
        {
            CCom1 com = new CCom1();
            com.Set.Name = path;
            // With TimeoutTime 1, a receive that gets no answer gives up after about a second (see
            // ReceiveWithNoAnswerTimesOut).
            com.Set.TimeoutTime = 1;
            com.Connect();
            return com;
        }

        [Fact]
        public void ErrorLogKeepsTheNewestRecordsInOrder()
        {
            CCom1 com = new CCom1();
            int max = com.ErrorLog.CountMax;
            // The loop appends max + 2 records with addresses 0 to max + 1, overflowing the log by
            // two. The two oldest are dropped, so ReadBuffer runs from address 2 to max + 1. For
            // example, with CountMax 100 it holds addresses 2 to 101.
            for (int i = 0; i < max + 2; i++)
            {
                com.AppendErrorLog(7, 4, "Reception timeout", i, new byte[] { 4, (byte)i }, 2, new byte[0], 0);
            }
            Assert.True(com.ErrorLog.IsAdded);
            // Read fills ReadBuffer and clears IsAdded.
            com.ErrorLog.Read();
            Assert.False(com.ErrorLog.IsAdded);
            Assert.Equal(max, com.ErrorLog.Count);
            Assert.Equal(2, com.ErrorLog.ReadBuffer[0].Address);
            CErrorLog.CRecord last = com.ErrorLog.ReadBuffer[max - 1];
            Assert.Equal(max + 1, last.Address);
            // Only the first SendLength bytes of SendBuffer are compared.
            Assert.Equal(new byte[] { 4, (byte)(max + 1) }, last.SendBuffer.Take(last.SendLength));

            // Appends from several threads, while one of them also reads and clears the log.
            Parallel.For(0, 4, t =>
            {
                for (int i = 0; i < 2000; i++)
                {
                    com.AppendErrorLog(7, 4, "Reception timeout", i, new byte[] { 4 }, 1, new byte[0], 0);
                    // Thread 0 reads and clears the log every 20th append while the others keep
                    // appending. Its last clear is at i = 1980, and its own later appends keep the
                    // final count at 1 or more. The log must also never exceed CountMax.
                    if (t == 0 && i % 20 == 0)
                    {
                        com.ErrorLog.Read();
                        com.ErrorLog.Initial();
                    }
                }
            });
            Assert.InRange(com.ErrorLog.Count, 1, max);
        }

        [Fact]
        public void StatMessagesFollowTheLocale()
        {
            Assert.Equal("受信タイムアウト", CStat.GetExceptionMessage(1041, CStat.COM_EXCEPTION4_REC_TIMEOUT));
            Assert.Equal("Reception timeout", CStat.GetExceptionMessage(1028, CStat.COM_EXCEPTION4_REC_TIMEOUT));
            Assert.Equal("パリティエラー", CStat.GetErrReceivedMessage(1041, CStat.COM_ERR_RECEIVED2_PARITY));
            // Code 5 has no received-error text, so the result is the empty string.
            Assert.Equal("", CStat.GetErrReceivedMessage(1033, 5));
        }

        [Fact]
        public void SendAndReceiveOverThePtyAreRecorded()
        {
            using (PtyPair pty = new PtyPair("A", "B"))
            {
                CCom1 com = Open(pty.PathA);
                CCom1 far = Open(pty.PathB);
                // A length of 4 sends only the first 4 of the 5 bytes, and the far end reads
                // exactly those, one at a time.
                Assert.True(com.Send(new byte[] { 4, 0x30, 0x30, 5, 9 }, 4));
                Assert.Equal(new[] { 4, 0x30, 0x30, 5 }, Enumerable.Range(0, 4).Select(i => far.ReceiveByte()));
                Assert.True(far.Send(new byte[] { 6 }, 1));
                Assert.Equal(6, com.ReceiveByte());
                // After EndExchange, the monitor's display buffers hold this exchange's sent and
                // received bytes, and Stat reports it as completed.
                com.EndExchange();
                Assert.Equal(4, com.Mon.DispSendBufferLen);
                Assert.Equal(new byte[] { 4, 0x30, 0x30, 5 }, com.Mon.DispSendBuffer.Take(4));
                Assert.Equal(1, com.Mon.DispRecBufferLen);
                Assert.Equal(6, com.Mon.DispRecBuffer[0]);
                Assert.True(com.Stat.IsCompleted);
                com.Disconnect();
                far.Disconnect();
            }
        }

        [Fact]
        public void ReceiveWithNoAnswerTimesOut()
        {
            using (PtyPair pty = new PtyPair("A", "B"))
            {
                CCom1 com = Open(pty.PathA);
                Assert.True(com.Send(new byte[] { 4 }, 1));
                Stopwatch sw = Stopwatch.StartNew();
                // End B is never opened, so nothing answers. ReceiveByte returns -1 and sets
                // Stat.Exception to the reception-timeout code.
                Assert.Equal(-1, com.ReceiveByte());
                Assert.Equal(CStat.COM_EXCEPTION4_REC_TIMEOUT, com.Stat.Exception);
                Assert.InRange(sw.ElapsedMilliseconds, 900, 3000);
                com.Disconnect();
            }
        }

        [Fact]
        public void ConnectOnAnOpenPortReopens()
        {
            using (PtyPair pty = new PtyPair("A", "B"))
            {
                CCom1 com = Open(pty.PathA);
                CCom1 far = Open(pty.PathB);
                // Connecting an already open port leaves it open and usable; the byte still
                // reaches the far end.
                com.Connect();
                Assert.True(com.Port.IsOpen);
                Assert.True(com.Send(new byte[] { 6 }, 1));
                Assert.Equal(6, far.ReceiveByte());
                com.Disconnect();
                far.Disconnect();
            }
        }

        [Fact]
        public void MonitorShowsTheTrafficAndOpensTheReference()
        {
            using (PtyPair pty = new PtyPair("A", "B"))
            {
                CCom1 com = Open(pty.PathA);
                // Hex display, so the two bytes sent below show as "04 41".
                com.Mon.DispDataForm = CMon.DATA_FORM_HEX;
                com.ComMonOpenDialog();
                // Single throws unless ComMonOpenDialog left exactly one monitor form open.
                Form mon = Application.OpenForms.OfType<CComMonForm>().Single();
                ((Button)mon.Controls.Find("buttonReference", false)[0]).PerformClick();
                // The Reference button opens a CReferenceForm, which is closed at once.
                Application.OpenForms.OfType<CReferenceForm>().Single().Close();
                // The monitor's timer shows the bytes sent; the loop ends then, or after 5 s.
                // (Mono fires the timer of a form shown off its first GUI thread only in a loop.)
                Control text = mon.Controls.Find("textBoxSend", false)[0];
                string shown = "";
                // The first text change records the shown text and posts ComMonCloseDialog, which
                // ends Application.Run below. Posting means the form is not closed inside its own
                // TextChanged handler.
                text.TextChanged += (s, e) =>
                {
                    shown = text.Text;
                    mon.BeginInvoke((MethodInvoker)com.ComMonCloseDialog);
                };
                // The send comes after the handler is attached, so the monitor's text change is
                // caught.
                Assert.True(com.Send(new byte[] { 4, 0x41 }, 2));
                // A one-shot timer (5000 ms due, -1 means no repeat) posts the same close if no
                // text arrives. This keeps Application.Run from hanging; `shown` then stays "" and
                // the assert fails.
                using (new System.Threading.Timer(o => mon.BeginInvoke((MethodInvoker)com.ComMonCloseDialog), null, 5000, -1))
                {
                    Application.Run(mon);
                }
                Assert.Equal("04 41", shown);
                com.Disconnect();
            }
        }
    }
}
