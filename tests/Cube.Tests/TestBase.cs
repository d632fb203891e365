using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cube.Data;
using Cube.Setup.Install;
using Cube.User;

namespace Cube.Tests
{
    /// <summary>
    /// Each test starts on a fresh Cube.db with the default settings and a new ModuleManager. The
    /// masks it shows are hosted on forms that are closed afterwards, and every message box is
    /// answered (Yes unless a test says otherwise) with its text kept in Shown.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly List<string> Shown = new List<string>();
        protected DialogResult Answer = DialogResult.Yes;
        /// <summary>
        /// Answers for the next message boxes, in order, before Answer is used again.
        /// </summary>
        protected readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();

        protected TestBase()
        {
            Messages.SetLanguage("english");
            File.Delete(Paths.GetApplicationPath + "Cube.db");
            new SetupDatabase().CreateTables();
            Settings.Instance.PutSetting("OpenInNewDialog", "False");
            Settings.Instance.PutSetting("ToolbarIconSize", "32");
            Settings.Instance.PutSetting("ToolbarDisplayStyle", "ImageAndText");
            Settings.Instance.PutSetting("Currency", "EUR");
            typeof(ModuleManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            answerer.Interval = 50;
            answerer.Tick += new EventHandler(AnswerMessageBoxes);
            answerer.Start();
        }

        public void Dispose()
        {
            answerer.Stop();
            foreach (Form form in new ArrayList(Application.OpenForms)) {
                form.Dispose();
            }
        }

        private void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms)) {
                if (form.GetType().Name.Contains("MessageBoxForm") && answered.Add(form)) {
                    Shown.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : Answer;
                }
            }
        }

        /// <summary>
        /// Puts the control on a shown form, so that its Load runs.
        /// </summary>
        protected T Host<T>(T control) where T : Control
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(1000, 700);
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return control;
        }

        protected static void Click(ToolStripItem item)
        {
            item.PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The toolbar button with this text, searched in every tool strip under parent.
        /// </summary>
        protected static ToolStripItem Button(Control parent, string text)
        {
            return Button(parent, null, text);
        }

        /// <summary>
        /// The button with this text on the mask's own tool strip of this name, not a sub-mask's.
        /// </summary>
        protected static ToolStripItem Button(Control parent, string toolbar, string text)
        {
            foreach (ToolStrip strip in All<ToolStrip>(parent)) {
                if (toolbar != null && (strip.Name != toolbar || strip.Parent is Cube.Modules.Masks.BaseSubMask)) {
                    continue;
                }
                foreach (ToolStripItem item in strip.Items) {
                    if (item.Text == text) {
                        return item;
                    }
                }
            }
            throw new ArgumentException("no button " + text);
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        protected static List<T> All<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control child in parent.Controls) {
                if (child is T) {
                    found.Add((T)child);
                }
                found.AddRange(All<T>(child));
            }
            return found;
        }

        /// <summary>
        /// The open sub-mask of type T under parent (compact mode) or in a window of its own.
        /// </summary>
        protected static T SubMask<T>(Control parent) where T : Control
        {
            List<T> found = All<T>(parent);
            foreach (Form form in new ArrayList(Application.OpenForms)) {
                found.AddRange(All<T>(form));
            }
            return found.Count > 0 ? found[found.Count - 1] : null;
        }

        protected static void Save(Control subMask)
        {
            Click(Find<ToolStrip>(subMask, "Toolbar").Items[1]);
        }

        protected static void Close(Control subMask)
        {
            Click(Find<ToolStrip>(subMask, "Toolbar").Items[0]);
        }

        /// <summary>
        /// Selects the row at index as a mouse click does, raising the list's MouseUp.
        /// </summary>
        protected static void Select(ListView list, int index)
        {
            list.SelectedItems.Clear();
            if (index >= 0) {
                list.Items[index].Selected = true;
            }
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            Application.DoEvents();
        }

        protected static void Insert(string table, params string[] columnsAndValues)
        {
            SQLInsert insert = new SQLInsert();
            insert.Into(table);
            for (int i = 0; i < columnsAndValues.Length; i += 2) {
                insert.SetColumnValue(columnsAndValues[i], columnsAndValues[i + 1]);
            }
            insert.Execute();
        }

        protected static DataTable Rows(string table)
        {
            SQLSelect select = new SQLSelect();
            select.Select("*");
            select.From(table);
            return select.GetDataTable();
        }

        /// <summary>
        /// Pumps messages until condition holds or ten seconds have passed.
        /// </summary>
        protected static bool WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition()) {
                if (DateTime.Now > end) {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
