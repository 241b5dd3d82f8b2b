/*
 * Shows a ring selector control (uRing1) as one step of a report wizard and moves the chosen ring
 * into a ReportWizardDataRing object. On every wizard callback the page asks for the current data
 * object through GetFillingObjectReference_EventInvoke instead of relying on a stored copy.
 * ActivationNotify and Reset only record that object, while Prev, Next and Finish read the
 * selector into it through GetGui. Next is the only callback that can refuse navigation: it blocks
 * until a ring has been set. Building the page also resets the caches of several database
 * handlers.
 */
namespace ExpoCanina {
	#region Using directives

	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ExpoCanina.GUI;
	using Utilities.TreeListViewCtrl;
	#endregion

	/// <summary>
	/// Wizard page for selecting a ring.
	/// </summary>
	public class WizardPage_Ring : WizardPage { 
	
		#region Fields
		/// <summary>
		/// Last data object passed through SetGui or GetGui; it stays null until the page is first
		/// activated, reset or left.
		/// </summary>
		private ReportWizardDataRing _ReportWizardData = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private ContainerListViewColumnHeader containerListViewColumnHeader28;
		private ContainerListViewColumnHeader containerListViewColumnHeader29;
		private ContainerListViewColumnHeader containerListViewColumnHeader32;
		private ContainerListViewColumnHeader containerListViewColumnHeader35;
		private ContainerListViewColumnHeader containerListViewColumnHeader36;
		private ContainerListViewColumnHeader containerListViewColumnHeader33;
		private ContainerListViewColumnHeader containerListViewColumnHeader34;
		private ContainerListViewColumnHeader containerListViewColumnHeader23;
		private ContainerListViewColumnHeader containerListViewColumnHeader24;
		private ContainerListViewColumnHeader containerListViewColumnHeader25;
		private ContainerListViewColumnHeader containerListViewColumnHeader30;
		private ContainerListViewColumnHeader containerListViewColumnHeader31;
		private ContainerListViewColumnHeader containerListViewColumnHeader20;
		private ContainerListViewColumnHeader containerListViewColumnHeader18;
		private ContainerListViewColumnHeader containerListViewColumnHeader19;
		private ContainerListViewColumnHeader containerListViewColumnHeader21;
		private ContainerListViewColumnHeader containerListViewColumnHeader22;
		private ContainerListViewColumnHeader containerListViewColumnHeader13;
		private ContainerListViewColumnHeader containerListViewColumnHeader14;
		private ContainerListViewColumnHeader containerListViewColumnHeader15;
		private ContainerListViewColumnHeader containerListViewColumnHeader16;
		private ContainerListViewColumnHeader containerListViewColumnHeader17;
		private ContainerListViewColumnHeader containerListViewColumnHeader10;
		private ContainerListViewColumnHeader containerListViewColumnHeader11;
		private ContainerListViewColumnHeader containerListViewColumnHeader12;
		private ContainerListViewColumnHeader containerListViewColumnHeader6;
		private ContainerListViewColumnHeader containerListViewColumnHeader7;
		private ContainerListViewColumnHeader containerListViewColumnHeader8;
		private ContainerListViewColumnHeader containerListViewColumnHeader9;
		private ContainerListViewColumnHeader containerListViewColumnHeader3;
		private ContainerListViewColumnHeader containerListViewColumnHeader4;
		private ContainerListViewColumnHeader containerListViewColumnHeader5;
		private ContainerListViewColumnHeader containerListViewColumnHeader1;
		private ContainerListViewColumnHeader containerListViewColumnHeader2;
		private ContainerListViewColumnHeader containerListViewColumnHeader27;
		private ContainerListViewColumnHeader containerListViewColumnHeader26;
		private ContainerListViewColumnHeader containerListViewColumnHeader50;
		private ContainerListViewColumnHeader containerListViewColumnHeader53;
		private ContainerListViewColumnHeader containerListViewColumnHeader54;
		private ContainerListViewColumnHeader containerListViewColumnHeader55;
		private ContainerListViewColumnHeader containerListViewColumnHeader57;
		private ContainerListViewColumnHeader containerListViewColumnHeader58;
		private ContainerListViewColumnHeader containerListViewColumnHeader45;
		private ContainerListViewColumnHeader containerListViewColumnHeader46;
		private ContainerListViewColumnHeader containerListViewColumnHeader47;
		private ContainerListViewColumnHeader containerListViewColumnHeader48;
		private ContainerListViewColumnHeader containerListViewColumnHeader49;
		private ContainerListViewColumnHeader containerListViewColumnHeader51;
		private ContainerListViewColumnHeader containerListViewColumnHeader52;
		private ContainerListViewColumnHeader containerListViewColumnHeader37;
		private ContainerListViewColumnHeader containerListViewColumnHeader38;
		private ContainerListViewColumnHeader containerListViewColumnHeader39;
		private ContainerListViewColumnHeader containerListViewColumnHeader40;
		private ContainerListViewColumnHeader containerListViewColumnHeader41;
		private ContainerListViewColumnHeader containerListViewColumnHeader44;
		private ContainerListViewColumnHeader containerListViewColumnHeader42;
		private ContainerListViewColumnHeader containerListViewColumnHeader43;
		/// <summary>
		/// Selector control from which GetGui reads the chosen ring through GetRing.
		/// </summary>
		private URing uRing1;
	
