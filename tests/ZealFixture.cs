using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono's X code is not thread-safe: no two tests create forms at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zeal.Tests
{
    [CollectionDefinition("Zeal", DisableParallelization = true)]
    public class ZealCollection : ICollectionFixture<ZealFixture>
    {
    }

    /// <summary>
    /// Runs the Zeal tests on one STA thread inside Application.Run, where the program's WinForms
    /// timers fire, and answers the modal dialogs the program opens from a queue, as a user would.
    /// What a test opens (FormMain, the converter stand-in) is closed after it, and
    /// config/CurrentMode.xml, which the program rewrites on close, is put back.
    /// </summary>
    public class ZealFixture : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Type s_MessageBox = typeof(Form).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
        private static readonly string s_ProductPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');

        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> m_Answers = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly List<IDisposable> m_Opened = new List<IDisposable>();
        private readonly string m_CurrentModePath = Path.Combine(s_ProductPath, "config", "CurrentMode.xml");
        private readonly byte[] m_CurrentMode;
        private Control m_Invoker;
        private System.Windows.Forms.Timer m_Timer;
        private bool m_Pending;
        private Form m_Waiting;
        private DateTime m_WaitingSince;

        public ZealFixture()
        {
            m_CurrentMode = File.ReadAllBytes(m_CurrentModePath);
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                // Its own control to invoke through: WindowsFormsSynchronizationContext posts to
                // the first thread that used WinForms, which may be another test's.
                m_Invoker = new Control();
                m_Invoker.CreateControl();
                m_Timer = new System.Windows.Forms.Timer();
                m_Timer.Interval = 50;
                m_Timer.Tick += (s, e) => Answer();
                m_Timer.Start();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Texts of the message boxes answered in the current test.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>Dialogs no expected answer fitted for 10 s; they were cancelled.</summary>
        public List<string> Unexpected { get; } = new List<string>();

        public void Dispose()
        {
            File.WriteAllBytes(m_CurrentModePath, m_CurrentMode);
            // No WinForms work of this thread may overlap other tests' forms. The thread is not
            // ended: under mono its quit message can reach another thread's message loop.
            m_Invoker.Invoke((Action)m_Timer.Stop);
        }

        /// <summary>
        /// Runs the body on the UI thread, then closes what it opened and checks that every
        /// expected dialog opened and no other one.
        /// </summary>
        public void Run(Action body)
        {
            Messages.Clear();
            Unexpected.Clear();
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            m_Invoker.BeginInvoke((Action)(() =>
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                for (int i = m_Opened.Count - 1; 0 <= i; i--)
                {
                    m_Opened[i].Dispose();
                }
                m_Opened.Clear();
                File.WriteAllBytes(m_CurrentModePath, m_CurrentMode);
                done.Set();
            }));
            Assert.True(done.WaitOne(120000), "the test did not end");
            int left = m_Answers.Count;
            m_Answers.Clear();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            Assert.Empty(Unexpected);
            Assert.True(left == 0, left + " expected dialog(s) did not open");
        }

        /// <summary>The next modal dialog is a T, ready when <paramref name="ready"/> says so.</summary>
        public void Expect<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            m_Answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f is T && ready((T)f), f => act((T)f)));
        }

        public void Expect<T>(Action<T> act) where T : Form
        {
            Expect<T>(f => true, act);
        }

        /// <summary>The next modal dialog is a message box: its text is kept in Messages.</summary>
        public void ExpectMessage(DialogResult answer)
        {
            m_Answers.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(
                f => f.GetType() == s_MessageBox,
                f =>
                {
                    Messages.Add(Text(f));
                    f.DialogResult = answer;
                }));
        }

        /// <summary>
        /// A FormMain with a new project, as the welcome window's New and the device dialog's
        /// first entries (MELSEC, Z-COM) make it.
        /// </summary>
        public FormMain NewMain()
        {
            Expect<FormSelectProject>(f =>
            {
                // Under the test host Application.StartupPath is the host's own folder: the
                // program is pointed at the folder it was copied into, with its config/, and the
                // user picks English.
                FormMain starting = Get<FormMain>(f, "Main");
                starting.ThisProductPath = s_ProductPath;
                starting.CurrentMode = new CCurrentMode(starting);
                Get<ComboBox>(f, "comboBoxLanguage").SelectedIndex = 0;
                Click(f, "buttonOK");
            });
            ExpectDevices();
            FormMain main = new FormMain();
            m_Opened.Add(main);
            main.Show();
            return main;
        }

        /// <summary>The device dialog's master and slave steps: the first entries, MELSEC and Z-COM.</summary>
        public void ExpectDevices()
        {
            Expect<FormSelectDevice>(f => Click(f, "buttonOK"));
            Expect<FormSelectDevice>(f => Click(f, "buttonOK"));
        }

        /// <summary>A path in the temp folder, deleted after the test.</summary>
        public string TempFile(string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            m_Opened.Add(new Closing(() => File.Delete(path)));
            return path;
        }

        /// <summary>
        /// Starts the converter stand-in on a new pty pair and sets the program's port to the
        /// other end, as the Comm Port dialog would.
        /// </summary>
        public void StartConverter(FormMain main)
        {
            PtyPair pty = new PtyPair("host", "device");
            m_Opened.Add(pty);
            pty.StartConverter();
            main.CurrentMode.ComSet.Name = pty.PathA;
            main.m_bFinishComSet = true;
        }

        /// <summary>
        /// Adds catalog item <paramref name="itemRow"/> of the first item page with the Add button.
        /// When <paramref name="refused"/>, the message box that refuses it is answered and the
        /// dialog cancelled.
        /// </summary>
        public void Add(FormMain main, int itemRow, int address, int qty, bool refused = false)
        {
            Select(main.EditFormInformation.TabItemList, itemRow);
            Expect<FormEditRegisterMap>(f =>
            {
                Get<NumericUpDown>(f, "numericUpDownRegNo").Value = address;
                Get<NumericUpDown>(f, "numericUpDownQty").Value = qty;
                Click(f, "buttonOK");
            });
            if (refused)
            {
                ExpectMessage(DialogResult.OK);
                Expect<FormEditRegisterMap>(f => f.Close());
            }
            Call(main, "buttonAdd_Click", null, EventArgs.Empty);
        }

        /// <summary>Device > Download, answered until the result message.</summary>
        public void Download(FormMain main)
        {
            Expect<FormStartCom>(f => Click(f, "buttonOK"));
            Expect<FormComDownload>(IsDone, f => Click(f, "buttonOK"));
            ExpectMessage(DialogResult.OK);
            Call(main, "MenuDeviceDownload_Click", null, EventArgs.Empty);
        }

        /// <summary>Device > Upload, answered until its dialog has run to its end.</summary>
        public void Upload(FormMain main)
        {
            Expect<FormStartCom>(f => Click(f, "buttonOK"));
            Expect<FormComUpload>(IsDone, f => Click(f, "buttonOK"));
            Call(main, "MenuDeviceUpload_Click", null, EventArgs.Empty);
        }

        /// <summary>A transfer dialog has run to its end.</summary>
        public static bool IsDone(Form transfer)
        {
            return Get<object>(transfer, "ProcessCounter").ToString() == "Idle";
        }

        /// <summary>Makes the map line starting at <paramref name="address"/> the current row of the register map.</summary>
        public static void SelectLine(FormMain main, int address)
        {
            Select(main.EditFormInformation.TabRegisterMap,
                main.ViewDataRegisterMap.Page[0].Line.FindIndex(l => l.StartAddress == address));
        }

        /// <summary>The mapped (not blank) lines of every page.</summary>
        internal static CViewDataRegisterMap.CPage.CLine[] Lines(FormMain main)
        {
            return main.ViewDataRegisterMap.Page.SelectMany(p => p.Line.Where(l => l.GroupNum != -1)).ToArray();
        }

        /// <summary>The mapped lines as texts: register, start, length, ModbusId, start channel, item, attribute.</summary>
        public static string[] Map(FormMain main)
        {
            return Lines(main).Select(l => string.Join(" ", main.ZealProject.GetCurrentDeviceRegisterName(l.RegisterNameNum),
                l.StartAddress, l.Length, l.ModbusId, l.StartCh, l.ItemName, l.iCommAttribute)).ToArray();
        }

        public static T Get<T>(object o, string name)
        {
            FieldInfo field = o.GetType().GetField(name, Any);
            return (T)(field != null ? field.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        public static void Select(TabControl tabs, int row)
        {
            DataGridView grid = (DataGridView)tabs.SelectedTab.Controls[0];
            grid.CurrentCell = grid[0, row];
        }

        private static string Text(Form form)
        {
            return form.GetType() == s_MessageBox ? Get<string>(form, "msgbox_text") : form.Text;
        }

        /// <summary>Timer tick: answers the topmost modal dialog of this thread when the next answer fits it.</summary>
        private void Answer()
        {
            Form top = null;
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!form.InvokeRequired && form.Visible && form.Modal)
                    {
                        top = form;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                return;  // another thread changed the list
            }
            if (top == null || m_Pending)
            {
                return;
            }
            if (0 < m_Answers.Count && m_Answers.Peek().Key(top))
            {
                // Posted, so that a dialog the answer opens gets its answer from the next ticks.
                Action<Form> act = m_Answers.Dequeue().Value;
                m_Waiting = null;
                m_Pending = true;
                m_Invoker.BeginInvoke((Action)(() =>
                {
                    m_Pending = false;
                    try
                    {
                        act(top);
                    }
                    catch (Exception e)
                    {
                        Unexpected.Add(e.ToString());
                    }
                }));
            }
            else if (top != m_Waiting)
            {
                m_Waiting = top;
                m_WaitingSince = DateTime.Now;
            }
            else if (10 < (DateTime.Now - m_WaitingSince).TotalSeconds)
            {
                Unexpected.Add(top.GetType().Name + ": " + Text(top));
                m_Waiting = null;
                top.DialogResult = DialogResult.Cancel;
            }
        }

        private class Closing : IDisposable
        {
            private readonly Action m_Close;

            public Closing(Action close)
            {
                m_Close = close;
            }

            public void Dispose()
            {
                m_Close();
            }
        }
    }
}
