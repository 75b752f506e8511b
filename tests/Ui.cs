/*
 * Runs every test body on one dedicated STA thread that has a Windows Forms message loop, so
 * forms, timers and await continuations all run on the same thread. The static constructor
 * prepares the process environment once (PATH, XDG folders under a temporary home, a short block
 * interval) and starts that thread. Run posts each body to the thread and blocks the test runner
 * until the body ends or times out. Answer queues steps that a timer applies to each newly shown
 * dialog, and reflection helpers reach private fields and handlers by name. All tests share these
 * statics, hence the assembly-wide ban on parallel runs.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelnoTro.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread with a message loop. The stand-in daemon and a recording
    /// xdg-open are on PATH; settings and wallets live in a temporary home.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// One temporary home per test process; every script folder and every wallet is created
        /// under it.
        /// </summary>
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "selnotro-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The recording xdg-open script appends each argument it receives here, one per line.
        /// </summary>
        static readonly string opened = Path.Combine(Home, "opened.txt");
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Collects exceptions raised on the UI thread; Run fails the test unless this list is
        /// empty.
        /// </summary>
        static readonly List<Exception> errors = new List<Exception>();
        /// <summary>
        /// Timers from Answer that still have steps left. An entry left over at the end means an
        /// expected dialog never opened.
        /// </summary>
        static readonly List<Timer> answering = new List<Timer>();
        /// <summary>
        /// Set once the UI thread has installed its synchronization context; Run waits for it
        /// before posting.
        /// </summary>
        static readonly ManualResetEventSlim ready = new ManualResetEventSlim();
        static SynchronizationContext context;

        static Ui()
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the build output folder until it finds one that contains the stubs
            // folder.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            var bin = Script("xdg-open", $"echo \"$1\" >> '{opened}'");
            // The recording xdg-open folder comes first, then stubs, then the inherited PATH, so
            // both come before any real program of the same name.
            Environment.SetEnvironmentVariable("PATH", $"{bin}:{root}/stubs:{Environment.GetEnvironmentVariable("PATH")}");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home + "/data");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home + "/config");
            // Child processes inherit this variable, together with the XDG folders above.
            Environment.SetEnvironmentVariable("PKTWALLET_BLOCK_SECONDS", "2");

            var thread = new Thread(() =>
            {
                // CatchException routes UI-thread exceptions to ThreadException instead of ending
                // the message loop, so one failing test cannot stop the loop for the tests after
                // it.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                Application.ThreadException += (sender, e) => errors.Add(e.Exception);
                SynchronizationContext.SetSynchronizationContext(context = new WindowsFormsSynchronizationContext());
                ready.Set();
                // Runs a loop with no main form for the rest of the process. IsBackground lets the
                // process exit while the loop is still running.
                Application.Run();
            }) { IsBackground = true };
            // STA is needed for the clipboard and for modal dialogs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread with fresh settings and closes every form it left open.
        /// </summary>
        public static void Run(Func<Task> body)
        {
            ready.Wait();
            var done = new TaskCompletionSource<bool>();
            // The async lambda runs on the UI thread. Every exception is caught inside it and
            // handed to done, because an exception thrown from the posted delegate would never
            // reach the test.
            context.Post(async _ =>
            {
                try
                {
                    // Clears the shared state left by the previous test before the body runs.
                    errors.Clear();
                    File.Delete(opened);
                    Properties.Settings.Default.Reset();
                    await body();
                    Assert.Empty(errors);
                    Assert.True(answering.Count == 0, "an expected dialog did not open");
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
                finally
                {
                    // Disposes leftover timers so they cannot answer the next test's dialogs.
                    answering.ForEach(t => t.Dispose());
                    answering.Clear();
                    // Closes the newest forms first, so dialogs close before their owners. ToArray
                    // is needed because closing a form changes OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                        form.Close();
                }
            }, null);
            // Blocks the test thread for at most 120000 ms, two minutes. Result cannot block here,
            // because WhenAny has completed.
            Assert.True(Task.WhenAny(done.Task, Task.Delay(120000)).Result == done.Task, "the test timed out");
            // Rethrows the body's own exception rather than an AggregateException.
            done.Task.GetAwaiter().GetResult();
        }

        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            // Polls every 50 ms, and the await lets the message loop run in between. With the
            // default 20 seconds that is about 400 checks before the assert fails.
            for (var end = DateTime.Now.AddSeconds(seconds); !condition(); await Task.Delay(50))
                Assert.True(DateTime.Now < end, "a condition was not met in time");
        }

        /// <summary>
        /// Answers the dialogs that open next, one step each, in order, from a timer.
        /// </summary>
        public static void Answer(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            // Forms already open when Answer is called are ignored, so the steps go only to
            // dialogs that open later.
            var handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // Takes the newest visible form that is neither a main window nor already
                // answered.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is MainForm) && !handled.Contains(f));
                if (form == null)
                    return;
                handled.Add(form);
                // Each new form consumes exactly one step.
                queue.Dequeue()(form);
                // Remove fails if Run's cleanup has already taken the timer; in that case the
                // cleanup disposes it.
                if (queue.Count == 0 && answering.Remove(timer))
                    timer.Dispose();
            };
            answering.Add(timer);
            timer.Start();
        }

        /// <summary>
        /// Waits until xdg-open was asked for exactly these addresses.
        /// </summary>
        public static Task Browsed(params string[] urls) => Until(() => File.Exists(opened) && File.ReadAllLines(opened).SequenceEqual(urls));

        /// <summary>
        /// Waits until every queued step is used and only main windows remain open.
        /// </summary>
        public static Task Done() => Until(() => answering.Count == 0 && Application.OpenForms.Cast<Form>().All(f => f is MainForm));

        // Clicks once the current message is handled, so a dialog the click opens doesn't block.
        public static void Press(Control form, string text)
        {
            // First throws when the form has no button with that exact text.
            var button = All(form).OfType<Button>().First(b => b.Text == text);
            form.BeginInvoke((Action)button.PerformClick);
        }

        /// <summary>
        /// Depth-first: each control comes before its own descendants.
        /// </summary>
        public static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => All(c).Prepend(c));

        public static Action<Form> Reply(string button, List<string> seen = null) => box =>
        {
            // Reads the message box text from the box's private field before pressing the button.
            seen?.Add((string)Get(box, "msgbox_text"));
            Press(box, button);
        };

        public static Action<Form> Enter(string value) => form =>
        {
            ((TextPromptDialog)form).Value = value;
            Press(form, ((TextPromptDialog)form).AcceptButtonText);
        };

        /// <summary>
        /// Enters a value that the prompt must refuse by staying open.
        /// </summary>
        public static void Refused(Form prompt, string value)
        {
            ((TextPromptDialog)prompt).Value = value;
            // Calls the handler directly and synchronously, so the prompt's visibility can be
            // checked straight afterwards.
            Call(prompt, "btnAccept_Click");
            Assert.True(prompt.Visible);
        }

        static FieldInfo Field(object target, string name)
        {
            var type = target.GetType();
            // GetField does not return private fields declared on a base type, so the loop climbs
            // base types until one declares the field.
            while (type.GetField(name, Members) == null)
                type = type.BaseType;
            return type.GetField(name, Members);
        }

        public static object Get(object target, string field) => Field(target, field).GetValue(target);

        public static T Get<T>(object target, string field) => (T)Get(target, field);

        public static void Set(object target, string field, object value) => Field(target, field).SetValue(target, value);

        public static void Call(object target, string handler, EventArgs e = null)
        {
            try
            {
                // Invokes the handler with a null sender and, by default, empty event arguments.
                target.GetType().GetMethod(handler, Members).Invoke(target, new object[] { null, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                // Unwraps the reflection wrapper so that tests see the handler's own exception
                // type.
                throw ex.InnerException;
            }
        }

        static string Script(string name, string script)
        {
            // Each script gets its own new folder, so scripts that share a name cannot overwrite
            // each other.
            var bin = Directory.CreateDirectory(Path.Combine(Home, Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllText(Path.Combine(bin, name), "#!/bin/sh\n" + script + "\n");
            // The script needs the executable bit before a PATH lookup can run it.
            System.Diagnostics.Process.Start("chmod", $"+x {bin}/{name}").WaitForExit();
            return bin;
        }

        /// <summary>
        /// Runs the body with a shell script of that name first on PATH; the body gets its folder.
        /// </summary>
        public static async Task WithProgram(string name, string script, Func<string, Task> body)
        {
            var path = Environment.GetEnvironmentVariable("PATH");
            var bin = Script(name, script);
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                await body(bin);
            }
            finally
            {
                // Restores PATH even when the body fails, so later tests no longer see the script.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        /// <summary>
        /// Lowercase hex of the UTF-8 text's SHA-256 hash, always 64 characters long.
        /// </summary>
        public static string Sha256(string text) =>
            BitConverter.ToString(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
    }
}
