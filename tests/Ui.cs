using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ExpoCanina.Trial;
using GraphicWizard;
using Utilities.TreeListViewCtrl;
using Xunit;

namespace ExpoCanina.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: answers the modal dialogs that an action opens
    /// and finds controls by name.
    /// </summary>
    public static class Ui
    {
        /// <summary>The Answering calls under way; only the innermost one answers.</summary>
        private static readonly List<object> Active = new List<object>();

        /// <summary>
        /// Runs the action; each modal form it opens is handed to answer, once, while it is shown.
        /// Returns the title of each form answered, in order.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            List<string> seen = new List<string>();
            // Only the forms that open while the action runs
            HashSet<Form> handled = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            object token = new object();
            Active.Add(token);
            DateTime started = DateTime.Now;
            List<string> stuck = new List<string>();
            List<Exception> failures = new List<Exception>();
            timer.Tick += delegate
            {
                // A dialog still open after 30 s is closed, so that a test fails instead of hanging.
                if (DateTime.Now - started > TimeSpan.FromSeconds(30))
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        stuck.Add(Texts(form));
                        form.Close();
                    }
                    return;
                }
                if (Active[Active.Count - 1] != token)
                    return;
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Visible && form.Modal && form.IsHandleCreated && !handled.Contains(form))
                    {
                        handled.Add(form);
                        seen.Add(form.Text);
                        // Answered from the form's own message loop, so that a dialog the answer
                        // opens is answered in turn.
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            try { answer(form); }
                            catch (Exception e) { failures.Add(e); form.Close(); }
                        });
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
                Active.Remove(token);
            }
            if (failures.Count > 0)
                throw new AggregateException(failures);
            Assert.Empty(stuck);
            return seen;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the button of the form whose text contains the given text.</summary>
        public static void Click(Form form, string text)
        {
            Button button = All(form).OfType<Button>().First(b => b.Text.Replace("&", "").Contains(text));
            button.PerformClick();
        }

        /// <summary>Clicks the control as the mouse does.</summary>
        public static void MouseClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>Every item of the tree list, each followed by its children.</summary>
        public static List<ContainerListViewItem> Items(IEnumerable<ContainerListViewItem> items)
        {
            return items.SelectMany(i => new[] { i }.Concat(Items(i.Items))).ToList();
        }

        /// <summary>Clicks the row that shows the item, once the tree list has built its rows.</summary>
        public static void ClickRow(ContainerListView list, ContainerListViewItem item)
        {
            Application.DoEvents();
            MouseClick(All(list).Single(c => c is Panel && c.Tag == item));
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }

        /// <summary>The menu item of the form's menu strip with the given text (without its '&').</summary>
        public static ToolStripMenuItem Menu(Form form, string text)
        {
            return All(form).OfType<MenuStrip>().SelectMany(m => MenuItems(m.Items)).First(i => i.Text.Replace("&", "") == text);
        }

        private static IEnumerable<ToolStripMenuItem> MenuItems(ToolStripItemCollection items)
        {
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                yield return item;
                foreach (ToolStripMenuItem child in MenuItems(item.DropDownItems))
                    yield return child;
            }
        }

        /// <summary>
        /// The program's start with no key file, on a fresh DB.mdb beside the start folder (or the
        /// one there, to start again): the registration dialog shows the serial, the answer is the
        /// trial, and the main window opens in trial mode.
        /// </summary>
        public static FormMain StartInTrial(bool newDatabase = true)
        {
            if (newDatabase)
                File.Copy(TestDatabase.Fresh(), Path.Combine(Application.StartupPath, "DB.mdb"), true);
            FormMain main = null;
            List<string> seen = Answering(() => main = new FormMain(), form =>
            {
                Assert.Equal(new TrialManager().Serial, Find<TextBox>(form, "textBox_Serial").Text);
                Click(form, "Prova");
            });
            Assert.Equal(new[] { "Registrazione Expo Canina" }, seen);
            main.Show();
            return main;
        }

        /// <summary>Clicks the overview element with the given Id.</summary>
        public static void Element(FormMain main, GraphicWizardUtility.GraphicWizardElements id)
        {
            Find<Wizard>(main, "MainGraphicWizard1").Controls.OfType<GraphicWizardElementControl>()
                .Single(b => ((GraphicWizardElement)b.Tag).Id == (int)id).PerformClick();
        }

        /// <summary>Types the file name into the open or save dialog and confirms it.</summary>
        public static void ChooseFile(Form dialog, string fileName)
        {
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
            All(dialog).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        /// <summary>The page the wizard shows.</summary>
        public static WizardPage Page(Control wizard)
        {
            return (WizardPage)Ui.Find<Panel>(wizard, "panel_Container").Controls[0];
        }

        public static void Type(Control page, string name, string text)
        {
            Ui.Find<TextBox>(page, name).Text = text;
        }

        /// <summary>Inserts the record typed in the page's editor; it is then selected.</summary>
        public static void Insert(Control page)
        {
            Ui.All(page).OfType<Button>().Single(b => b.Name == "button_Inserisci").PerformClick();
        }

        public static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>The message that a message box shows (it draws it, with no label).</summary>
        public static string MessageText(Form form)
        {
            return (string)form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The text of every label of the form, for reading a message box.</summary>
        public static string Texts(Form form)
        {
            return string.Join("|", All(form).Select(c => c.Text)) + "|" + form.Text;
        }
    }
}
