using System;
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
                // a file that is no picture is refused; the logo then loads
                Ui.Answering(Ui.Find<Button>(form, "button_Logo").PerformClick, dialog => Ui.ChooseFile(dialog, Statics.Settings.ConnectionFileName));
                Assert.Equal("Impossibile caricare l'immagine", Ui.Find<Label>(form, "label_Message").Text);
                Ui.Answering(Ui.Find<Button>(form, "button_Logo").PerformClick, dialog => Ui.ChooseFile(dialog, logo));
                Assert.Equal("", Ui.Find<Label>(form, "label_Message").Text);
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
            Bitmap diploma = RtfReader.Pictures(ProspettoDiplomiGenerator.GeneraProspettoDiplomi(new List<Iscrizione> { entry }))[0];
            Assert.Equal(Color.Teal.ToArgb(), diploma.GetPixel(2450, 545).ToArgb());
            main.Close();
        }

        [Fact]
        public void WebSpaceTakesTheUserTheShowAndItsData()
        {
            TestDatabase.Fresh();
            string id = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Project project = Statics.Settings.Project;
            project.User.UserName = "utente" + id;
            project.User.Password = "segreta";
            project.Mostra.ID = id;
            // a DB bigger than the service's buffer is sent in chunks
            File.AppendAllText(Statics.Settings.ConnectionFileName, new string('x', 3 * 64 * 1024));

            using (FormWeb web = new FormWeb())
            {
                web.Show();
                foreach (string button in new[] { "Crea utente", "Crea mostra", "Invia dati mostra" })
                    Ui.Click(web, button);
                Assert.Equal(new[] { "OK: Utente creato", "OK: Mostra creata http://127.0.0.1/expocanina/" + id + "/", "OK: Dati della mostra aggiornati" },
                    Ui.Find<ListBox>(web, "listBox_Messages").Items.Cast<string>());
            }
            string stored = Path.Combine(Path.GetTempPath(), "ExpoCaninaWeb", id + ".dat");
            Assert.Equal(File.ReadAllBytes(Statics.Settings.ConnectionFileName), File.ReadAllBytes(stored));
        }
    }
}
