using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Zeal.Tests
{
    /// <summary>
    /// A socat pseudo-terminal pair in a temp dir: the two ends of a serial line, with the
    /// converter stand-in on end B when started. Dispose kills both and removes the dir.
    /// </summary>
    public class PtyPair : IDisposable
    {
        private readonly Process m_Socat;
        private readonly string m_Dir;
        private Process m_StandIn;

        public PtyPair(string nameA, string nameB)
        {
            m_Dir = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Dir);
            PathA = Path.Combine(m_Dir, nameA);
            PathB = Path.Combine(m_Dir, nameB);
            ProcessStartInfo info = new ProcessStartInfo("socat",
                "-d pty,raw,echo=0,link=" + PathA + " pty,raw,echo=0,link=" + PathB);
            info.UseShellExecute = false;
            m_Socat = Process.Start(info);
            for (int i = 0; i < 100 && !(File.Exists(PathA) && File.Exists(PathB)); i++)
            {
                Thread.Sleep(50);
            }
        }

        public string PathA { get; private set; }

        public string PathB { get; private set; }

        /// <summary>Starts the converter stand-in (stubs/ConverterStandIn, built with the tests) on end B.</summary>
        public void StartConverter()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "bin"),
                Path.Combine("stubs", "ConverterStandIn", "bin")), "ConverterStandIn.exe");
            ProcessStartInfo info = new ProcessStartInfo("mono", exe + " " + PathB);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            m_StandIn = Process.Start(info);
            m_StandIn.StandardOutput.ReadLine();  // the stand-in has opened its end
        }

        public void Dispose()
        {
            if (m_StandIn != null && !m_StandIn.HasExited)
            {
                m_StandIn.Kill();
                m_StandIn.WaitForExit();
            }
            if (!m_Socat.HasExited)
            {
                m_Socat.Kill();
                m_Socat.WaitForExit();
            }
            m_Socat.Dispose();
            Directory.Delete(m_Dir, true);
        }
    }
}
