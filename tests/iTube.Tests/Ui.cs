using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iTube;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iTube.Tests
{
    /// <summary>
    /// Runs every form on one UI thread (the program's named mutex and Mono's toolkit both want
    /// the same thread), reaches FormMain's private members, and answers modal dialogs.
    /// </summary>
    internal static class Ui
    {
        public const string Key = "ENCRYPTION_KEY_PLACEHOLDER";
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly List<System.Windows.Forms.Timer> answers = new List<System.Windows.Forms.Timer>();

        static Ui()
        {
            var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string DocPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Movie_DL4") + "/"; }
        }

        /// <summary>Runs the action on the UI thread and waits for it, rethrowing its failure.</summary>
        public static void Run(Action action, int seconds = 60)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            queue.Add(() =>
            {
                try { action(); }
                catch (Exception e) { failure = e; }
                finally
                {
                    // A dialog that never opened leaves its answer waiting; it must not take the next test's.
                    answers.ForEach(timer => timer.Dispose());
                    answers.Clear();
                    done.Set();
                }
            });
            Assert.True(done.Wait(seconds * 1000), "the UI thread did not finish; last requests: " + string.Join(" | ", SiteStandIn.Log().Reverse().Take(4)));
            if (failure != null)
            {
                throw new Exception("on the UI thread", failure);
            }
        }

        /// <summary>An empty Movie_DL4 folder, optionally with a settings.ini.</summary>
        public static void FreshHome(string settings = null)
        {
            if (Directory.Exists(DocPath))
            {
                Directory.Delete(DocPath, true);
            }
            Directory.CreateDirectory(DocPath);
            if (settings != null)
            {
                File.WriteAllText(DocPath + "settings.ini", settings);
            }
        }

        /// <summary>Creates FormMain and shows it, which runs FormMain_Load.</summary>
        public static FormMain Start()
        {
            var form = new FormMain();
            form.Show();
            Pump();
            return form;
        }

        /// <summary>Processes this thread's messages for a while.</summary>
        public static void Pump()
        {
            var end = DateTime.Now.AddMilliseconds(100);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Once a form whose type is named typeName opens (a dialog shown modally by the code
        /// under test), runs answer on it.
        /// </summary>
        public static void Answer(string typeName, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            answers.Add(timer);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName && f.Visible && f.IsHandleCreated);
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next showing of a save dialog with this path and file type.</summary>
        public static void SaveAs(SaveFileDialog dialog, string path, int filterIndex)
        {
            Answer("DialogForm", form =>
            {
                ((ComboBox)Field(dialog, "fileTypeComboBox")).SelectedIndex = filterIndex - 1;
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            });
        }

        /// <summary>
        /// Queues the URL with a 動画取得 or 音楽取得 menu item that asks for a file, saving to path
        /// with that file type, and waits until the queue is empty again.
        /// </summary>
        public static void QueueToFile(FormMain form, string url, string menuItem, string dialog, string path, int filterIndex, Func<bool> finished = null)
        {
            File.Delete(path);
            SaveAs(Get<SaveFileDialog>(form, dialog), path, filterIndex);
            Queue(form, url, menuItem, finished);
        }

        /// <summary>
        /// Queues the URL with a menu item and waits until the job has emptied the queue and
        /// written the history row, its last step (or until finished holds).
        /// </summary>
        public static void Queue(FormMain form, string url, string menuItem, Func<bool> finished = null)
        {
            var queue = Get<ListView>(form, "listViewList");
            var history = Get<ListView>(form, "listViewLog");
            int rows = history.Items.Count;
            Get<TextBox>(form, "txtURL").Text = url;
            Get<ToolStripMenuItem>(form, menuItem).PerformClick();
            Assert.True(SiteStandIn.WaitFor(() => queue.Items.Count == 0 && (finished ?? (() => history.Items.Count > rows))()), "the job did not finish" + string.Concat(Application.OpenForms.Cast<Form>()
                .Where(f => f.GetType().Name == "MessageBoxForm").Select(f => "; message: " + Field(f, "msgbox_text"))));
        }

        /// <summary>Clicks キャンセル through the window's message queue, as a user's click arrives, when the status shows text.</summary>
        public static void CancelWhen(FormMain form, string text)
        {
            var status = Get<Label>(form, "lblStatus");
            status.TextChanged += (s, e) =>
            {
                if (status.Text == text) form.BeginInvoke((Action)(() => Get<Button>(form, "BtnCancel").PerformClick()));
            };
        }

        /// <summary>
        /// Closes the next message box, through its message queue, and hands its text to the
        /// caller.
        /// </summary>
        public static void AnswerMessage(Action<string> read)
        {
            Answer("MessageBoxForm", form =>
            {
                read((string)Field(form, "msgbox_text"));
                form.BeginInvoke((Action)form.Close);
            });
        }

        private static object Field(object target, string name)
        {
            var type = target.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static Control Control(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }
    }
}
