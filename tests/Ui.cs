using SelnoTro.UISupport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelnoTro.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread with a message loop. The stand-in daemon and a recording
    /// xdg-open are on PATH; settings and wallets live in a temporary home.
    /// </summary>
    static class Ui
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "selnotro-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Opened = Path.Combine(Home, "opened.txt");
        public static readonly List<Exception> Errors = new List<Exception>();
        static readonly List<System.Windows.Forms.Timer> answering = new List<System.Windows.Forms.Timer>();
        static SynchronizationContext context;
        static readonly ManualResetEventSlim ready = new ManualResetEventSlim();

        static Ui()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            var bin = Directory.CreateDirectory(Path.Combine(Home, "bin")).FullName;
            File.WriteAllText(Path.Combine(bin, "xdg-open"), $"#!/bin/sh\necho \"$1\" >> '{Opened}'\n");
            Chmod(Path.Combine(bin, "xdg-open"));
            Environment.SetEnvironmentVariable("PATH", $"{bin}:{Path.Combine(root, "stubs")}:{Environment.GetEnvironmentVariable("PATH")}");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("PKTWALLET_BLOCK_SECONDS", "2");

            var thread = new Thread(() =>
            {
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (sender, e) => Errors.Add(e.Exception);
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Chmod(string path) => System.Diagnostics.Process.Start("chmod", $"+x \"{path}\"").WaitForExit();

        /// <summary>
        /// Runs the body on the UI thread with fresh settings and closes every form it left open.
        /// </summary>
        public static void Run(Func<Task> body)
        {
            ready.Wait();
            var done = new TaskCompletionSource<bool>();
            context.Post(async _ =>
            {
                try
                {
                    Errors.Clear();
                    File.Delete(Opened);
                    Properties.Settings.Default.Reset();
                    await body();
                    Assert.Empty(Errors);
                    Assert.True(answering.Count == 0, "an expected dialog did not open");
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
                finally
                {
                    answering.ForEach(t => t.Dispose());
                    answering.Clear();
                    foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                        form.Close();
                }
            }, null);
            Assert.True(Task.WhenAny(done.Task, Task.Delay(120000)).Result == done.Task, "the test timed out");
            done.Task.GetAwaiter().GetResult();
        }

        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            for (var end = DateTime.Now.AddSeconds(seconds); !condition(); await Task.Delay(50))
                Assert.True(DateTime.Now < end, "a condition was not met in time");
        }

        /// <summary>
        /// Answers the dialogs that open next, one step each, in order, from a timer.
        /// </summary>
        public static void Answer(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is MainForm) && !handled.Contains(f));
                if (form == null)
                    return;
                handled.Add(form);
                queue.Dequeue()(form);
                if (queue.Count == 0)
                {
                    answering.Remove(timer);
                    timer.Dispose();
                }
            };
            answering.Add(timer);
            timer.Start();
        }

        /// <summary>
        /// Waits until every expected dialog was answered and has closed.
        /// </summary>
        public static Task Done() =>
            Until(() => answering.Count == 0 && Application.OpenForms.Cast<Form>().All(f => f is MainForm));

        /// <summary>
        /// Clicks the button after the current message, so a dialog it opens doesn't block the caller.
        /// </summary>
        public static void Press(Control form, string text)
        {
            var button = All(form).OfType<Button>().First(b => b.Text == text);
            form.BeginInvoke((Action)button.PerformClick);
        }

        public static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        public static string Message(Form box) => (string)Get(box, "msgbox_text");

        /// <summary>
        /// A message box step: records its text and presses the button.
        /// </summary>
        public static Action<Form> Reply(string button, List<string> seen = null) => box =>
        {
            seen?.Add(Message(box));
            Press(box, button);
        };

        /// <summary>
        /// A text prompt step: enters the value and accepts.
        /// </summary>
        public static Action<Form> Enter(string value) => form =>
        {
            ((TextPromptDialog)form).Value = value;
            Press(form, ((TextPromptDialog)form).AcceptButtonText);
        };

        static FieldInfo Field(object target, string name)
        {
            for (var type = target.GetType(); ; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return field;
            }
        }

        public static object Get(object target, string field) => Field(target, field).GetValue(target);

        public static void Set(object target, string field, object value) => Field(target, field).SetValue(target, value);

        public static T Get<T>(object target, string field) => (T)Get(target, field);

        /// <summary>
        /// Calls a form's event handler as its control would.
        /// </summary>
        public static void Call(object target, string handler, EventArgs e = null)
        {
            try
            {
                target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                    .Invoke(target, new object[] { null, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs the body with a shell script of the given name first on PATH.
        /// </summary>
        public static async Task WithProgram(string name, string script, Func<string, Task> body)
        {
            var bin = Directory.CreateDirectory(Path.Combine(Home, Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(bin, name), "#!/bin/sh\n" + script);
            Chmod(Path.Combine(bin, name));
            var path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                await body(bin);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        public static string Sha256(string text) =>
            BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
    }
}
