using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using BRITETO.ControlsInfo.Res;
using BRITETO.EntLib;
using BRITETO.Printer.FunctionSimple;
using BRITETO.ProvideBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRITETO.Tests
{
    /// <summary>
    /// The printer stand-in (stubs/printer_standin.py) for one test: a free TCP port on
    /// 127.0.0.1, its own pseudo-terminal and folder, and the state given.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
        public readonly int Port;
        private readonly Process process;

        /// <summary>Port 0 takes a free one.</summary>
        public StandIn(string stateJson = null, int port = 0)
        {
            Directory.CreateDirectory(Folder);
            if (stateJson != null)
            {
                File.WriteAllText(Path.Combine(Folder, "state.json"), stateJson);
            }
            TcpListener free = new TcpListener(IPAddress.Loopback, port);
            free.Start();
            Port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            process = Process.Start(new ProcessStartInfo("python3",
                $"\"{Path.Combine(Root, "stubs", "printer_standin.py")}\" --port {Port} --pty \"{Pty}\" --dir \"{Folder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            process.StandardOutput.ReadLine();
        }

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                {
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                }
                return dir;
            }
        }

        public string Tcp => "127.0.0.1:" + Port;
        public string Pty => Path.Combine(Folder, "pty");

        public string Log
        {
            get
            {
                string path = Path.Combine(Folder, "commands.log");
                return File.Exists(path) ? File.ReadAllText(path) : "";
            }
        }

        /// <summary>The log entries without their times.</summary>
        public string[] Entries => Log.Split('\n').Where(l => l.Length > 9).Select(l => l.Substring(9).TrimEnd()).ToArray();

        /// <summary>Waits up to five seconds for the log entry given (one starting with it, with prefix).</summary>
        public void Expect(string entry, bool prefix = false)
        {
            Func<bool> found = () => Entries.Any(e => prefix ? e.StartsWith(entry) : e == entry);
            for (int i = 0; i < 50 && !found(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(found(), "no log entry " + entry + " in:\n" + Log);
        }

        public string State(string key)
        {
            return Regex.Match(File.ReadAllText(Path.Combine(Folder, "state.json")), "\"" + key + "\": \"?([^\",\\n]*)").Groups[1].Value;
        }

        public byte[] StoredFile(string name)
        {
            Expect("FILE " + name + " ", true);
            return File.ReadAllBytes(Path.Combine(Folder, "files", name));
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }
    }

    /// <summary>Keeps the errors the program reports instead of showing a message box.</summary>
    public class RecordingHandler : ExceptionHandler
    {
        public readonly List<string> Messages = new List<string>();

        public override void ProcessException(object sender, ExceptionData data)
        {
            Messages.Add(data.Message);
        }
    }

    /// <summary>
    /// Answers the modal windows the code opens, from a timer that runs inside their loops:
    /// message boxes get Answer and their texts are kept; every other window is handed to the
    /// next step, then closed.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public DialogResult Answer = DialogResult.Yes;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Opened = new List<Form>();
        public readonly Queue<Action<Form>> Steps = new Queue<Action<Form>>();
        public readonly List<string> Failures = new List<string>();
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        public Dialogs()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Modal && !handled.Contains(f));
            if (top == null)
            {
                return;
            }
            handled.Add(top);
            if (top.GetType().Name == "MessageBoxForm")
            {
                Messages.Add((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
                top.DialogResult = Answer;
                return;
            }
            Opened.Add(top);
            Action<Form> step = Steps.Count > 0 ? Steps.Dequeue() : f => { };
            // Run outside the tick, so the timer still fires for the boxes the step opens.
            top.BeginInvoke((MethodInvoker)(() =>
            {
                try
                {
                    step(top);
                }
                catch (Exception ex)
                {
                    Failures.Add(ex.ToString());
                }
                top.Close();
            }));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// A test of the program's window: the window as Program starts it, its errors kept, its
    /// dialogs answered.
    /// </summary>
    public abstract class WindowTest : IDisposable
    {
        protected readonly Dialogs dialogs = new Dialogs();
        protected readonly RecordingHandler errors = new RecordingHandler();
        protected FormFunctionTest form;

        protected WindowTest()
        {
            CurrentProvider.ExceptionHandler = errors;
            SetCulture("en-US");
        }

        protected static void SetCulture(string name)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(name);
        }

        /// <summary>Opens the window as Program does; the saved printer list is dropped unless kept.</summary>
        protected FormFunctionTest Open(string programType = "", bool keepList = false)
        {
            if (!keepList && File.Exists(ucPrinterListWithConfigure.PrinterFile))
            {
                File.Delete(ucPrinterListWithConfigure.PrinterFile);
            }
            typeof(FormFunctionTest).Assembly.GetType("BRITETO.Printer.FunctionSimple.Program")
                .GetField("ProgramType").SetValue(null, programType);
            form = new FormFunctionTest(programType == "" ? new string[0] : new[] { programType });
            form.Show();
            Application.DoEvents();
            return form;
        }

        protected static T Get<T>(object owner, string field)
        {
            Type type = owner.GetType();
            FieldInfo found;
            while ((found = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)) == null)
            {
                type = type.BaseType;
            }
            return (T)found.GetValue(owner);
        }

        protected ucPrinterListWithConfigure PrinterList => Get<ucPrinterListWithConfigure>(form, "ucPrinterListWithConfigure1");

        /// <summary>Puts a printer in the list and selects it, as the configure dialog and a pick do.</summary>
        protected void AddPrinter(string model, string portType, string setting)
        {
            ucPrinterListWithConfigure list = PrinterList;
            list.dtPrinters.Rows.Add((list.dtPrinters.Rows.Count + 1).ToString(), model, portType, setting, model + " | " + portType + " | " + setting);
            list.lstPrinter.SelectedIndex = list.lstPrinter.Items.Count - 1;
            Application.DoEvents();
        }

        protected void Click(string button)
        {
            Button b = Get<Button>(form, button);
            Assert.True(b.Visible, button + " is not shown");
            b.PerformClick();
        }

        /// <summary>A step for the next dialog: fills its text box and presses its button.</summary>
        protected static Action<Form> TypeAndPress(string textBox, string text, string button)
        {
            return f =>
            {
                if (textBox != null)
                {
                    Get<TextBox>(f, textBox).Text = text;
                }
                Get<Button>(f, button).PerformClick();
            };
        }

        public virtual void Dispose()
        {
            dialogs.Dispose();
            Assert.Empty(dialogs.Failures);
            form?.Close();
            form?.Dispose();
            SetCulture("en-US");
        }
    }
}
