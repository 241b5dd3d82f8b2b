using ExpoCanina.GraphicWizardUtility;
using GraphicWizard;
using System.Collections.Generic;
using System.Drawing;

namespace ExpoCanina.GraphicWizardUtility
{
    /// <summary>
    /// Stateless helper. Every call builds all twelve steps anew and reassigns the wizard's element
    /// list, descriptor settings and background. With a null wizard the list is still built, and
    /// the NullReferenceException comes at the first access to the wizard.
    /// </summary>
    public static class GraphicWizardFiller
    {
        /// <summary>
        /// Popola il wizard grafico con gli elementi, il descrittore e lo sfondo
        /// </summary>
        /// <param name="wizard">Wizard grafico da popolare</param>
        public static void FillGraphicWizard(Wizard wizard)
        {
          List<GraphicWizardElement> list = new List<GraphicWizardElement>();
          //Setta le impostazioni generali
          GraphicWizardElement element = new GraphicWizardElement();
          element.Id = 1;
          // Locations are absolute pixel positions on the wizard surface. Across all twelve steps
          // they range from x 5 to 840 and y 0 to 470.
          element.Location = new Point(5, 470);
          element.Name = "Impostazioni";
          // Text is left empty for every element, so the wording lives only in Name and
          // Description.
          element.Text = "";
          element.Visible = true;
          element.Enabled = true;
          // Each element carries three images: the plain one, the "d" one for the disabled state
          // and the "s" one for mouse-over.
          element.NormalImage = ResourceGraphicWizard._1;
          element.DisabledImage = ResourceGraphicWizard._1d;
          element.OverImage = ResourceGraphicWizard._1s;
          element.Description = "Visualizza il form per la modifica delle impostazioni generali";
          list.Add(element);
          //Setta i giudici e relativi raggruppamenti
          GraphicWizardElement element1 = new GraphicWizardElement();
          element1.Id = 2;
          element1.Location = new Point(215, 450);
          element1.Name = "Giudici";
          element1.Text = "";
          element1.Visible = true;
          element1.Enabled = true;
          element1.NormalImage = ResourceGraphicWizard._2;
          element1.DisabledImage = ResourceGraphicWizard._2d;
          element1.OverImage = ResourceGraphicWizard._2s;
          element1.Description = "Visualizza il form per l'impostazione dei giudici e raggruppamenti associati";
          list.Add(element1);
          //Setta i ring e relativi raggruppamenti
          GraphicWizardElement element2 = new GraphicWizardElement();
          element2.Id = 3;
          element2.Location = new Point(100, 300);
          element2.Name = "Ring";
          element2.Text = "";
          element2.Visible = true;
          element2.Enabled = true;
          // From here on the image number differs from the Id. Id 3 uses _8, Id 4 uses _9, and Ids
          // 5 to 9 use _3 to _7. Only Ids 1, 2 and 10 to 12 match their resource number.
          element2.NormalImage = ResourceGraphicWizard._8;
          element2.DisabledImage = ResourceGraphicWizard._8d;
          element2.OverImage = ResourceGraphicWizard._8s;
          element2.Description = "Visualizza il form per l'impostazione dei ring e raggruppamenti associati";
          list.Add(element2);
          //Setta la stampa del prospetto dei ring
          GraphicWizardElement element8 = new GraphicWizardElement();
          // Ids follow the order of insertion, 1 to 12, not the variable suffix. element8 is added
          // fourth and so gets Id 4, while element3 to element7 take Ids 5 to 9.
          element8.Id = 4;
          element8.Location = new Point(310, 280);
          element8.Name = "Ring stampa";
          element8.Text = "";
          element8.Visible = true;
          element8.Enabled = true;
          element8.NormalImage = ResourceGraphicWizard._9;
          element8.DisabledImage = ResourceGraphicWizard._9d;
          element8.OverImage = ResourceGraphicWizard._9s;
          element8.Description = "Stampa il prospetto di accoglienza per i ring";
          list.Add(element8);

          //Setta le iscrizioni
          GraphicWizardElement element3 = new GraphicWizardElement();
          element3.Id = 5;
          element3.Location = new Point(195, 145);
          element3.Name = "Iscrizioni";
          element3.Text = "";
          element3.Visible = true;
          element3.Enabled = true;
          element3.NormalImage = ResourceGraphicWizard._3;
          element3.DisabledImage = ResourceGraphicWizard._3d;
          element3.OverImage = ResourceGraphicWizard._3s;
          element3.Description = "Visualizza il form per la creazione o la modifica delle iscrizioni";
          list.Add(element3);
          //Setta le coppie
          GraphicWizardElement element4 = new GraphicWizardElement();
          element4.Id = 6;
          element4.Location = new Point(445, 130);
          element4.Name = "Coppie";
          element4.Text = "";
          element4.Visible = true;
          element4.Enabled = true;
          element4.NormalImage = ResourceGraphicWizard._4;
          element4.DisabledImage = ResourceGraphicWizard._4d;
          element4.OverImage = ResourceGraphicWizard._4s;
          element4.Description = "Imposta e modifica le coppie";
          list.Add(element4);
          //Setta i gruppi
          GraphicWizardElement element5 = new GraphicWizardElement();
          element5.Id = 7;
          element5.Location = new Point(280, 0);
          element5.Name = "Gruppi";
          element5.Text = "";
          element5.Visible = true;
          element5.Enabled = true;
          element5.NormalImage = ResourceGraphicWizard._5;
          element5.DisabledImage = ResourceGraphicWizard._5d;
          element5.OverImage = ResourceGraphicWizard._5s;
          element5.Description = "Imposta e modifica i gruppi";
          list.Add(element5);
          //Setta le schede
          GraphicWizardElement element6 = new GraphicWizardElement();
          element6.Id = 8;
          element6.Location = new Point(600, 470);
          element6.Name = "Schede";
          element6.Text = "";
          element6.Visible = true;
          element6.Enabled = true;
          element6.NormalImage = ResourceGraphicWizard._6;
          element6.DisabledImage = ResourceGraphicWizard._6d;
          element6.OverImage = ResourceGraphicWizard._6s;
          element6.Description = "Genera le schede di valutazione";
          list.Add(element6);
          //Setta i giudizi
          GraphicWizardElement element7 = new GraphicWizardElement();
          element7.Id = 9;
          element7.Location = new Point(790, 450);
          element7.Name = "Giudizi";
          element7.Text = "";
          element7.Visible = true;
          element7.Enabled = true;
          element7.NormalImage = ResourceGraphicWizard._7;
          element7.DisabledImage = ResourceGraphicWizard._7d;
          element7.OverImage = ResourceGraphicWizard._7s;
          element7.Description = "Imposta i giudizi";
          list.Add(element7);
          //Setta i diplomi
          GraphicWizardElement element9 = new GraphicWizardElement();
          element9.Id = 10;
          element9.Location = new Point(600, 300);
          element9.Name = "Diplomi";
          element9.Text = "";
          element9.Visible = true;
          element9.Enabled = true;
          element9.NormalImage = ResourceGraphicWizard._10;
          element9.DisabledImage = ResourceGraphicWizard._10d;
          element9.OverImage = ResourceGraphicWizard._10s;
          element9.Description = "Genera i diplomi";
          list.Add(element9);
          //Setta le classifiche
          GraphicWizardElement element10 = new GraphicWizardElement();
          element10.Id = 11;
          element10.Location = new Point(840, 295);
          element10.Name = "Classifica";
          element10.Text = "";
          element10.Visible = true;
          element10.Enabled = true;
          element10.NormalImage = ResourceGraphicWizard._11;
          element10.DisabledImage = ResourceGraphicWizard._11d;
          element10.OverImage = ResourceGraphicWizard._11s;
          element10.Description = "Genera la classifica";
          list.Add(element10);
          //Setta le pagine web
          GraphicWizardElement element11 = new GraphicWizardElement();
          element11.Id = 12;
          element11.Location = new Point(720, 130);
          element11.Name = "Web";
          element11.Text = "";
          element11.Visible = true;
          element11.Enabled = true;
          element11.NormalImage = ResourceGraphicWizard._12;
          element11.DisabledImage = ResourceGraphicWizard._12d;
          element11.OverImage = ResourceGraphicWizard._12s;
          element11.Description = "Gestione spazio web";
          list.Add(element11);

          //Aggiunge i descrittori
          wizard.WizardElements = list;
          // The descriptor box spans x 600 to 860 and y 10 to 130 (10 + 120), so its bottom edge
          // lines up with the top of the Web element placed at (720, 130).
          wizard.Descriptor.Location = new Point(600, 10);
          wizard.Descriptor.Size = new Size(260, 120);
          wizard.Descriptor.TextFont = new Font("Times New Roman", 14);
          wizard.Descriptor.Visible = true;

          // The white colour fills whatever area the background image leaves uncovered.
          wizard.BackColor = System.Drawing.Color.White;
          wizard.BackgroundImage = ResourceGraphicWizard.Sfondo;

          // Called once, last, after the element list, descriptor and background have all been
          // assigned.
          wizard.RefreshWizard();
        }

    }
}