		#endregion

		#region Constructor
		/// <summary>
		/// The layout must exist before the caches are reset, so InitializeComponent runs first.
		/// </summary>
		public WizardPage_Ring() {
			InitializeComponent();
			// Resets the cache of each database handler the page depends on, one call per handler,
			// every time a page instance is created.
			EXPOCANINA_DataBaseInterop.CaniHandler.ResetCache();
			EXPOCANINA_DataBaseInterop.GiudiciHandler.ResetCache();
			EXPOCANINA_DataBaseInterop.IscrizioniHandler.ResetCache();
			EXPOCANINA_DataBaseInterop.ProprietariHandler.ResetCache();
			EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.ResetCache();
			EXPOCANINA_DataBaseInterop.RingHandler.ResetCache();
		}
		#endregion

		#region WizardPage overrides
		public override void ActivationNotify() {
			// The cast throws InvalidCastException if the wizard returns another kind of object; a
			// null result gives a null wd, which SetGui accepts without error.
			ReportWizardDataRing wd = (ReportWizardDataRing)GetFillingObjectReference_EventInvoke(this);
			SetGui(wd);
		}

		/// <summary>
		/// Saves the current selection into the data object even when going back, and always
		/// returns true, so backward navigation is never blocked.
		/// </summary>
		public override bool ButtonPrevPressed() {
			ReportWizardDataRing wd = (ReportWizardDataRing)GetFillingObjectReference_EventInvoke(this);
			GetGui(wd);
			return true;
		}
		public override void Reset() {
			ReportWizardDataRing wd = (ReportWizardDataRing)GetFillingObjectReference_EventInvoke(this);
			SetGui(wd);
		}

