using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using ExpoCanina.Trial;
using GraphicWizard;
using Xunit;

namespace ExpoCanina.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsInTrialWithTheTwelveElementsEachOpeningItsForm()
        {
            FormMain main = Ui.StartInTrial();
            Assert.EndsWith(" Copia non registrata", main.Text);
            Assert.Equal(12, Ui.Find<Wizard>(main, "MainGraphicWizard1").Controls.OfType<GraphicWizardElementControl>().Count());

            List<string> opened = new List<string>();
            foreach (GraphicWizardUtility.GraphicWizardElements id in Enum.GetValues(typeof(GraphicWizardUtility.GraphicWizardElements)))
                Ui.Answering(() => Ui.Element(main, id), form => { opened.Add(Ui.IsMessageBox(form) ? Ui.MessageText(form) : form.GetType().Name); form.Close(); });
            Assert.Equal(new[] { "FormSettings", "FormWizardGiudici", "FormWizardRing", "Form_RingGenerator", "FormWizardData",
                "FormCoppie", "FormGruppi", "Form_PrimaVotazioneGenerator", "FormPrimaVotazione", "Form_DiplomiGenerator",
                "Form_ClassificaGenerator" }, opened.Take(11));
            Assert.Contains("Funzionalità non disponibile in versione demo", opened[11]);
            main.Close();
        }

        [Fact]
        public void RegistraRunsTheCheckAgainAndAWrongCodeIsRefused()
        {
            FormMain main = Ui.StartInTrial();
            Assert.False(Ui.Menu(main, "Visualizza dati").Enabled);
            List<string> messages = new List<string>();
            List<string> seen = Ui.Answering(Ui.Menu(main, "Registra").PerformClick, form =>
            {
                if (Ui.IsMessageBox(form))
                {
                    messages.Add(Ui.MessageText(form));
                    form.Close();
                    return;
                }
                Ui.Find<TextBox>(form, "textBox_Code").Text = "0000000000000000";
                Ui.Click(form, "Attiva");
                Ui.Click(form, "Prova");
            });
            Assert.Equal("Registrazione Expo Canina", seen[0]);
            Assert.Contains("Il codice immesso non è valido", messages.Single());
            Assert.True(ExpoCanina.Commons.StaticCommons.Trial.IsTrial);
            Assert.EndsWith(" Copia non registrata", main.Text);
            main.Close();
        }

        [Fact]
        public void TrialRulesWithoutAKey()
        {
            string keyFile = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ExpoCanina.key";
            SerializableInfos wrong = new SerializableInfos();
            wrong.Serial = new TrialManager().Serial;
            wrong.ActivationKey = "0000000000000000";
            KeyFileHandler.WriteFile(keyFile, wrong);
            try
            {
                TrialManager manager = new TrialManager();
                Assert.Equal(new[] { "Registrazione Expo Canina" }, Ui.Answering(manager.Check, form => Ui.Click(form, "Prova")));
                Assert.True(manager.IsTrial);
            }
            finally
            {
                File.Delete(keyFile);
            }
        }

        [Fact]
        public void CancellaDatiMostraEmptiesEntriesAndRankings()
        {
            FormMain main = Ui.StartInTrial();
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            ClassificaItem item = new ClassificaItem();
            item.Raggruppamento = PairQueryHandler.GetRaggruppamento("1");
            item.Primo = Sample.Entry("I1", Sample.Dog("C1", "Fido", owner), "1", "1R");
            item.PicturePrimo = new ImageObject { ID = "IMG1", Picture = new Bitmap(4, 4) };
            Assert.True(ClassificaHandler.SetClassificaItem(item));
            Iscrizione[] pair = { Sample.Entry("I2", Sample.Dog("C2", "Ada", owner), "Coppie"), Sample.Entry("I3", Sample.Dog("C3", "Bea", owner), "Coppie") };
            Assert.True(CoppieHandler.Insert(new Coppia { ID = "new", Iscrizioni = pair.ToList() }));

            List<string> seen = Ui.Answering(Ui.Menu(main, "Cancella dati Mostra").PerformClick,
                form => Ui.Click(form, form.Text == "Conferma cancellazione" ? "Yes" : "OK"));
            Assert.Equal(new[] { "Conferma cancellazione", "" }, seen);
            Assert.Empty(IscrizioniHandler.GetIscrizioni());
            Assert.Empty(ClassificaHandler.GetImageObjects());
            Assert.Single(ProprietariHandler.GetProprietari());
            // the pairs and the pictures' links went with their entries
            Assert.Equal(0, TestDatabase.Rows("Immagini_Iscrizioni"));
            Ui.Answering(() => Ui.Element(main, GraphicWizardUtility.GraphicWizardElements.Coppie), form =>
            {
                Assert.Empty(Ui.Find<Utilities.TreeListViewCtrl.ContainerListView>(form, "containerListView1").Items);
                form.Close();
            });
            main.Close();
        }

        [Fact]
        public void ArchiveIsSavedAndLoadedBack()
        {
            FormMain main = Ui.StartInTrial();
            Sample.Owner("P1", "Mario", "Rossi");
            string archive = Path.Combine(Path.GetTempPath(), "mostra-" + Guid.NewGuid().ToString("N") + ".exp");
            Ui.Answering(Ui.Menu(main, "Gestione archivi e recover").PerformClick, form =>
            {
                if (form is FormRecover)
                {
                    Ui.Answering(() => Ui.Click(form, "Salva archivio"), dialog => Ui.ChooseFile(dialog, archive));
                    Assert.Equal("Salvataggio avvenuto con successo", Ui.Find<Label>(form, "label_Message").Text);
                    Sample.Owner("P2", "Luigi", "Verdi");
                    Ui.Answering(() => Ui.Click(form, "Carica archivio"), dialog =>
                    {
                        if (Ui.IsMessageBox(dialog)) Ui.Click(dialog, "OK"); else Ui.ChooseFile(dialog, archive);
                    });
                    Assert.Equal("Caricamento avvenuto con successo", Ui.Find<Label>(form, "label_Message").Text);
                    form.Close();
                }
            });
            ProprietariHandler.ResetCache();
            Assert.Equal(new[] { "Rossi" }, ProprietariHandler.GetProprietari().Select(p => p.Cognome));
            main.Close();
        }

        [Fact]
        public void AboutOpens()
        {
            FormMain main = Ui.StartInTrial();
            List<string> seen = Ui.Answering(Ui.Menu(main, "About...").PerformClick, form => form.Close());
            Assert.Equal(new[] { "About Expo Canina" }, seen);
            main.Close();
        }
    }
}
