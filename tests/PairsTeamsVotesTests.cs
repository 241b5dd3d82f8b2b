using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using ExpoCanina.GraphicWizardUtility;
using ExpoCanina.Trial;
using Utilities.TreeListViewCtrl;
using Xunit;

namespace ExpoCanina.Tests
{
    public class PairsTeamsVotesTests
    {
        private static void SelectEntries(Control form, params string[] progressivi)
        {
            foreach (ListViewItem item in Ui.Find<ListView>(form, "listView_Items").Items)
                item.Selected = progressivi.Contains(item.Text);
        }

        /// <summary>Pumps messages until the condition holds (a background job's end).</summary>
        private static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < until)
                Application.DoEvents();
            Assert.True(condition());
        }

        /// <summary>Entries 1 to 5 in the given group, of one owner, and judge Anna Bianchi on group 1.</summary>
        private static Proprietario Entries(string raggruppamento)
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            for (int i = 1; i <= 5; i++)
                Sample.Entry("I" + i, Sample.Dog("C" + i, "Cane" + i, owner), raggruppamento);
            return owner;
        }

        [Fact]
        public void TeamsAreMadeAndDeleted()
        {
            FormMain main = Ui.StartInTrial();
            Entries("Gruppi");
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Gruppi), form =>
            {
                SelectEntries(form, "1", "2", "3");
                Ui.Find<Button>(form, "button_Inserisci").PerformClick();
                Assert.Equal(new[] { "1", "2", "3" }, Ui.Find<ListView>(form, "listView_Items").Items.Cast<ListViewItem>()
                    .Where(i => i.BackColor == System.Drawing.Color.Red).Select(i => i.Text));
                ContainerListView teams = Ui.Find<ContainerListView>(form, "containerListView1");
                Assert.Equal(4, Ui.Items(teams.Items).Count);
                // an entry already in a team cannot start another one
                SelectEntries(form, "1");
                Assert.False(Ui.Find<Button>(form, "button_Inserisci").Enabled);
                SelectEntries(form, "4", "5");
                Ui.Find<Button>(form, "button_Inserisci").PerformClick();
                Ui.ClickRow(teams, teams.Items[1]);
                Ui.Find<Button>(form, "button_Delete").PerformClick();
                form.Close();
            });
            GruppiHandler.ResetCache();
            Gruppo gruppo = GruppiHandler.GetGruppi().Single();
            Assert.Equal(new[] { "I1", "I2", "I3" }, gruppo.Iscrizioni.Select(i => i.ID).OrderBy(id => id));
            main.Close();
        }

        [Fact]
        public void PairsAreMadeOfTwoEntriesAndDeleted()
        {
            FormMain main = Ui.StartInTrial();
            Entries("Coppie");
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Coppie), form =>
            {
                SelectEntries(form, "1", "2", "3");
                Ui.Find<Button>(form, "button_Inserisci").PerformClick();
                Assert.Equal("Selezionare due iscrizioni non ancora in coppia", Ui.Find<Label>(form, "label_Message").Text);
                SelectEntries(form, "1", "2");
                Ui.Find<Button>(form, "button_Inserisci").PerformClick();
                SelectEntries(form, "2", "3");
                Ui.Find<Button>(form, "button_Inserisci").PerformClick();
                Assert.Equal("Selezionare due iscrizioni non ancora in coppia", Ui.Find<Label>(form, "label_Message").Text);
                SelectEntries(form, "3", "4");
                Ui.Find<Button>(form, "button_Inserisci").PerformClick();
                ContainerListView pairs = Ui.Find<ContainerListView>(form, "containerListView1");
                Assert.Equal(new[] { "C1", "", "", "C2", "", "" }, Ui.Items(pairs.Items).Select(i => i.Text));
                Ui.ClickRow(pairs, pairs.Items[1]);
                Ui.Find<Button>(form, "button_Delete").PerformClick();
                form.Close();
            });
            CoppieHandler.ResetCache();
            Coppia coppia = CoppieHandler.GetCoppie().Single();
            Assert.Equal(new[] { "I1", "I2" }, coppia.Iscrizioni.Select(i => i.ID).OrderBy(id => id));
            Assert.Equal(new[] { "I2" }, CoppieHandler.InCoppiaCon(IscrizioniHandler.GetIscrizione("I1")).Select(i => i.ID).Where(id => id != "I1"));
            // an entry made after the pairs were read is found in its pair
            Iscrizione late = Sample.Entry("I6", Sample.Dog("C6", "Cane6", ProprietariHandler.GetProprietario("P1")), "Coppie");
            Assert.True(CoppieHandler.Insert(new Coppia { ID = "new", Iscrizioni = new List<Iscrizione> { IscrizioniHandler.GetIscrizione("I5"), late } }));
            Assert.Equal(new[] { "I6" }, CoppieHandler.InCoppiaCon(IscrizioniHandler.GetIscrizione("I5")).Select(i => i.ID));
            main.Close();
        }

        [Fact]
        public void JudgingSheetsAreSavedWithTheTrialMessage()
        {
            FormMain main = Ui.StartInTrial();
            Entries("1");
            Sample.Judge("G1", "Anna", "Bianchi", "1");
            string file = Path.Combine(Path.GetTempPath(), "schede-" + Guid.NewGuid().ToString("N") + ".rtf");
            List<string> messages = new List<string>();
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Schede), form =>
            {
                Assert.Equal(5, Ui.Items(Ui.Find<ContainerListView>(form, "containerListView1").Items).Count(i => i.Tag is Iscrizione));
                // a file that cannot be written gives the error, and another can be chosen
                Ui.Find<TextBox>(form, "textBox1").Text = Path.Combine(file, "schede.rtf");
                Ui.Answering(Ui.Find<Button>(form, "button_Save").PerformClick, box => { messages.Add(Ui.MessageText(box)); box.Close(); });
                WaitFor(() => Ui.Find<Label>(form, "label_Text").Text == "Errore durante la generazione del documento");
                Assert.True(Ui.Find<Panel>(form, "panel_Options").Visible);
                Ui.Find<TextBox>(form, "textBox1").Text = file;
                Ui.Answering(Ui.Find<Button>(form, "button_Save").PerformClick, box => { messages.Add(Ui.MessageText(box)); box.Close(); });
                WaitFor(() => Ui.Find<Label>(form, "label_Text").Text == "Generazione documento completata");
                form.Close();
            });
            string demo = "In versione DEMO il nome del cane e del proprietario non saranno impostati";
            Assert.Equal(new[] { demo, demo }, messages);
            string rtf = File.ReadAllText(file);
            Assert.StartsWith("{\\rtf1", rtf);
            // the summary table lists the entries; each entry has its own sheet, a picture
            Assert.Contains("Cane5", rtf);
            Assert.Equal(5, rtf.Split(new[] { "\\pict" }, StringSplitOptions.None).Length - 1);
            main.Close();
        }

        [Fact]
        public void VotesAreStoredAndShownAgain()
        {
            FormMain main = Ui.StartInTrial();
            Entries("1");
            Sample.Judge("G1", "Anna", "Bianchi", "1");
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Votazioni), form =>
            {
                List<ContainerListViewItem> rows = Ui.Items(Ui.Find<ContainerListView>(form, "containerListView1").Items).Where(i => i.Tag is Iscrizione).ToList();
                string[] positions = { "1", "2", "3" };
                for (int i = 0; i < 3; i++)
                {
                    ComboBox posizione = (ComboBox)rows[i].SubItems[6].ItemControl;
                    posizione.SelectedItem = posizione.Items.Cast<Posizione>().Single(p => p.ID == positions[i]);
                    ComboBox giudizio = (ComboBox)rows[i].SubItems[7].ItemControl;
                    giudizio.SelectedItem = giudizio.Items.Cast<Giudizio>().Single(g => g.ID == "ECC");
                }
                ((CheckBox)rows[0].SubItems[10].ItemControl).Checked = true;
                ((TextBox)rows[0].SubItems[13].ItemControl).Text = "ottima struttura";
                Ui.Find<Button>(form, "button_Salva").PerformClick();
                WaitFor(() => Ui.Find<Label>(form, "label_Text").Text == "Salvataggio completato");
                // each entry's row shows that it was saved
                List<Panel> shown = Ui.All(form).OfType<Panel>().Where(p => (p.Tag as ContainerListViewItem)?.Tag is Iscrizione).ToList();
                Assert.Equal(5, shown.Count);
                Assert.All(shown, row => Assert.Equal(System.Drawing.Color.LightGreen, row.BackColor));
                form.Close();
            });
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Votazioni), form =>
            {
                List<ContainerListViewItem> rows = Ui.Items(Ui.Find<ContainerListView>(form, "containerListView1").Items).Where(i => i.Tag is Iscrizione).ToList();
                Assert.Equal(new[] { "1", "2", "3", "NG", "NG" }, rows.Select(r => ((Posizione)((ComboBox)r.SubItems[6].ItemControl).SelectedItem).ID));
                Assert.True(((CheckBox)rows[0].SubItems[10].ItemControl).Checked);
                Assert.Equal("ottima struttura", ((TextBox)rows[0].SubItems[13].ItemControl).Text);
                form.Close();
            });
            IscrizioniHandler.ResetCache();
            Iscrizione first = IscrizioniHandler.GetIscrizioni().Single(i => i.Posizione.ID == "1");
            Assert.Equal("ECC", first.Giudizio.ID);
            Assert.Equal("Y", first.CAC);
            main.Close();
        }
    }
}
