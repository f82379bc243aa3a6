using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LVPubMedSearcherLib;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LVPubMedSearcherTests
{
    /// <summary>
    /// The applet's window as the example creates it: on an STA thread with its own message loop,
    /// its E-utilities addresses on the stand-in server that runs on this machine. Controls are
    /// used through the window's thread.
    /// </summary>
    public sealed class AppletWindow : IDisposable
    {
        public const string ServerData = "pubmed.xml";
        private static EUtilsServer.EUtilsServer server;
        private readonly Thread thread;

        public LVPubMedSearcherForm Form { get; private set; }

        public AppletWindow()
        {
            if (server == null)
            {
                server = new EUtilsServer.EUtilsServer(EUtilsServer.EUtilsServer.DefaultPrefix, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServerData));
                server.Start();
            }
            ManualResetEvent shown = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                Form = new LVPubMedSearcherForm();
                LVPubMedSearcherExample.Program.PointAt(Form, "http://127.0.0.1");
                Form.Shown += (sender, e) => shown.Set();
                Application.Run(Form);
            });
            // A window that can't close must not keep the test run from ending.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.WaitOne(30000), "the window did not open");
        }

        public static void SetOnline(int value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalleTia_Corp\XMedicalV16\ProductInfo"))
            {
                key.SetValue("Online", value);
            }
        }

        public T Get<T>(Func<T> read)
        {
            return (T)Form.Invoke(read);
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public string Text(string name)
        {
            return Get(() => Find<Control>(name).Text);
        }

        public void Until(Func<bool> condition, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!Get(condition))
            {
                if (DateTime.Now >= end)
                {
                    Assert.Fail("timed out waiting for " + what + "; open: " + Get(() => string.Join(", ", Application.OpenForms.Cast<Form>().Select(form => form.GetType().Name + " " + form.Text))));
                }
                Thread.Sleep(50);
            }
        }

        public Form WaitForDialog(Func<Form, bool> match)
        {
            Form found = null;
            // Read by index: the applet's worker thread may be adding its message box meanwhile,
            // which would stop an enumerator.
            FormCollection forms = Application.OpenForms;
            Until(() => (found = Enumerable.Range(0, forms.Count).Select(i => forms[i]).FirstOrDefault(form => form.Visible && match(form))) != null, "a dialog");
            return found;
        }

        public bool SearchingDialogOpen
        {
            get { return Get(() => Application.OpenForms.OfType<LVPubMedSerchingDialog>().Any(dialog => dialog.Visible)); }
        }

        /// <summary>
        /// Starts a search on the window's thread, then waits until the searching dialog has
        /// closed and the worker has stopped.
        /// </summary>
        public void Search(Action start)
        {
            Do(start);
            Until(() => Form.fSearchingThread == null && !(Form.fSearchLoopThread?.IsAlive ?? false), "the search to end");
        }

        public void SearchFor(string keyword)
        {
            Search(() =>
            {
                Find<TextBox>("keywordbox").Text = keyword;
                Find<Button>("StartSearch").PerformClick();
            });
        }

        public void PressReturn(TextBox box)
        {
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyPressEventArgs((char)Keys.Return) });
        }

        /// <summary>
        /// Each row's cells: title, date, ID.
        /// </summary>
        public string[][] Rows
        {
            get { return Get(() => Find<DataGridView>("ResultGridView").Rows.Cast<DataGridViewRow>().Select(row => Enumerable.Range(0, 3).Select(i => (string)row.Cells[i].Value).ToArray()).ToArray()); }
        }

        public string[] Ids
        {
            get { return Rows.Select(row => row[2]).ToArray(); }
        }

        public void ChooseRow(int index)
        {
            Do(() =>
            {
                DataGridView grid = Find<DataGridView>("ResultGridView");
                grid.CurrentCell = grid.Rows[index].Cells[0];
            });
        }

        public static string DetailPath
        {
            get { return Path.Combine(Application.LocalUserAppDataPath, "Detail.html"); }
        }

        public static string DetailText
        {
            get { return WebUtility.HtmlDecode(File.ReadAllText(DetailPath)); }
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Saves the shown article as a user does: the save button, then the file type and name
        /// in the save dialog.
        /// </summary>
        public void SaveAs(int filterIndex, string path)
        {
            Form.BeginInvoke(new Action(() => Find<Button>("save").PerformClick()));
            Form dialog = WaitForDialog(form => form.Text == "保存先のファイルを選択してください");
            Do(() =>
            {
                ComboBox[] boxes = Descendants(dialog).OfType<ComboBox>().ToArray();
                ComboBox fileType = boxes.Single(box => box.Items.Contains("XMLファイル(*.xml)"));
                fileType.SelectedIndex = filterIndex - 1;
                boxes.Single(box => box.GetType() == typeof(ComboBox) && box != fileType).Text = path;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Until(() => !dialog.Visible && File.Exists(path), "the file to be saved");
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                // Dialogs a failed test left open go first, or the window can't close.
                Do(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        form.Close();
                    }
                });
            }
            Assert.True(thread.Join(30000), "the window did not close");
        }
    }
}
