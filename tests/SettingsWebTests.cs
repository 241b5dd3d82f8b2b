using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using EXPOCANINA_Web;
using ExpoCanina.GraphicWizardUtility;
using ExpoCanina.Output;
using Xunit;

namespace ExpoCanina.Tests
{
    public class SettingsWebTests
    {
        [Fact]
        public void SettingsAreSavedKeptAfterARestartAndPrintedOnDiplomas()
        {
            FormMain main = Ui.StartInTrial();
            string logo = Path.Combine(Path.GetTempPath(), "logo-" + Guid.NewGuid().ToString("N") + ".png");
            Bitmap picture = new Bitmap(40, 30);
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(Color.Teal);
            picture.Save(logo);
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.ImpostazioniGenerali), form =>
            {
                Ui.Type(form, "textBox_Nome", "Expo di Milano");
                Ui.Type(form, "textBox_Luogo", "Milano");
                Ui.Find<DateTimePicker>(form, "dateTimePicker_Data").Value = new DateTime(2026, 6, 7);
                Ui.Type(form, "textBox_IntestazioneDiploma", "ENCI");
                Ui.Type(form, "textBox_MostraID", "MI2026");
                Ui.Type(form, "textBox_UserName", "gruppo.milano");
                Ui.Type(form, "textBox_EmailSmtp", "127.0.0.1");
                ((FormSettings)form).LoadLogo(logo);
                Ui.Find<Button>(form, "button_Save").PerformClick();
                Assert.Equal("Impostazioni salvate", Ui.Find<Label>(form, "label_Message").Text);
                form.Close();
            });
            Assert.Equal("127.0.0.1", Statics.Settings.EmailAccountSMtpServer);
            main.Close();

            Statics.Settings.Project = new Project();
            main = Ui.StartInTrial(false);
            Project project = Statics.Settings.Project;
            Assert.Equal("Expo di Milano", project.Esposizione.Nome);
            Assert.Equal(new DateTime(2026, 6, 7), project.Esposizione.DataEsposizione.Date);
            Assert.Equal("MI2026", project.Mostra.ID);
            Assert.Equal("gruppo.milano", project.User.UserName);
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.ImpostazioniGenerali), form =>
            {
                Assert.Equal("Milano", Ui.Find<TextBox>(form, "textBox_Luogo").Text);
                form.Close();
            });

            // the logo is drawn centred on x 2450 from y 530 on each diploma
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            Iscrizione entry = Sample.Entry("I1", Sample.Dog("C1", "Fido", owner), "1", "1");
            Bitmap diploma = RtfReader.Pictures(ProspettoDiplomiGenerator.GeneraProspettoVotazioni(new List<Iscrizione> { entry }))[0];
            Assert.Equal(Color.Teal.ToArgb(), diploma.GetPixel(2450, 545).ToArgb());
            main.Close();
        }

        [Fact]
        public void WebSpaceOperationsRunAgainstTheService()
        {
            TestDatabase.Fresh();
            string id = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Project project = Statics.Settings.Project;
            project.User.UserName = "utente" + id;
            project.User.Password = "segreta";
            project.User.Nome = "Mario";
            project.User.Cognome = "Rossi";
            project.Mostra.ID = id;
            project.Mostra.Nome = "Expo";
            project.Mostra.Luogo = "Milano";

            using (FormWeb web = new FormWeb())
            {
                Assert.True(web.CreaUtente().OperationSuccess);
                Assert.Equal("Utente già esistente", web.CreaUtente().Message);
                Assert.True(web.ModificaUtente().OperationSuccess);

                // the show is refused with a wrong password
                project.User.Password = "sbagliata";
                Assert.False(web.CreaMostra().OperationSuccess);
                project.User.Password = "segreta";
                WSOperationResult created = web.CreaMostra();
                Assert.True(created.OperationSuccess);
                Assert.Equal("http://127.0.0.1/expocanina/" + id + "/", created.ResultObj);
                Assert.Equal(created.ResultObj, web.Indirizzo().ResultObj);

                // a DB bigger than one chunk is sent in chunks and stored whole
                File.AppendAllText(Statics.Settings.ConnectionFileName, new string('x', 3 * 64 * 1024));
                Assert.True(web.AggiornaDatiMostra().OperationSuccess);
                string stored = Path.Combine(Path.GetTempPath(), "ExpoCaninaWeb", id + ".dat");
                Assert.Equal(File.ReadAllBytes(Statics.Settings.ConnectionFileName), File.ReadAllBytes(stored));

                Assert.True(web.CancellaMostra().OperationSuccess);
                Assert.False(File.Exists(stored));
                Assert.Equal("Mostra inesistente", web.CancellaMostra().Message);
                Assert.True(web.CancellaUtente().OperationSuccess);
                Assert.False(web.CancellaUtente().OperationSuccess);
                ListBox messages = Ui.Find<ListBox>(web, "listBox_Messages");
                Assert.Equal(11, messages.Items.Count);
                Assert.Equal("Errore: Utente o password non validi", messages.Items[10]);
            }
        }
    }
}
