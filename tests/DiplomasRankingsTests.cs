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
using ExpoCanina.Output.GUI.UClassifica;
using Utilities.TreeListViewCtrl;
using Xunit;

namespace ExpoCanina.Tests
{
    public class DiplomasRankingsTests
    {
        private static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!condition() && DateTime.Now < until)
                Application.DoEvents();
            Assert.True(condition());
        }

        /// <summary>Entries I1.. of one owner in group 1 with the given positions; judge Anna on group 1.</summary>
        private static void Placed(params string[] positions)
        {
            Proprietario owner = Sample.Owner("P1", "Mario", "Rossi");
            for (int i = 0; i < positions.Length; i++)
                Sample.Entry("I" + (i + 1), Sample.Dog("C" + (i + 1), "Cane" + (i + 1), owner), "1", positions[i]);
            Sample.Judge("G1", "Anna", "Bianchi", "1");
        }

        /// <summary>The medal colours drawn at the first two medal places of a diploma.</summary>
        private static string Medals(Bitmap diploma)
        {
            return string.Join(",", new[] { 3700, 4150 }.Select(x => diploma.GetPixel(x, 1150).ToArgb())
                .Select(c => c == Color.Gold.ToArgb() ? "oro" : c == Color.Silver.ToArgb() ? "argento" : c == Color.Peru.ToArgb() ? "bronzo" : "-"));
        }

        [Fact]
        public void DiplomasGetTheMedalsOfTheirPosition()
        {
            FormMain main = Ui.StartInTrial();
            Statics.Settings.Project.Esposizione.IntestazioneHeaderDiploma = "Expo di Milano";
            Placed("1", "2", "3", "4", "2R", "NG");
            string file = Path.Combine(Path.GetTempPath(), "diplomi-" + Guid.NewGuid().ToString("N") + ".rtf");
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Diplomi), form =>
            {
                Ui.Find<Button>(form, "button_SelectAll").PerformClick();
                List<ContainerListViewItem> rows = Ui.Items(Ui.Find<ContainerListView>(form, "containerListView1").Items).Where(i => i.Tag is Iscrizione).ToList();
                // an entry that was not judged cannot be chosen
                Assert.Equal(new[] { true, true, true, true, true, false }, rows.Select(r => ((CheckBox)r.SubItems[5].ItemControl).Checked));
                Ui.Find<TextBox>(form, "textBox1").Text = file;
                Ui.Find<Button>(form, "button_Save").PerformClick();
                WaitFor(() => Ui.Find<Label>(form, "label_Text").Text == "Generazione documento completata");
                form.Close();
            });
            string rtf = File.ReadAllText(file);
            Assert.Contains("Expo di Milano", rtf);
            List<string> medals = RtfReader.Pictures(rtf).Select(Medals).ToList();
            Assert.Equal(new[] { "oro,-", "argento,-", "bronzo,-", "-,-", "argento,oro" }, medals);
            main.Close();
        }

        [Fact]
        public void RankingsWithPicturesAreSavedShownAgainAndPrinted()
        {
            FormMain main = Ui.StartInTrial();
            Placed("1R", "2R");
            Sample.Entry("I3", Sample.Dog("C3", "Cane3", ProprietariHandler.GetProprietario("P1")), "2", "BIS");
            string picture = Path.Combine(Path.GetTempPath(), "foto-" + Guid.NewGuid().ToString("N") + ".png");
            Bitmap photo = new Bitmap(40, 30);
            using (Graphics g = Graphics.FromImage(photo))
                g.Clear(Color.Teal);
            photo.Save(picture);
            string file = Path.Combine(Path.GetTempPath(), "classifica-" + Guid.NewGuid().ToString("N") + ".rtf");

            Action<Form, int> choose = (form, index) =>
            {
                ListView list = Ui.Find<ListView>(form, "listView1");
                list.Items[index].Selected = true;
                Ui.MouseClick(list);
            };
            Action<Form, string> load = (form, place) => Ui.Answering(Ui.Find<Button>(Ui.Find<UClassificaImageObject>(form, place), "button_Sfoglia").PerformClick,
                dialog => Ui.ChooseFile(dialog, picture));
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Classifica), form =>
            {
                choose(form, 1);
                Assert.False(Ui.Find<UClassificaImageObject>(form, "uClassificaImageObject_3R").Enabled);
                load(form, "uClassificaImageObject_1R");
                load(form, "uClassificaImageObject_2R");
                load(form, "uClassificaImageObject_BIS");
                Ui.Find<Button>(form, "button_SaveGUI").PerformClick();
                Ui.Find<Button>(form, "button_SaveGUI").PerformClick();
                choose(form, 0);
                load(form, "uClassificaImageObject_BestInShow");
                choose(form, 2);
                form.Close();
            });
            Ui.Answering(() => Ui.Element(main, GraphicWizardElements.Classifica), form =>
            {
                choose(form, 1);
                Assert.Equal(Color.Teal.ToArgb(), ((Bitmap)Ui.Find<PictureBox>(Ui.Find<UClassificaImageObject>(form, "uClassificaImageObject_1R"), "pictureBox_Image").Image).GetPixel(5, 5).ToArgb());
                Assert.Null(Ui.Find<PictureBox>(Ui.Find<UClassificaImageObject>(form, "uClassificaImageObject_3R"), "pictureBox_Image").Image);
                Ui.Find<TextBox>(form, "textBox1").Text = file;
                Ui.Find<Button>(form, "button_Save").PerformClick();
                WaitFor(() => Ui.Find<Label>(form, "label_Text").Text == "Generazione documento completata");
                form.Close();
            });
            string rtf = File.ReadAllText(file);
            int bis = rtf.IndexOf("Best in Show"), group = rtf.IndexOf("Raggruppamento Gruppo 1");
            Assert.True(bis > 0 && group > bis);
            Assert.Contains("3 - Cane3", rtf.Substring(bis, group - bis));
            Assert.Contains("Primo: 1 - Cane1", rtf.Substring(group));
            Assert.Contains("Secondo: 2 - Cane2", rtf.Substring(group));
            // a group with fewer than three places gives only those; the Best in Show is also
            // first of its own group; a group with no places does not show
            Assert.DoesNotContain("Terzo:", rtf);
            Assert.Contains("Primo: 3 - Cane3", rtf.Substring(rtf.IndexOf("Raggruppamento Gruppo 2")));
            Assert.DoesNotContain("Raggruppamento Gruppo 3", rtf);
            Assert.Equal(4, RtfReader.Pictures(rtf).Count(p => p.GetPixel(5, 5).ToArgb() == Color.Teal.ToArgb()));
            // each save replaced the pictures, and their links went with them
            Assert.Equal(2, TestDatabase.Rows("Immagini_Iscrizioni"));
            Assert.Equal(1, TestDatabase.Rows("Immagini_BIS"));
            Assert.Equal(1, TestDatabase.Rows("Immagini_Gruppi"));
            main.Close();
        }
    }
}
