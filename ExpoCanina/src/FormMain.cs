/*
 * Main window of the dog-show program. The constructor points the shared settings at DB.mdb next
 * to the executable, loads the settings, fills the graphic wizard and applies the trial or
 * registration state. Clicks on wizard elements arrive as integer ids and are routed to methods
 * that each open a modal dialog and dispose it when it returns. Three data-entry wizard forms are
 * kept in fields so their finish and cancel handlers can reach the open form. The title suffix "
 * Copia non registrata" is kept in step with the trial state by CheckRegistration and by two Trial
 * events.
 */
using System;
using System.Windows.Forms;

namespace ExpoCanina
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Holds the registration wizard form only while Iscrizioni has it open; the finish and
        /// cancel handlers reach the form through this field rather than through a parameter.
        /// </summary>
        private FormWizardData _formWizardData;
        /// <summary>
        /// Holds the judges wizard form while Giudici has it open, for the same reason as
        /// _formWizardData.
        /// </summary>
        private FormWizardGiudici _formWizardGiudici;
        /// <summary>
        /// Holds the ring wizard form while Ring has it open, for the same reason as
        /// _formWizardData.
        /// </summary>
        private FormWizardRing _formWizardRing;


        public FormMain()
        {

            // Must run first: InitializeMainWizard and CheckRegistration below use
            // MainGraphicWizard1 and the menu items that this call creates.
            InitializeComponent();
            // Imposta la stringa di connessione al database principale del programma/////////////
            EXPOCANINA_DataStructures.Statics.Settings.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source="
                + System.Windows.Forms.Application.StartupPath + "\\DB.mdb";
            // Both values come from Application.StartupPath, not the working directory; with a
            // startup path of C:\App the data source becomes C:\App\DB.mdb. They are assigned
            // before SettingsHandler.Load is called.
            EXPOCANINA_DataStructures.Statics.Settings.ConnectionFileName = System.Windows.Forms.Application.StartupPath + "\\DB.mdb";

            EXPOCANINA_DataBaseInterop.SettingsHandler.Load();
            //////////////////////////////////////////////////////////////////////////////////////
            // Initialize MainGraphicWizard//////////////////////////////
            InitializeMainWizard();
            //////////////////////////////////////////////////////////////
            CheckRegistration();
            // Subscribes after CheckRegistration has already set the title and menus, so these
            // handlers only react to later changes in trial state.
            ExpoCanina.Commons.StaticCommons.Trial.RunTrialEvent += new Trial.TrialManager.RunTrialDelegate(Trial_RunTrialEvent);
            ExpoCanina.Commons.StaticCommons.Trial.TrialStatusChangedEvent += new Trial.TrialManager.TrialStatusChangedDelegate(Trial_TrialStatusChangedEvent);
        }

        private void InitializeMainWizard()
        {
            // Removing the handler before adding it keeps it attached once if this method runs
            // more than once; removing a handler that is not attached has no effect.
            MainGraphicWizard1.MouseClickEvent -= new GraphicWizard.Wizard.MouseClickDelegate(MainGraphicWizard1_MouseClickEvent);
            MainGraphicWizard1.MouseClickEvent += new GraphicWizard.Wizard.MouseClickDelegate(MainGraphicWizard1_MouseClickEvent);
            ExpoCanina.GraphicWizardUtility.GraphicWizardFiller.FillGraphicWizard(MainGraphicWizard1);

        }


        /// <summary>
        /// The id is compared with GraphicWizardElements values cast to int. An id not listed here
        /// does nothing. For example, RingExpo opens the ring data wizard, while OutputRing opens
        /// the ring output generator.
        /// </summary>
        private void MainGraphicWizard1_MouseClickEvent(int id)
        {
            switch (id)
            {
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.ImpostazioniGenerali:
                    Settings();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.GiudiciExpo:
                    Giudici();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Iscrizioni:
                    Iscrizioni();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Coppie:
                    Coppie();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Gruppi:
                    Gruppi();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Schede:
                    Schede();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Votazioni:
                    Votazioni();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.RingExpo:
                    Ring();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.OutputRing:
                    RingGenerator();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Diplomi:
                    Diplomi();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Classifica:
                    Classifica();
                    break;
                case (int)ExpoCanina.GraphicWizardUtility.GraphicWizardElements.Web:
                    Web();
                    break;

            }
        }

        private void Iscrizioni()
        {
            // A new form is built on each call, so the Finish and Cancel handlers below are
            // attached to a fresh control and never stack up across runs.
            this._formWizardData = new FormWizardData();
            ReportWizardData reportWizardData = new ReportWizardData();
            this._formWizardData.reportWizard1.CancelWizardEvent += new ReportWizard.CancelWizardDelegate(reportWizard1_CancelWizardEvent);
            this._formWizardData.reportWizard1.FinishWizardEvent += new ReportWizard.FinishWizardDelegate(reportWizard1_FinishWizardEvent);
            this._formWizardData.reportWizard1.PagesObject = reportWizardData;
            // The wizard gets its PagesObject before Reset(false) is called and before the dialog
            // is shown.
            this._formWizardData.reportWizard1.Reset(false);
            // Blocks until the dialog closes, which happens through the user or through one of the
            // two handlers that close the form.
            this._formWizardData.ShowDialog();
            this._formWizardData.Dispose();

        }

        /// <summary>
        /// Runs while ShowDialog in Iscrizioni is still waiting. Closing the form ends the dialog,
        /// and control then returns to Iscrizioni, which calls Dispose again.
        /// </summary>
        private void reportWizard1_FinishWizardEvent()
        {
            ReportWizardData reportWizardData = (ReportWizardData)this._formWizardData.reportWizard1.PagesObject;
            this._formWizardData.Close();
            this._formWizardData.Dispose();
        }

        /// <summary>
        /// Same closing path as the finish handler, without reading the PagesObject.
        /// </summary>
        private void reportWizard1_CancelWizardEvent()
        {
            this._formWizardData.Close();
            this._formWizardData.Dispose();
        }

        /// <summary>
        /// Same sequence as Iscrizioni, using FormWizardGiudici, its reportWizardGiudici1 control
        /// and a ReportWizardDataGiudici pages object.
        /// </summary>
        private void Giudici()
        {
            this._formWizardGiudici = new FormWizardGiudici();
            ReportWizardDataGiudici reportWizardData = new ReportWizardDataGiudici();
            this._formWizardGiudici.reportWizardGiudici1.CancelWizardEvent += new ReportWizardGiudici.CancelWizardDelegate(reportWizardGiudici1_CancelWizardEvent);
            this._formWizardGiudici.reportWizardGiudici1.FinishWizardEvent += new ReportWizardGiudici.FinishWizardDelegate(reportWizardGiudici1_FinishWizardEvent);
            this._formWizardGiudici.reportWizardGiudici1.PagesObject = reportWizardData;
            this._formWizardGiudici.reportWizardGiudici1.Reset(false);
            this._formWizardGiudici.ShowDialog();
            this._formWizardGiudici.Dispose();
        }

        /// <summary>
        /// Runs while ShowDialog in Giudici is waiting; closing here returns control to Giudici.
        /// </summary>
        private void reportWizardGiudici1_FinishWizardEvent()
        {
            ReportWizardDataGiudici reportWizardData = (ReportWizardDataGiudici)this._formWizardGiudici.reportWizardGiudici1.PagesObject;
            this._formWizardGiudici.Close();
            this._formWizardGiudici.Dispose();
        }

        private void reportWizardGiudici1_CancelWizardEvent()
        {
            this._formWizardGiudici.Close();
            this._formWizardGiudici.Dispose();
        }

        /// <summary>
        /// Follows the same pattern as Iscrizioni, using the control named reportWizardRing1 on
        /// FormWizardRing.
        /// </summary>
        private void Ring()
        {
            _formWizardRing = new FormWizardRing();
            ReportWizardDataRing reportWizardData = new ReportWizardDataRing();
            _formWizardRing.reportWizardRing1.CancelWizardEvent += new ReportWizardRing.CancelWizardDelegate(reportWizardRing1_CancelWizardEvent);
            _formWizardRing.reportWizardRing1.FinishWizardEvent += new ReportWizardRing.FinishWizardDelegate(reportWizardRing1_FinishWizardEvent);
            _formWizardRing.reportWizardRing1.PagesObject = reportWizardData;
            _formWizardRing.reportWizardRing1.Reset(false);
            _formWizardRing.ShowDialog();
            _formWizardRing.Dispose();
        }

        /// <summary>
        /// Runs while ShowDialog in Ring is waiting; closing here returns control to Ring.
        /// </summary>
        private void reportWizardRing1_FinishWizardEvent()
        {
            ReportWizardDataRing reportWizardData = (ReportWizardDataRing)this._formWizardRing.reportWizardRing1.PagesObject;
            this._formWizardRing.Close();
            this._formWizardRing.Dispose();
        }

        private void reportWizardRing1_CancelWizardEvent()
        {
            this._formWizardRing.Close();
            this._formWizardRing.Dispose();
        }



        /// <summary>
        /// GruppiHandler.ResetCache is called both before the form opens and after it closes, so
        /// the handler's cache is cleared on both sides of the editing session.
        /// </summary>
        private void Gruppi()
        {
            //con cancella hashtable. functument corrotto appena si fa un modifica
            EXPOCANINA_DataBaseInterop.GruppiHandler.ResetCache();
            FormGruppi form_gruppi = new FormGruppi();
            form_gruppi.ShowDialog();
            form_gruppi.Dispose();
            EXPOCANINA_DataBaseInterop.GruppiHandler.ResetCache();
        }

        /// <summary>
        /// Same pattern as Gruppi, clearing the CoppieHandler cache around the FormCoppie session.
        /// </summary>
        private void Coppie()
        {
            //con cancella hashtable. functument corrotto appena si fa un modifica
            EXPOCANINA_DataBaseInterop.CoppieHandler.ResetCache();
            FormCoppie form_coppie = new FormCoppie();
            form_coppie.ShowDialog();
            form_coppie.Dispose();
            EXPOCANINA_DataBaseInterop.CoppieHandler.ResetCache();
        }

        /// <summary>
        /// The score-sheet generator dialog opens with no setup; whatever it needs it gets for
        /// itself.
        /// </summary>
        private void Schede()
        {
            ExpoCanina.Output.Form_PrimaVotazioneGenerator form_PrimaVotazioneGenerator = new ExpoCanina.Output.Form_PrimaVotazioneGenerator();


            form_PrimaVotazioneGenerator.ShowDialog();
            form_PrimaVotazioneGenerator.Dispose();
        }

        private void Votazioni()
        {
            FormPrimaVotazione form_PrimaVotazione = new FormPrimaVotazione();
            form_PrimaVotazione.ShowDialog();
            form_PrimaVotazione.Dispose();
        }

        private void Settings()
        {
            FormSettings form_settings = new FormSettings();
            form_settings.ShowDialog();
            form_settings.Dispose();
        }

        /// <summary>
        /// Reached from the wizard's Diplomi element and from the Diplomi menu item, which the
        /// designer settings keep hidden.
        /// </summary>
        private void Diplomi()
        {
            ExpoCanina.Output.Form_DiplomiGenerator form_DiplomiGenerator = new ExpoCanina.Output.Form_DiplomiGenerator();
            form_DiplomiGenerator.ShowDialog();
            form_DiplomiGenerator.Dispose();
        }

        private void RingGenerator()
        {
            ExpoCanina.Output.Form_RingGenerator form_RingGenerator = new ExpoCanina.Output.Form_RingGenerator();
            form_RingGenerator.ShowDialog();
            form_RingGenerator.Dispose();
        }

        private void Classifica()
        {
            ExpoCanina.Output.Form_ClassificaGenerator form_classificaGenerator = new ExpoCanina.Output.Form_ClassificaGenerator();
            form_classificaGenerator.ShowDialog();
            form_classificaGenerator.Dispose();
        }


        private void About()
        {
            ExpoCanina.About.Form_About form_About = new ExpoCanina.About.Form_About();
            form_About.ShowDialog();
            form_About.Dispose();
        }

        /// <summary>
        /// Only Yes proceeds; No, Cancel and closing the box all leave the data as it is.
        /// Registrations and the ranking are deleted first. The registration, group and pair caches
        /// are then reset, the current show in Settings.Project is replaced with a new empty
        /// Mostra, and the settings are saved.
        /// </summary>
        private void CancellaIscrizioni()
        {
            if (MessageBox.Show("Cancellare tutte le iscrizioni presenti ?", "Conferma cancellazione",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                EXPOCANINA_DataBaseInterop.IscrizioniHandler.DeleteAll();
                EXPOCANINA_DataBaseInterop.ClassificaHandler.DeleteAll();
                // This message appears before the caches are reset and the settings are saved; the
                // remaining steps run once the user dismisses it.
                MessageBox.Show("Cancellazione avvenuta");
                EXPOCANINA_DataBaseInterop.IscrizioniHandler.ResetCache();
                EXPOCANINA_DataBaseInterop.GruppiHandler.ResetCache();
                EXPOCANINA_DataBaseInterop.CoppieHandler.ResetCache();
                EXPOCANINA_DataStructures.Statics.Settings.Project.Mostra = new EXPOCANINA_DataStructures.Mostra();
                EXPOCANINA_DataBaseInterop.SettingsHandler.Save();
            }
        }

        /// <summary>
        /// In trial mode it returns before FormWeb is created, so the web dialog never opens.
        /// </summary>
        private void Web()
        {
            if (ExpoCanina.Commons.StaticCommons.Trial.IsTrial)
            {
                MessageBox.Show("Funzionalità non disponibile in versione demo", "Trial", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormWeb form_Web = new FormWeb();
            form_Web.ShowDialog();
            form_Web.Dispose();
        }

        /// <summary>
        /// Opened from the archive management and recovery menu item; it has no entry in the wizard
        /// switch above.
        /// </summary>
        private void Recover()
        {
            FormRecover formRecover = new FormRecover();
            formRecover.ShowDialog();
            formRecover.Dispose();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings();
        }



        private void cancellaDatiMostraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CancellaIscrizioni();
        }

        private void diplomiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Diplomi();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.About();
        }

        /// <summary>
        /// Trial.Check runs first so that IsTrial holds the current state. The two menu items are
        /// enabled in opposite ways: in trial mode only Registra is enabled, otherwise only
        /// Visualizza dati.
        /// </summary>
        private void CheckRegistration()
        {
            ExpoCanina.Commons.StaticCommons.Trial.Check();
            //funzionalità disabilitate in trial
            if (ExpoCanina.Commons.StaticCommons.Trial.IsTrial)
            {
                visualizzaDatiToolStripMenuItem.Enabled = false;
                registraToolStripMenuItem.Enabled = true;
                // The Contains test stops a repeated call, for example from the Registra menu,
                // from adding the suffix twice: "Expo Canina" becomes "Expo Canina Copia non
                // registrata" once and then stays that way.
                if (!this.Text.Contains(" Copia non registrata"))
                {
                    this.Text += " Copia non registrata";
                }
            }
            else
            {
                visualizzaDatiToolStripMenuItem.Enabled = true;
                registraToolStripMenuItem.Enabled = false;
                if (this.Text.Contains(" Copia non registrata"))
                {
                    this.Text = this.Text.Replace(" Copia non registrata", "");
                }
            }

        }

        /// <summary>
        /// Copies the serial, name and society held by the Trial object into a new
        /// SerializableInfos and shows them in Form_RegDetails. It is reached only from the
        /// Visualizza dati menu item, which CheckRegistration enables only outside trial mode.
        /// </summary>
        private void CallRegistration()
        {
            Trial.SerializableInfos serializableInfos = new ExpoCanina.Trial.SerializableInfos();
            serializableInfos.Serial = ExpoCanina.Commons.StaticCommons.Trial.Serial;
            serializableInfos.Name    = ExpoCanina.Commons.StaticCommons.Trial.RegisterName;
            serializableInfos.Society = ExpoCanina.Commons.StaticCommons.Trial.RegisterSociety;
            Trial.Form_RegDetails form = new Trial.Form_RegDetails(serializableInfos);
            form.ShowDialog();
            form.Dispose();

        }




        /// <summary>
        /// Clicking Registra does not open a form; it runs Trial.Check again and refreshes the
        /// menus and the title.
        /// </summary>
        private void registraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckRegistration();
        }

        private void visualizzaDatiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallRegistration();
        }

        /// <summary>
        /// Changes only the title suffix; the Enabled state of the two registration menu items is
        /// updated only by CheckRegistration.
        /// </summary>
        private void Trial_TrialStatusChangedEvent(bool isTrial)
        {
            if (isTrial)
            {
                if (!this.Text.Contains(" Copia non registrata"))
                {
                    this.Text += " Copia non registrata";
                }
            }
            else
            {
                if (this.Text.Contains(" Copia non registrata"))
                {
                    this.Text = this.Text.Replace(" Copia non registrata", "");
                }
            }
        }

        /// <summary>
        /// Adds the suffix whatever the current trial state is, with the same guard against adding
        /// it twice.
        /// </summary>
        private void Trial_RunTrialEvent()
        {
            if (!this.Text.Contains(" Copia non registrata"))
            {
                this.Text += " Copia non registrata";
            }
        }

        /// <summary>
        /// Attached to the wizard's Load event in the designer code; the body is empty.
        /// </summary>
        private void MainGraphicWizard1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the recovery dialog through Recover.
        /// </summary>
        private void gestioneArchiviERecoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Recover();
        }
    }
}
