/*
 * A wizard step that lets the user choose an owner in the embedded UProprietari control and
 * records that choice in the ReportWizardData shared across the wizard. Every navigation override
 * first fetches the shared object through GetFillingObjectReference_EventInvoke. Activation and
 * Reset pass it to SetGui, which only remembers it. Next, Previous and Finish pass it to GetGui,
 * which copies the control's current selection into it. Of these handlers, only Next can refuse to
 * move on, and it does so when no owner ends up stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using Utilities;
using Utilities.TreeListViewCtrl;



namespace ExpoCanina
{
	public class WizardPage_Proprietari : WizardPage
	{
		#region member vars
		/// <summary>
		/// Last wizard data object passed to SetGui or GetGui; GetGui does not set it when given
		/// null.
		/// </summary>
		private ReportWizardData _ReportWizardData = null;
		#endregion

		#region Construction and Destruction

		public WizardPage_Proprietari() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// All five handler caches are reset every time a page instance is built, before any
			// navigation handler can run.
			CaniHandler.ResetCache();
			GiudiciHandler.ResetCache();
			IscrizioniHandler.ResetCache();
			ProprietariHandler.ResetCache();
			RaggruppamentiHandler.ResetCache();


		}
		
		#endregion
        


		/// <summary>
		/// Runs when the wizard shows this page; the shared object is only recorded, and no stored
		/// owner is pushed back into the control.
		/// </summary>
		public override void ActivationNotify()
		{
			// The direct cast throws InvalidCastException if the returned object is not a
			// ReportWizardData.
			ReportWizardData wd = (ReportWizardData)GetFillingObjectReference_EventInvoke(this);
			SetGui(wd);
		}
		/// <summary>
		/// Going back still saves the current selection, so the choice is already in the wizard
		/// data if the user returns; returning true means Back is never blocked here.
		/// </summary>
		public override bool ButtonPrevPressed()
		{
			ReportWizardData wd = (ReportWizardData)GetFillingObjectReference_EventInvoke(this);
			GetGui(wd);
			return true;
		}
		public override void Reset()
		{
			ReportWizardData wd = (ReportWizardData)GetFillingObjectReference_EventInvoke(this);
			SetGui(wd);
		}
		#region event
		
		/// <summary>
		/// GetGui runs before the check, so wd.Proprietario holds the control's current selection.
		/// If GetProprietario threw, the value from an earlier save stays, and that earlier owner
		/// can satisfy the check.
		/// </summary>
		public override bool ButtonNextPressed()
		{
			
			ReportWizardData wd = (ReportWizardData)GetFillingObjectReference_EventInvoke(this);
			GetGui(wd);


			// Returning false after the warning keeps the wizard on this page until an owner is
			// stored.
			if (wd.Proprietario == null)
            {
				MessageBox.Show("Selezionare un proprietario", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Saves the selection like Next but makes no owner check, so Finish always returns true,
		/// even when Proprietario is null.
		/// </summary>
		public override bool ButtonFinishPressed()
		{
			ReportWizardData wd = (ReportWizardData)GetFillingObjectReference_EventInvoke(this);
			GetGui(wd);
			return true;
		}

        #endregion

        #region object management

        /// <summary>
        /// Only records the reference; no control on the page is updated from wd.
        /// </summary>
        private void SetGui(ReportWizardData wd)
		{
			_ReportWizardData = wd;
			
			if (wd != null)
			{
			
			
			}
			
		}
		/// <summary>
		/// Assigns whatever GetProprietario returns, null included, so clearing the selection in
		/// the control clears the stored owner. Any exception is swallowed and leaves
		/// wd.Proprietario unchanged, and the reference is recorded either way. A null wd skips
		/// both the read and the recording.
		/// </summary>
		private void GetGui(ReportWizardData wd)
		{
			if (wd != null)
			{
				try
				{
					EXPOCANINA_DataStructures.Proprietario prop = this.uProprietari1.GetProprietario();
					wd.Proprietario = prop;
				}
				catch
				{
					
				}
				_ReportWizardData = wd;
			}
		}
		#endregion


        #region Component Designer generated code
		
		// Visual components

		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader50;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader53;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader54;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader55;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader57;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader58;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader45;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader46;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader47;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader48;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader49;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader51;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader52;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader37;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader38;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader39;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader40;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader41;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader44;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader42;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader43;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader28;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader29;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader32;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader35;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader36;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader33;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader34;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader23;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader24;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader25;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader30;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader31;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader20;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader18;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader19;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader21;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader22;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader13;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader14;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader15;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader16;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader17;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader10;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader11;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader12;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader6;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader7;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader8;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader9;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader3;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader4;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader5;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader1;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader2;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader27;
		private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader26;
		/// <summary>
		/// The embedded control whose GetProprietario supplies the owner that GetGui saves.
		/// </summary>
		private ExpoCanina.GUI.UProprietari uProprietari1;
		#endregion
        private System.Windows.Forms.Label label1;

		#region art
		private System.ComponentModel.IContainer components = null;

		
		/// <summary>
		/// Disposes the designer container only on explicit disposal (disposing true); base.Dispose
		/// then handles the control itself and its child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// Builds the page under SuspendLayout. The title label sits at y=0 with height 23, and
        /// uProprietari1 starts at y=26 just below it; only these two are added to Controls.
        /// ResumeLayout(false) then re-enables layout without forcing an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.containerListViewColumnHeader50 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader53 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader54 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader55 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader57 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader58 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader45 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader46 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader47 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader48 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader49 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader51 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader52 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader37 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader38 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader39 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader40 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader41 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader44 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader42 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader43 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader28 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader29 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader32 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader35 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader36 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader33 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader34 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader23 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader24 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader25 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader30 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader31 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader20 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader18 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader19 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader21 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader22 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader13 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader14 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader15 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader16 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader17 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader10 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader11 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader12 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader8 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader9 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader1 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader27 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader26 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.uProprietari1 = new ExpoCanina.GUI.UProprietari();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(11, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(760, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "Proprietari";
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
            // uProprietari1
            // 
            this.uProprietari1.Location = new System.Drawing.Point(3, 26);
            this.uProprietari1.Name = "uProprietari1";
            this.uProprietari1.Size = new System.Drawing.Size(781, 356);
            this.uProprietari1.TabIndex = 3;
            // 
            // WizardPage_Proprietari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uProprietari1);
            this.Controls.Add(this.label1);
            this.Name = "WizardPage_Proprietari";
            this.Size = new System.Drawing.Size(794, 565);
            this.ResumeLayout(false);

        }
	}
}
