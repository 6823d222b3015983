/*
 * Gives each test its own sandbox and drives the app's forms as a user would. It makes a temporary
 * folder with History and ServerCerts subfolders, points the static Const paths into it, and
 * copies the shipped configuration file and history template from the test output folder. Only
 * then does it show the main window and pull its child forms out of private fields. xUnit builds a
 * new instance per test and calls Dispose afterwards. Test parallelization is turned off for the
 * assembly because the Const paths are static and shared by all tests. The remaining helpers find
 * controls by name, raise protected event methods by reflection, and answer modal message boxes
 * with a timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sunny.HttpRequestClientManager.Helper;
using Sunny.HttpRequestClientManager.HttpRequest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Opens the main window on copies of the shipped data files in a temporary folder and drives
    /// its forms as a user would.
    /// </summary>
    public abstract class FormDriver : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so every instance gets its own
        /// folder.
        /// </summary>
        protected readonly string TempDir = Path.Combine(Path.GetTempPath(), "hrc-" + Guid.NewGuid().ToString("N"));
        protected readonly HttpRequestMain Main;
        protected readonly HttpRequestForm RequestForm;
        protected readonly HttpRequestConfigureFilter FilterForm;
        protected readonly HttpRequestHistoryForm HistoryForm;

        protected FormDriver()
        {
            string appDir = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(TempDir, "History"));
            Directory.CreateDirectory(Path.Combine(TempDir, "ServerCerts"));
            // The paths are set before the window is built, so any read of them during
            // construction or Show already points into TempDir.
            Const.WebRequestConfigFileFullPath = Path.Combine(TempDir, "WebRequestInfo.xml");
            File.Copy(Path.Combine(appDir, "Config/WebRequestInfo.xml"), Const.WebRequestConfigFileFullPath);
            Const.HttpRequestHistoryPath = Path.Combine(TempDir, "History");
            File.Copy(Path.Combine(appDir, "History", Const.HistoryTemplateFileName), Path.Combine(Const.HttpRequestHistoryPath, Const.HistoryTemplateFileName));
            Const.SaveRemoteServerCertPath = Path.Combine(TempDir, "ServerCerts");

            Main = new HttpRequestMain();
            Main.Show();
            // Processes the window messages queued by Show before the child forms are read.
            Application.DoEvents();
            RequestForm = Field<HttpRequestForm>(Main, "requestForm");
            FilterForm = Field<HttpRequestConfigureFilter>(Main, "filterForm");
            HistoryForm = Field<HttpRequestHistoryForm>(Main, "historyForm");
        }

        public void Dispose()
        {
            // The list is copied first because disposing a form removes it from
            // Application.OpenForms while it is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(TempDir, true);
        }

        protected static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            // GetField with NonPublic skips private fields declared on base classes, so the loop
            // climbs the hierarchy until one declares the name. A name found nowhere makes type
            // null and throws.
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        protected static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants. Single throws when the name is missing or used twice.
            return (T)root.Controls.Find(name, true).Single();
        }

        protected T Request<T>(string name) where T : Control
        {
            return Find<T>(RequestForm, name);
        }

        protected void Click(string buttonName)
        {
            Request<Button>(buttonName).PerformClick();
        }

        protected static void DoubleClick(Control control)
        {
            // Both protected methods are invoked so handlers on DoubleClick and on
            // MouseDoubleClick each run. The mouse event is a left-button double click at (5, 5).
            Raise(control, "OnDoubleClick", EventArgs.Empty);
            Raise(control, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        protected static void Raise(Control control, string method, EventArgs args)
        {
            // The lookup matches the exact runtime type of args, so a MouseEventArgs selects the
            // overload that takes one.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        protected static List<T> OpenForms<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().ToList();
        }

        /// <summary>
        /// Runs the action, answering each message box it shows, and returns their texts.
        /// </summary>
        protected static List<string> Dialogs(Action action, DialogResult answer = DialogResult.OK)
        {
            // The action blocks while a modal box runs its own message loop, which still fires
            // this WinForms timer. Every 50 ms the tick reads the private text of each open
            // MessageBoxForm and sets its DialogResult, which closes it. Disposing the timer at
            // the end of the using block stops answering later boxes.
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
