/*
 * Builds the twelve clickable elements of the graphic wizard and lays them out on the wizard
 * surface. Each element gets an int id cast from the GraphicWizardElements enum, a fixed pixel
 * location, a name, empty text, visible and enabled flags, a normal, disabled and hover image from
 * ResourceGraphicWizard, and a description string. The elements are gathered into one list and
 * handed to the wizard. The method then positions the descriptor box, sets the background color
 * and image, and only then calls RefreshWizard.
 */
using ExpoCanina.GraphicWizardUtility;
using GraphicWizard;
using System.Collections.Generic;
using System.Drawing;

namespace ExpoCanina.GraphicWizardUtility
{
    /// <summary>
    /// Stateless static helper: every call to FillGraphicWizard creates new element objects and
    /// replaces the wizard's element list, so calling it again rebuilds the whole layout rather
    /// than adding to it.
    /// </summary>
    public static class GraphicWizardFiller
    {
        /// <summary>
        /// Popola il wizard grafico con gli elementi, il descrittore e lo sfondo
        /// </summary>
        /// <param name="wizard">Wizard grafico da popolare</param>
        public static void FillGraphicWizard(Wizard wizard)
        {
          // Elements appear in this list in the order they are added below, which is neither id
          // order nor screen order; nothing here sorts the list.
          List<GraphicWizardElement> list = new List<GraphicWizardElement>();
          //Setta le impostazioni generali
          GraphicWizardElement impostazioniGenerali = new GraphicWizardElement();
          // The enum value is stored as a plain int, and nothing here checks that two elements get
          // distinct ids, so a repeated enum member would go unnoticed.
          impostazioniGenerali.Id = (int)GraphicWizardElements.ImpostazioniGenerali;
          // Locations are absolute x, y pixel offsets on the wizard. Across the elements below, x
          // runs from 5 to 840 and y from 0 to 470, so the wizard surface must be at least that
          // large for every element to show.
          impostazioniGenerali.Location = new Point(5, 470);
          impostazioniGenerali.Name = "Impostazioni";
          // Text is set to the empty string on this element and on every element after it; the
          // label string is held in Name instead.
          impostazioniGenerali.Text = "";
          impostazioniGenerali.Visible = true;
          impostazioniGenerali.Enabled = true;
          // Every element takes a matching triple of images from the resource class: the base
          // resource for NormalImage, the same name with a "d" suffix for DisabledImage, and with
          // an "s" suffix for OverImage.
          impostazioniGenerali.NormalImage = ResourceGraphicWizard._1;
          impostazioniGenerali.DisabledImage = ResourceGraphicWizard._1d;
          impostazioniGenerali.OverImage = ResourceGraphicWizard._1s;
          impostazioniGenerali.Description = "Visualizza il form per la modifica delle impostazioni generali";
          list.Add(impostazioniGenerali);
          //Setta i giudici e relativi raggruppamenti
          GraphicWizardElement giudiciExpo = new GraphicWizardElement();
          giudiciExpo.Id = (int)GraphicWizardElements.GiudiciExpo;
          giudiciExpo.Location = new Point(215, 450);
          giudiciExpo.Name = "Giudici";
          giudiciExpo.Text = "";
          giudiciExpo.Visible = true;
          giudiciExpo.Enabled = true;
          giudiciExpo.NormalImage = ResourceGraphicWizard._2;
          giudiciExpo.DisabledImage = ResourceGraphicWizard._2d;
          giudiciExpo.OverImage = ResourceGraphicWizard._2s;
          giudiciExpo.Description = "Visualizza il form per l'impostazione dei giudici e raggruppamenti associati";
          list.Add(giudiciExpo);
          //Setta i ring e relativi raggruppamenti
          GraphicWizardElement ringExpo = new GraphicWizardElement();
          // The ring elements are added third and fourth but use image sets 8 and 9, while
          // Iscrizioni uses set 3. Image numbers therefore do not follow list order, and changing
          // an element's images means checking each resource name by hand.
          ringExpo.Id = (int)GraphicWizardElements.RingExpo;
          ringExpo.Location = new Point(100, 300);
          ringExpo.Name = "Ring";
          ringExpo.Text = "";
          ringExpo.Visible = true;
          ringExpo.Enabled = true;
          ringExpo.NormalImage = ResourceGraphicWizard._8;
          ringExpo.DisabledImage = ResourceGraphicWizard._8d;
          ringExpo.OverImage = ResourceGraphicWizard._8s;
          ringExpo.Description = "Visualizza il form per l'impostazione dei ring e raggruppamenti associati";
          list.Add(ringExpo);
          //Setta la stampa del prospetto dei ring
          GraphicWizardElement outputRing = new GraphicWizardElement();
          outputRing.Id = (int)GraphicWizardElements.OutputRing;
          outputRing.Location = new Point(310, 280);
          outputRing.Name = "Ring stampa";
          outputRing.Text = "";
          outputRing.Visible = true;
          outputRing.Enabled = true;
          outputRing.NormalImage = ResourceGraphicWizard._9;
          outputRing.DisabledImage = ResourceGraphicWizard._9d;
          outputRing.OverImage = ResourceGraphicWizard._9s;
          outputRing.Description = "Stampa il prospetto di accoglienza per i ring";
          list.Add(outputRing);

          //Setta le iscrizioni
          GraphicWizardElement iscrizioni = new GraphicWizardElement();
          iscrizioni.Id = (int)GraphicWizardElements.Iscrizioni;
          iscrizioni.Location = new Point(195, 145);
          iscrizioni.Name = "Iscrizioni";
          iscrizioni.Text = "";
          iscrizioni.Visible = true;
          iscrizioni.Enabled = true;
          iscrizioni.NormalImage = ResourceGraphicWizard._3;
          iscrizioni.DisabledImage = ResourceGraphicWizard._3d;
          iscrizioni.OverImage = ResourceGraphicWizard._3s;
          iscrizioni.Description = "Visualizza il form per la creazione o la modifica delle iscrizioni";
          list.Add(iscrizioni);
          //Setta le coppie
          GraphicWizardElement coppie = new GraphicWizardElement();
          coppie.Id = (int)GraphicWizardElements.Coppie;
          coppie.Location = new Point(445, 130);
          coppie.Name = "Coppie";
          coppie.Text = "";
          coppie.Visible = true;
          coppie.Enabled = true;
          coppie.NormalImage = ResourceGraphicWizard._4;
          coppie.DisabledImage = ResourceGraphicWizard._4d;
          coppie.OverImage = ResourceGraphicWizard._4s;
          coppie.Description = "Imposta e modifica le coppie";
          list.Add(coppie);
          //Setta i gruppi
          GraphicWizardElement gruppi = new GraphicWizardElement();
          gruppi.Id = (int)GraphicWizardElements.Gruppi;
          // Gruppi sits at y 0, the top edge of the layout. Together with Coppie at y 130 and
          // Iscrizioni at y 145, it forms the upper row of elements.
          gruppi.Location = new Point(280, 0);
          gruppi.Name = "Gruppi";
          gruppi.Text = "";
          gruppi.Visible = true;
          gruppi.Enabled = true;
          gruppi.NormalImage = ResourceGraphicWizard._5;
          gruppi.DisabledImage = ResourceGraphicWizard._5d;
          gruppi.OverImage = ResourceGraphicWizard._5s;
          gruppi.Description = "Imposta e modifica i gruppi";
          list.Add(gruppi);
          //Setta le schede
          GraphicWizardElement schede = new GraphicWizardElement();
          schede.Id = (int)GraphicWizardElements.Schede;
          // Schede shares y 470 with Impostazioni at x 5, placing the two at the same height on
          // opposite sides of the lower row.
          schede.Location = new Point(600, 470);
          schede.Name = "Schede";
          schede.Text = "";
          schede.Visible = true;
          schede.Enabled = true;
          schede.NormalImage = ResourceGraphicWizard._6;
          schede.DisabledImage = ResourceGraphicWizard._6d;
          schede.OverImage = ResourceGraphicWizard._6s;
          schede.Description = "Genera le schede di valutazione";
          list.Add(schede);
          //Setta i giudizi
          GraphicWizardElement votazioni = new GraphicWizardElement();
          votazioni.Id = (int)GraphicWizardElements.Votazioni;
          votazioni.Location = new Point(790, 450);
          votazioni.Name = "Giudizi";
          votazioni.Text = "";
          votazioni.Visible = true;
          votazioni.Enabled = true;
          votazioni.NormalImage = ResourceGraphicWizard._7;
          votazioni.DisabledImage = ResourceGraphicWizard._7d;
          votazioni.OverImage = ResourceGraphicWizard._7s;
          votazioni.Description = "Imposta i giudizi";
          list.Add(votazioni);
          //Setta i diplomi
          GraphicWizardElement diplomi = new GraphicWizardElement();
          diplomi.Id = (int)GraphicWizardElements.Diplomi;
          diplomi.Location = new Point(600, 300);
          diplomi.Name = "Diplomi";
          diplomi.Text = "";
          diplomi.Visible = true;
          diplomi.Enabled = true;
          // Diplomi and Classifica use image sets 10 and 11. Their y values, 300 and 295, put them
          // roughly level with Ring at y 300 and Ring stampa at y 280.
          diplomi.NormalImage = ResourceGraphicWizard._10;
          diplomi.DisabledImage = ResourceGraphicWizard._10d;
          diplomi.OverImage = ResourceGraphicWizard._10s;
          diplomi.Description = "Genera i diplomi";
          list.Add(diplomi);
          //Setta le classifiche
          GraphicWizardElement classifica = new GraphicWizardElement();
          classifica.Id = (int)GraphicWizardElements.Classifica;
          classifica.Location = new Point(840, 295);
          classifica.Name = "Classifica";
          classifica.Text = "";
          classifica.Visible = true;
          classifica.Enabled = true;
          classifica.NormalImage = ResourceGraphicWizard._11;
          classifica.DisabledImage = ResourceGraphicWizard._11d;
          classifica.OverImage = ResourceGraphicWizard._11s;
          classifica.Description = "Genera la classifica";
          list.Add(classifica);
          //Setta le pagine web
          GraphicWizardElement web = new GraphicWizardElement();
          web.Id = (int)GraphicWizardElements.Web;
          // Web is the last element added, so it is also the last entry in the list assigned to
          // the wizard.
          web.Location = new Point(720, 130);
          web.Name = "Web";
          web.Text = "";
          web.Visible = true;
          web.Enabled = true;
          web.NormalImage = ResourceGraphicWizard._12;
          web.DisabledImage = ResourceGraphicWizard._12d;
          web.OverImage = ResourceGraphicWizard._12s;
          web.Description = "Gestione spazio web";
          list.Add(web);

          //Aggiunge i descrittori
          wizard.WizardElements = list;
          // The descriptor box spans x 600 to 860 and y 10 to 130 (10 + 120), so its bottom edge
          // lines up with the top of the Web impostazioniGenerali placed at (720, 130).
          wizard.Descriptor.Location = new Point(600, 10);
          wizard.Descriptor.Size = new Size(260, 120);
          // The Font(string, float) constructor measures size in points by default, so the
          // descriptor text is 14 pt Times New Roman. A new Font object is created on each call to
          // this method.
          wizard.Descriptor.TextFont = new Font("Times New Roman", 14);
          // The descriptor is the only wizard part set visible here; whether each element shows is
          // controlled by its own Visible flag, which is set to true for every element above.
          wizard.Descriptor.Visible = true;

          // A solid white BackColor is set alongside the background image, the Sfondo resource
          // assigned on the next line.
          wizard.BackColor = System.Drawing.Color.White;
          wizard.BackgroundImage = ResourceGraphicWizard.Sfondo;

          // Called once, last, after the impostazioniGenerali list, descriptor and background have all been
          // assigned.
          wizard.RefreshWizard();
        }

    }
}