		/// <summary>
		/// Reads the selector first, so the null check below sees the latest choice.
		/// </summary>
		public override bool ButtonNextPressed() {
			ReportWizardDataRing wd = (ReportWizardDataRing)GetFillingObjectReference_EventInvoke(this);
			GetGui(wd);
			// GetGui ignores any error from the selector, so a ring that could not be read leaves
			// Ring at its earlier value; when that value is null, this check stops the user with a
			// warning.
			if (wd.Ring==null) {
				MessageBox.Show("Selezionare un ring","Attenzione",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Stores the selection before finishing and never refuses, so Finish performs no check for
		/// a missing ring.
		/// </summary>
		public override bool ButtonFinishPressed() {
			ReportWizardDataRing wd = (ReportWizardDataRing)GetFillingObjectReference_EventInvoke(this);
			GetGui(wd);
			return true;
		}
		#endregion

		/// <summary>
		/// Only records the data object; the selector control is not changed here.
		/// </summary>
		private void SetGui(ReportWizardDataRing wd) {
			_ReportWizardData = wd;
			if (wd!=null) {
			}
		}
		/// <summary>
		/// Does nothing when wd is null, so neither the data object nor the stored reference
		/// changes in that case.
		/// </summary>
		private void GetGui(ReportWizardDataRing wd) {
			if (wd!=null) {
				try {
					// Any exception from GetRing is caught and dropped, which leaves wd.Ring
					// unchanged instead of clearing it.
					EXPOCANINA_DataStructures.Ring ring = uRing1.GetRing();
					wd.Ring = ring;
				} catch {}

				// Runs even when reading the ring failed, so the reference always tracks the last
				// non-null data object.
				_ReportWizardData = wd;
			}
		}

		
		#region Clean up
		/// <summary>
		/// Disposes the designer components only when called with disposing true, not from a
		/// finalizer, while the base class cleanup runs in both cases.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() { 
				   this.label1 = new System.Windows.Forms.Label();
    this.containerListViewColumnHeader50 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader53 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader54 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader55 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader57 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader58 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader45 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader46 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader47 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader48 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader49 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader51 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader52 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader37 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader38 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader39 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader40 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader41 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader44 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader42 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader43 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader28 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader29 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader32 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader35 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader36 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader33 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader34 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader23 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader24 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader25 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader30 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader31 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader20 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader18 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader19 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader21 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader22 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader13 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader14 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader15 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader16 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader17 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader10 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader11 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader12 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader6 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader7 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader8 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader9 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader3 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader4 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader5 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader1 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader2 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader27 = new ContainerListViewColumnHeader();
    this.containerListViewColumnHeader26 = new ContainerListViewColumnHeader();
    this.uRing1 = new ExpoCanina.GUI.URing();
    this.SuspendLayout();
    // 
    // label1
    // 
    this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
    this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    this.label1.Location = new System.Drawing.Point(11, 0);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(760, 23);
    this.label1.TabIndex = 2;
    this.label1.Text = "Ring";
    this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
    // 
    // containerListViewColumnHeader50
    // 
    this.containerListViewColumnHeader50.CustomSortTag = null;
    this.containerListViewColumnHeader50.Tag = null;
    this.containerListViewColumnHeader50.Text = "Dati identificativi atto";
    this.containerListViewColumnHeader50.Width = 100;
    // 
    // containerListViewColumnHeader53
    // 
    this.containerListViewColumnHeader53.CustomSortTag = null;
    this.containerListViewColumnHeader53.Tag = null;
    this.containerListViewColumnHeader53.Text = "Atto";
    this.containerListViewColumnHeader53.Width = 120;
    // 
    // containerListViewColumnHeader54
    // 
    this.containerListViewColumnHeader54.CustomSortTag = null;
    this.containerListViewColumnHeader54.Tag = null;
    this.containerListViewColumnHeader54.Text = "Importo";
    this.containerListViewColumnHeader54.Width = 70;
    // 
    // containerListViewColumnHeader55
    // 
    this.containerListViewColumnHeader55.CustomSortTag = null;
    this.containerListViewColumnHeader55.Tag = null;
    this.containerListViewColumnHeader55.Text = "CdR committente";
    this.containerListViewColumnHeader55.Width = 140;
    // 
    // containerListViewColumnHeader57
    // 
    this.containerListViewColumnHeader57.CustomSortTag = null;
    this.containerListViewColumnHeader57.Tag = null;
    this.containerListViewColumnHeader57.Width = 25;
    // 
    // containerListViewColumnHeader58
    // 
    this.containerListViewColumnHeader58.CustomSortTag = null;
    this.containerListViewColumnHeader58.Tag = null;
    this.containerListViewColumnHeader58.Width = 25;
    // 
    // containerListViewColumnHeader45
    // 
    this.containerListViewColumnHeader45.CustomSortTag = null;
    this.containerListViewColumnHeader45.Tag = null;
    this.containerListViewColumnHeader45.Text = "Partecipata";
    this.containerListViewColumnHeader45.Width = 100;
    // 
    // containerListViewColumnHeader46
    // 
    this.containerListViewColumnHeader46.CustomSortTag = null;
    this.containerListViewColumnHeader46.Tag = null;
    this.containerListViewColumnHeader46.Text = "Ammontare risultato";
    this.containerListViewColumnHeader46.Width = 120;
    // 
    // containerListViewColumnHeader47
    // 
    this.containerListViewColumnHeader47.CustomSortTag = null;
    this.containerListViewColumnHeader47.Tag = null;
    this.containerListViewColumnHeader47.Text = "Ammontare risultato";
    this.containerListViewColumnHeader47.Width = 140;
    // 
    // containerListViewColumnHeader48
    // 
    this.containerListViewColumnHeader48.CustomSortTag = null;
    this.containerListViewColumnHeader48.Tag = null;
    this.containerListViewColumnHeader48.Text = "Ammontare patrimonio netto";
    this.containerListViewColumnHeader48.Width = 140;
    // 
    // containerListViewColumnHeader49
    // 
    this.containerListViewColumnHeader49.CustomSortTag = null;
    this.containerListViewColumnHeader49.Tag = null;
    this.containerListViewColumnHeader49.Text = "Ammontare patrimonio netto";
    this.containerListViewColumnHeader49.Width = 140;
    // 
    // containerListViewColumnHeader51
    // 
    this.containerListViewColumnHeader51.CustomSortTag = null;
    this.containerListViewColumnHeader51.Tag = null;
    this.containerListViewColumnHeader51.Width = 25;
    // 
    // containerListViewColumnHeader52
    // 
    this.containerListViewColumnHeader52.CustomSortTag = null;
    this.containerListViewColumnHeader52.Tag = null;
    this.containerListViewColumnHeader52.Width = 25;
    // 
    // containerListViewColumnHeader37
    // 
    this.containerListViewColumnHeader37.CustomSortTag = null;
    this.containerListViewColumnHeader37.Tag = null;
    this.containerListViewColumnHeader37.Text = "Denominazione";
    this.containerListViewColumnHeader37.Width = 100;
    // 
    // containerListViewColumnHeader38
    // 
    this.containerListViewColumnHeader38.CustomSortTag = null;
    this.containerListViewColumnHeader38.Tag = null;
    this.containerListViewColumnHeader38.Text = "Data di costituzione";
    this.containerListViewColumnHeader38.Width = 120;
    // 
    // containerListViewColumnHeader39
    // 
    this.containerListViewColumnHeader39.CustomSortTag = null;
    this.containerListViewColumnHeader39.Tag = null;
    this.containerListViewColumnHeader39.Text = "Capitale";
    this.containerListViewColumnHeader39.Width = 100;
    // 
    // containerListViewColumnHeader40
    // 
    this.containerListViewColumnHeader40.CustomSortTag = null;
    this.containerListViewColumnHeader40.Tag = null;
    this.containerListViewColumnHeader40.Text = "Quota ente";
    this.containerListViewColumnHeader40.Width = 100;
    // 
    // containerListViewColumnHeader41
    // 
    this.containerListViewColumnHeader41.CustomSortTag = null;
    this.containerListViewColumnHeader41.Tag = null;
    this.containerListViewColumnHeader41.Text = "Quota altri enti";
    this.containerListViewColumnHeader41.Width = 100;
    // 
    // containerListViewColumnHeader44
    // 
    this.containerListViewColumnHeader44.CustomSortTag = null;
    this.containerListViewColumnHeader44.Tag = null;
    this.containerListViewColumnHeader44.Text = "Quota soc. private";
    this.containerListViewColumnHeader44.Width = 100;
    // 
    // containerListViewColumnHeader42
    // 
    this.containerListViewColumnHeader42.CustomSortTag = null;
    this.containerListViewColumnHeader42.Tag = null;
    this.containerListViewColumnHeader42.Width = 25;
    // 
    // containerListViewColumnHeader43
    // 
    this.containerListViewColumnHeader43.CustomSortTag = null;
    this.containerListViewColumnHeader43.Tag = null;
    this.containerListViewColumnHeader43.Width = 25;
    // 
    // containerListViewColumnHeader28
    // 
    this.containerListViewColumnHeader28.CustomSortTag = null;
    this.containerListViewColumnHeader28.Tag = null;
    this.containerListViewColumnHeader28.Text = "Servizio";
    this.containerListViewColumnHeader28.Width = 100;
    // 
    // containerListViewColumnHeader29
    // 
    this.containerListViewColumnHeader29.CustomSortTag = null;
    this.containerListViewColumnHeader29.Tag = null;
    this.containerListViewColumnHeader29.Text = "Gestore attuale";
    this.containerListViewColumnHeader29.Width = 100;
    // 
    // containerListViewColumnHeader32
    // 
    this.containerListViewColumnHeader32.CustomSortTag = null;
    this.containerListViewColumnHeader32.Tag = null;
    this.containerListViewColumnHeader32.Text = "Modalità affidamento";
    this.containerListViewColumnHeader32.Width = 120;
    // 
    // containerListViewColumnHeader35
    // 
    this.containerListViewColumnHeader35.CustomSortTag = null;
    this.containerListViewColumnHeader35.Tag = null;
    this.containerListViewColumnHeader35.Text = "Data affidam.";
    this.containerListViewColumnHeader35.Width = 100;
    // 
    // containerListViewColumnHeader36
    // 
    this.containerListViewColumnHeader36.CustomSortTag = null;
    this.containerListViewColumnHeader36.Tag = null;
    this.containerListViewColumnHeader36.Text = "Data scadenza";
    this.containerListViewColumnHeader36.Width = 100;
    // 
    // containerListViewColumnHeader33
    // 
    this.containerListViewColumnHeader33.CustomSortTag = null;
    this.containerListViewColumnHeader33.Tag = null;
    this.containerListViewColumnHeader33.Width = 25;
    // 
    // containerListViewColumnHeader34
    // 
    this.containerListViewColumnHeader34.CustomSortTag = null;
    this.containerListViewColumnHeader34.Tag = null;
    this.containerListViewColumnHeader34.Width = 25;
    // 
    // containerListViewColumnHeader23
    // 
    this.containerListViewColumnHeader23.CustomSortTag = null;
    this.containerListViewColumnHeader23.Tag = null;
    this.containerListViewColumnHeader23.Text = "Indicatori";
    this.containerListViewColumnHeader23.Width = 170;
    // 
    // containerListViewColumnHeader24
    // 
    this.containerListViewColumnHeader24.CustomSortTag = null;
    this.containerListViewColumnHeader24.Tag = null;
    this.containerListViewColumnHeader24.Text = "Formula";
    this.containerListViewColumnHeader24.Width = 130;
    // 
    // containerListViewColumnHeader25
    // 
    this.containerListViewColumnHeader25.CustomSortTag = null;
    this.containerListViewColumnHeader25.Tag = null;
    this.containerListViewColumnHeader25.Text = "Val. ";
    this.containerListViewColumnHeader25.Width = 80;
    // 
    // containerListViewColumnHeader30
    // 
    this.containerListViewColumnHeader30.CustomSortTag = null;
    this.containerListViewColumnHeader30.Tag = null;
    this.containerListViewColumnHeader30.Text = "Val.";
    this.containerListViewColumnHeader30.Width = 80;
    // 
    // containerListViewColumnHeader31
    // 
    this.containerListViewColumnHeader31.CustomSortTag = null;
    this.containerListViewColumnHeader31.Tag = null;
    this.containerListViewColumnHeader31.Text = "Val. ";
    this.containerListViewColumnHeader31.Width = 80;
    // 
    // containerListViewColumnHeader20
    // 
    this.containerListViewColumnHeader20.CustomSortTag = null;
    this.containerListViewColumnHeader20.Tag = null;
    this.containerListViewColumnHeader20.Text = "Centri di resp.";
    this.containerListViewColumnHeader20.Width = 150;
    // 
    // containerListViewColumnHeader18
    // 
    this.containerListViewColumnHeader18.CustomSortTag = null;
    this.containerListViewColumnHeader18.Tag = null;
    this.containerListViewColumnHeader18.Text = "Programma (descrizione)";
    this.containerListViewColumnHeader18.Width = 150;
    // 
    // containerListViewColumnHeader19
    // 
    this.containerListViewColumnHeader19.CustomSortTag = null;
    this.containerListViewColumnHeader19.Tag = null;
    this.containerListViewColumnHeader19.Text = "Centri di responsabilità";
    this.containerListViewColumnHeader19.Width = 200;
    // 
    // containerListViewColumnHeader21
    // 
    this.containerListViewColumnHeader21.CustomSortTag = null;
    this.containerListViewColumnHeader21.Tag = null;
    this.containerListViewColumnHeader21.Width = 25;
    // 
    // containerListViewColumnHeader22
    // 
    this.containerListViewColumnHeader22.CustomSortTag = null;
    this.containerListViewColumnHeader22.Tag = null;
    this.containerListViewColumnHeader22.Width = 25;
    // 
    // containerListViewColumnHeader13
    // 
    this.containerListViewColumnHeader13.CustomSortTag = null;
    this.containerListViewColumnHeader13.Tag = null;
    this.containerListViewColumnHeader13.Text = "Sindaco / Assessorati";
    this.containerListViewColumnHeader13.Width = 150;
    // 
    // containerListViewColumnHeader14
    // 
    this.containerListViewColumnHeader14.CustomSortTag = null;
    this.containerListViewColumnHeader14.Tag = null;
    this.containerListViewColumnHeader14.Text = "Titolo, nome, cognome";
    this.containerListViewColumnHeader14.Width = 150;
    // 
    // containerListViewColumnHeader15
    // 
    this.containerListViewColumnHeader15.CustomSortTag = null;
    this.containerListViewColumnHeader15.Tag = null;
    this.containerListViewColumnHeader15.Text = "Deleghe assessorili";
    this.containerListViewColumnHeader15.Width = 150;
    // 
    // containerListViewColumnHeader16
    // 
    this.containerListViewColumnHeader16.CustomSortTag = null;
    this.containerListViewColumnHeader16.Tag = null;
    this.containerListViewColumnHeader16.Width = 25;
    // 
    // containerListViewColumnHeader17
    // 
    this.containerListViewColumnHeader17.CustomSortTag = null;
    this.containerListViewColumnHeader17.Tag = null;
    this.containerListViewColumnHeader17.Width = 25;
    // 
    // containerListViewColumnHeader10
    // 
    this.containerListViewColumnHeader10.CustomSortTag = null;
    this.containerListViewColumnHeader10.Tag = null;
    this.containerListViewColumnHeader10.Text = "Organismo";
    this.containerListViewColumnHeader10.Width = 300;
    // 
    // containerListViewColumnHeader11
    // 
    this.containerListViewColumnHeader11.CustomSortTag = null;
    this.containerListViewColumnHeader11.Tag = null;
    this.containerListViewColumnHeader11.Text = "Numero";
    this.containerListViewColumnHeader11.Width = 70;
    // 
    // containerListViewColumnHeader12
    // 
    this.containerListViewColumnHeader12.CustomSortTag = null;
    this.containerListViewColumnHeader12.Tag = null;
    this.containerListViewColumnHeader12.Text = "Note";
    this.containerListViewColumnHeader12.Width = 180;
    // 
    // containerListViewColumnHeader6
    // 
    this.containerListViewColumnHeader6.CustomSortTag = null;
    this.containerListViewColumnHeader6.Tag = null;
    this.containerListViewColumnHeader6.Text = "Struttura";
    this.containerListViewColumnHeader6.Width = 230;
    // 
    // containerListViewColumnHeader7
    // 
    this.containerListViewColumnHeader7.CustomSortTag = null;
    this.containerListViewColumnHeader7.Tag = null;
    this.containerListViewColumnHeader7.Text = "Numero";
    this.containerListViewColumnHeader7.Width = 70;
    // 
    // containerListViewColumnHeader8
    // 
    this.containerListViewColumnHeader8.CustomSortTag = null;
    this.containerListViewColumnHeader8.Tag = null;
    this.containerListViewColumnHeader8.Text = "Posti";
    this.containerListViewColumnHeader8.Width = 70;
    // 
    // containerListViewColumnHeader9
    // 
    this.containerListViewColumnHeader9.CustomSortTag = null;
    this.containerListViewColumnHeader9.Tag = null;
    this.containerListViewColumnHeader9.Text = "Note";
    this.containerListViewColumnHeader9.Width = 180;
    // 
    // containerListViewColumnHeader3
    // 
    this.containerListViewColumnHeader3.CustomSortTag = null;
    this.containerListViewColumnHeader3.Tag = null;
    this.containerListViewColumnHeader3.Text = "Descrizione";
    this.containerListViewColumnHeader3.Width = 230;
    // 
    // containerListViewColumnHeader4
    // 
    this.containerListViewColumnHeader4.CustomSortTag = null;
    this.containerListViewColumnHeader4.Tag = null;
    this.containerListViewColumnHeader4.Text = "Previsti in pianta organica";
    this.containerListViewColumnHeader4.Width = 160;
    // 
    // containerListViewColumnHeader5
    // 
    this.containerListViewColumnHeader5.CustomSortTag = null;
    this.containerListViewColumnHeader5.Tag = null;
    this.containerListViewColumnHeader5.Text = "In servizio";
    this.containerListViewColumnHeader5.Width = 160;
    // 
    // containerListViewColumnHeader1
    // 
    this.containerListViewColumnHeader1.CustomSortTag = null;
    this.containerListViewColumnHeader1.Tag = null;
    this.containerListViewColumnHeader1.Text = "Superficie";
    this.containerListViewColumnHeader1.Width = 425;
    // 
    // containerListViewColumnHeader2
    // 
    this.containerListViewColumnHeader2.CustomSortTag = null;
    this.containerListViewColumnHeader2.Tag = null;
    this.containerListViewColumnHeader2.Text = "Km2";
    this.containerListViewColumnHeader2.Width = 125;
    // 
    // containerListViewColumnHeader27
    // 
    this.containerListViewColumnHeader27.CustomSortTag = null;
    this.containerListViewColumnHeader27.Tag = null;
    this.containerListViewColumnHeader27.Text = "Popolazione";
    this.containerListViewColumnHeader27.Width = 425;
    // 
    // containerListViewColumnHeader26
    // 
    this.containerListViewColumnHeader26.CustomSortTag = null;
    this.containerListViewColumnHeader26.Tag = null;
    this.containerListViewColumnHeader26.Text = "Numero";
    this.containerListViewColumnHeader26.Width = 125;
    // 
    // uRing1
    // 
    this.uRing1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
    this.uRing1.Location = new System.Drawing.Point(10, 26);
    this.uRing1.Name = "uRing1";
    this.uRing1.Size = new System.Drawing.Size(781, 358);
    this.uRing1.TabIndex = 3;
    // 
    // WizardPage_Ring
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.Controls.Add(this.uRing1);
    this.Controls.Add(this.label1);
    this.Name = "WizardPage_Ring";
    this.Size = new System.Drawing.Size(794, 565);
    this.ResumeLayout(false);

		}
		#endregion
	}
}
