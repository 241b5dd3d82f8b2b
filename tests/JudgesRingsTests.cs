using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using ExpoCanina.GraphicWizardUtility;
using ExpoCanina.Output;
using Xunit;

namespace ExpoCanina.Tests
{
    public class JudgesRingsTests
    {
        private static void Select(Control page, string text)
        {
            ListView list = Ui.Find<ListView>(page, "listView_Items");
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(i => i.Text == text).Selected = true;
        }

        /// <summary>Gives the groups to the record chosen on the wizard's second page.</summary>
        private static void AssignGroups(Control wizard, string chosen, params string[] groups)
        {
            Button next = Ui.Find<Button>(wizard, "button_Next");
            Select(Ui.Page(wizard), chosen);
            next.PerformClick();
            foreach (string group in groups)
            {
                Select(Ui.Page(wizard), RaggruppamentiHandler.GetRaggruppamento(group).Nome);
                Ui.Find<Button>(Ui.Page(wizard), "button_Inserisci").PerformClick();
                // the group is now the chosen record's: red, and it cannot be given again
                Assert.Equal(Color.Red, Ui.Find<ListView>(Ui.Page(wizard), "listView_Items").SelectedItems[0].BackColor);
                Assert.False(Ui.Find<Button>(Ui.Page(wizard), "button_Inserisci").Enabled);
            }
            Ui.Find<Button>(wizard, "button_Previous").PerformClick();
        }

        [Fact]
        public void JudgesAreAddedAndGivenGroups()
        {
            FormMain main = Ui.StartInTrial();
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.GiudiciExpo), form =>
            {
                ReportWizardGiudici wizard = ((FormWizardGiudici)form).reportWizardGiudici1;
                Assert.False(Ui.Find<Button>(wizard, "button_Previous").Enabled);
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                Control page = Ui.Page(wizard);
                // an empty name is refused, and so is the same judge twice
                Ui.Type(page, "textBox_Cognome", "Bianchi");
                Ui.Insert(page);
                Assert.True(Ui.Find<Label>(page, "label_Error_Name").Visible);
                foreach (string nome in new[] { "Anna", "Carlo", "Anna" })
                {
                    Ui.Type(page, "textBox_Nome", nome);
                    Ui.Type(page, "textBox_Cognome", "Bianchi");
                    Ui.Insert(page);
                }
                Assert.Equal("Giudice già presente", Ui.Find<Label>(page, "label_Error_Name").Text);
                Assert.Equal(2, GiudiciHandler.GetGiudici().Count);
                Ui.Find<Button>(wizard, "button_Cancel").PerformClick();
            });
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.GiudiciExpo), form =>
            {
                ReportWizardGiudici wizard = ((FormWizardGiudici)form).reportWizardGiudici1;
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                AssignGroups(wizard, "Anna", "1", "2");
                AssignGroups(wizard, "Carlo", "3", "9");
                // a judge added after the groups page was shown
                Ui.Type(Ui.Page(wizard), "textBox_Nome", "Dario");
                Ui.Type(Ui.Page(wizard), "textBox_Cognome", "Neri");
                Ui.Insert(Ui.Page(wizard));
                AssignGroups(wizard, "Dario", "4");
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                Assert.True(Ui.Find<Button>(wizard, "button_Finish").Enabled);
                Ui.Find<Button>(wizard, "button_Finish").PerformClick();
            });
            RaggruppamentiHandler.ResetCache();
            Dictionary<string, string> assigned = RaggruppamentiHandler.GetAllRaggruppamentiGiudiceValues().ToDictionary(r => r.ID, r => r.Giudice.Nome);
            Assert.Equal(new Dictionary<string, string> { { "1", "Anna" }, { "2", "Anna" }, { "3", "Carlo" }, { "4", "Dario" }, { "9", "Carlo" } }, assigned);
            main.Close();
        }

        [Fact]
        public void RingsAreAddedGivenGroupsAndPrinted()
        {
            FormMain main = Ui.StartInTrial();
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.RingExpo), form =>
            {
                ReportWizardRing wizard = ((FormWizardRing)form).reportWizardRing1;
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                Control page = Ui.Page(wizard);
                Ui.Insert(page);
                Assert.True(Ui.Find<Label>(page, "label_Error_Name").Visible);
                foreach (string ring in new[] { "Ring A", "Ring B", "Ring A" })
                {
                    Ui.Type(page, "textBox_Nome", ring);
                    Ui.Insert(page);
                }
                Assert.Equal("Ring già presente", Ui.Find<Label>(page, "label_Error_Name").Text);
                AssignGroups(wizard, "Ring A", "1", "2");
                AssignGroups(wizard, "Ring B", "3");
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                Ui.Find<Button>(wizard, "button_Next").PerformClick();
                Ui.Find<Button>(wizard, "button_Finish").PerformClick();
                Assert.False(form.Visible);
            });
            RingHandler.ResetCache();
            Assert.Equal(new[] { "Ring A:1,2", "Ring B:3" }, RingHandler.GetRingValues().Select(r => r.Nome + ":" + string.Join(",", r.ID_Raggruppamenti.OrderBy(x => x))));

            string file = Path.Combine(Path.GetTempPath(), "ring-" + System.Guid.NewGuid().ToString("N") + ".rtf");
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.OutputRing), form =>
            {
                Ui.Find<TextBox>(form, "textBox1").Text = file;
                Ui.Find<Button>(form, "button_Save").PerformClick();
                Assert.Equal("Generazione documento completata", Ui.Find<Label>(form, "label_Text").Text);
                form.Close();
            });
            string rtf = File.ReadAllText(file);
            Assert.StartsWith("{\\rtf1", rtf);
            int a = rtf.IndexOf("Ring A"), b = rtf.IndexOf("Ring B");
            Assert.True(a > 0 && b > a);
            Assert.Contains("Raggruppamento Gruppo 1", rtf.Substring(a, b - a));
            Assert.Contains("Pastore tedesco", rtf.Substring(a, b - a));
            Assert.Contains("Raggruppamento Gruppo 3", rtf.Substring(b));
            Assert.DoesNotContain("Gruppo 3", rtf.Substring(a, b - a));
            main.Close();
        }
    }
}
