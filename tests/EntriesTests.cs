using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using ExpoCanina.GraphicWizardUtility;
using Xunit;

namespace ExpoCanina.Tests
{
    public class EntriesTests
    {
        [Fact]
        public void OwnersDogsAndEntriesAreEnteredThroughTheWizard()
        {
            FormMain main = Ui.StartInTrial();
            TestDatabase.Execute("INSERT INTO Nations VALUES ('FR', 'Francia'); INSERT INTO Regions VALUES ('VDA', 'Valle d''Aosta', 'IT')");
            List<string> warnings = new List<string>();
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Iscrizioni), form =>
            {
                ReportWizard wizard = ((FormWizardData)form).reportWizard1;
                Button next = Ui.Find<Button>(wizard, "button_Next");
                WizardPage owners = Ui.Page(wizard);
                Assert.IsType<WizardPage_Proprietari>(owners);

                // a region with no cities, or a nation with no regions, leaves the lists below it empty
                ComboBox nazione = Ui.Find<ComboBox>(owners, "comboBox_Nazione"), regione = Ui.Find<ComboBox>(owners, "comboBox_Regione");
                regione.SelectedItem = regione.Items.Cast<Region>().Single(r => r.ID == "VDA");
                Assert.Empty(Ui.Find<ComboBox>(owners, "comboBox_Citta").Items);
                nazione.SelectedItem = nazione.Items.Cast<Country>().Single(c => c.ID == "FR");
                Assert.Empty(regione.Items);
                Assert.Empty(Ui.Find<ComboBox>(owners, "comboBox_Citta").Items);
                nazione.SelectedItem = nazione.Items.Cast<Country>().Single(c => c.ID == "IT");

                // an owner with an empty name is refused with its label
                Ui.Type(owners, "textBox_Cognome", "Rossi");
                Ui.Insert(owners);
                Assert.True(Ui.Find<Label>(owners, "label_Error_Name").Visible);
                Assert.Empty(ProprietariHandler.GetProprietari());
                // Next with no owner chosen stays on the page
                warnings.AddRange(Ui.Answering(next.PerformClick, box => { warnings.Add(Ui.MessageText(box)); box.Close(); }));
                Assert.Same(owners, Ui.Page(wizard));

                Ui.Type(owners, "textBox_Nome", "Anna");
                Ui.Type(owners, "textBox_Cognome", "Bianchi");
                Ui.Insert(owners);
                Ui.Type(owners, "textBox_Nome", "Mario");
                Ui.Type(owners, "textBox_Cognome", "Rossi");
                Ui.Insert(owners);
                next.PerformClick();

                WizardPage dogs = Ui.Page(wizard);
                Assert.IsType<WizardPage_Cani>(dogs);
                foreach (string dog in new[] { "Fido", "Argo" })
                {
                    Ui.Type(dogs, "textBox_Nome", dog);
                    Ui.Insert(dogs);
                }
                next.PerformClick();

                WizardPage entries = Ui.Page(wizard);
                Assert.IsType<WizardPage_Iscrizioni>(entries);
                // the category is required
                Ui.Insert(entries);
                Assert.True(Ui.Find<Label>(entries, "label_Error_Categoria").Visible);
                Ui.Find<ComboBox>(entries, "comboBox_Categoria").SelectedIndex = 3;
                Ui.Insert(entries);
                Ui.Find<Button>(wizard, "button_Previous").PerformClick();
                Assert.Same(dogs, Ui.Page(wizard));
                Ui.Find<ListView>(dogs, "listView_Items").Items.Cast<ListViewItem>().First(i => i.Text == "Fido").Selected = true;
                next.PerformClick();
                Ui.Find<ComboBox>(entries, "comboBox_Categoria").SelectedIndex = 3;
                Ui.Insert(entries);
                Ui.Find<Button>(wizard, "button_Finish").PerformClick();
            });
            Assert.Equal(new[] { "Selezionare un proprietario" }, warnings.Where(w => w != "Attenzione"));

            IscrizioniHandler.ResetCache();
            List<Iscrizione> iscrizioni = IscrizioniHandler.GetIscrizioni().OrderBy(i => i.Progressivo).ToList();
            Assert.Equal(new[] { "1", "2" }, iscrizioni.Select(i => i.Progressivo));
            Assert.Equal(new[] { "Argo", "Fido" }, iscrizioni.Select(i => i.Cane.Nome));
            Assert.All(iscrizioni, i => Assert.Equal("Rossi", i.Cane.Proprietario.Cognome));
            // an entry goes by default to the group of the dog's breed
            Assert.All(iscrizioni, i => Assert.Equal(i.Cane.Razza.Raggruppamento.ID, i.Raggruppamento.ID));
            Assert.Equal(2, ProprietariHandler.GetProprietari().Count);

            // after a restart the owners are listed again; Cancel closes the wizard
            main.Close();
            main = Ui.StartInTrial(false);
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Iscrizioni), form =>
            {
                ReportWizard wizard = ((FormWizardData)form).reportWizard1;
                Assert.Equal(new[] { "Anna", "Mario" }, Ui.Find<ListView>(Ui.Page(wizard), "listView_Items").Items.Cast<ListViewItem>().Select(i => i.Text));
                Ui.Find<Button>(wizard, "button_Cancel").PerformClick();
                Assert.False(form.Visible);
            });
            main.Close();
        }
    }
}
