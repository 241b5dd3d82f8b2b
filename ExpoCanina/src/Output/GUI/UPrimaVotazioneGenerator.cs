/*
 * Shows a tree of entries grouped by judge, grouping, breed, sex and category, and writes a
 * document built from the same data to a file the user picks. On Load, LoadList builds the
 * grouping once, caches it in _IGRC and fills the tree from it. The Save and Save-and-open buttons
 * get a path from the text box or a save dialog, hide both panels and call GenerateReport.
 * GenerateReport creates a fresh BackgroundWorker, stores the path in _fileName and starts the
 * worker. DoWork turns _IGRC into text and saves it, returning a bool; RunWorkerCompleted reads
 * that bool, updates the label and progress bar, shows the options panel again and, if
 * _openProgram is set, starts Word on the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities.TreeListViewCtrl;
using EXPOCANINA_DataStructures;
using ExpoCanina.Output;
using System.IO;
using System.Diagnostics;
using ExpoCanina.Commons;

namespace ExpoCanina.Output.GUI
{
    public class UPrimaVotazioneGenerator : UserControl
    {
        /// <summary>
        /// Set to true by Save-and-open and to false by Save before each run; the completion
        /// handler reads it to decide whether to launch Word.
        /// </summary>
        private bool _openProgram = false;
        /// <summary>
        /// Built on the first LoadList and reused by DoWork, so the tree on screen and the saved
        /// document come from the same object.
        /// </summary>
        private IscrizioniPerGiudiceRaggruppamentoRazzaCategoria _IGRC;
        private System.ComponentModel.IContainer components = null;
        private ContainerListView containerListView1;
        private ContainerListViewColumnHeader containerListViewColumnHeader1;
        private ContainerListViewColumnHeader containerListViewColumnHeader2;
        private ContainerListViewColumnHeader containerListViewColumnHeader3;
        private ContainerListViewColumnHeader containerListViewColumnHeader4;
        private ContainerListViewColumnHeader containerListViewColumnHeader5;
        private Panel panel_Options;
        private Button button_FileSelect;
        private TextBox textBox1;
        private Button button_SaveOpen;
        private Label label2;
        private Button button_Save;
        private Panel panel_Working;
        private Label label_Text;
        private ProgressBar progressBar1;
        private SaveFileDialog saveFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ContainerListViewColumnHeader containerListViewColumnHeader6;
        /// <summary>
        /// Copied from textBox1 just before the worker starts, so later edits to the text box do
        /// not change which file the completion handler opens.
        /// </summary>
        private string _fileName = "";
        public UPrimaVotazioneGenerator()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Any exception from LoadList is swallowed here, so on failure the control still shows,
        /// with an empty or partly filled tree.
        /// </summary>
        private void UPrimaVotazioneGenerator_Load(object sender, EventArgs e)
        {
            try
            {
                LoadList();
            }
            catch
            {
         
            }
          
        }

        /// <summary>
        /// Clears the tree and rebuilds it six levels deep: judge, grouping, breed, sex, category,
        /// entry. A node at depth n gets n+1 subitems with the first n left blank, so its label
        /// lands under the matching column (Giudice, Raggruppamento, Razza, Sesso, Categoria,
        /// Cane). Each Tag holds the domain object for that row.
        /// </summary>
        private void LoadList()
        {
            containerListView1.Items.Clear();

            // The grouping is built only when _IGRC is null, so later calls redraw the cached data
            // rather than reloading it.
            if (_IGRC == null)
            {
                _IGRC = ProspettoPrimaVotazioneGiudici.GeneraClasseReportVotazione();
            }

            foreach (EXPOCANINA_DataStructures.Giudice giudice in _IGRC.GiudiceRaggruppamentoRazza.Keys)
            {
                RaggruppamentoRazza rr = _IGRC.GiudiceRaggruppamentoRazza[giudice];

                ContainerListViewItem giudiceItem = new ContainerListViewItem();

                // The judge row's Tag holds the judge's RaggruppamentoRazza, not the Giudice
                // object.
                giudiceItem.Tag = rr;
                giudiceItem.Height = 20;

                giudiceItem.SubItems.Clear();
                giudiceItem.SubItems.Add(new ContainerListViewSubItem(0));
                giudiceItem.SubItems[0].Text = giudice.Nome + " " + giudice.Cognome;

                containerListView1.Items.Add(giudiceItem);


                foreach (string raggruppamentoKey in rr.RaggruppamentiRazzaCategoria.Keys)
                {
                    // Dictionary keys are strings, and each is turned into its object through the
                    // ProspettoPrimaVotazioneGiudici lookup helpers.
                    Raggruppamento raggruppamento = ProspettoPrimaVotazioneGiudici.GetRaggruppamento(raggruppamentoKey);
                    RazzaSesso rs = rr.RaggruppamentiRazzaCategoria[raggruppamentoKey];

                    ContainerListViewItem raggruppamentoItem = new ContainerListViewItem();

                    raggruppamentoItem.Tag = raggruppamento;
                    raggruppamentoItem.Height = 16;

                    raggruppamentoItem.SubItems.Clear();
                    raggruppamentoItem.SubItems.Add(new ContainerListViewSubItem(0));
                    raggruppamentoItem.SubItems.Add(new ContainerListViewSubItem(1));
                    raggruppamentoItem.SubItems[0].Text = "";// per le frecce
                    raggruppamentoItem.SubItems[1].Text = raggruppamento.Nome;

                    giudiceItem.Items.Add(raggruppamentoItem);


                    // The keys at this level are resolved with GetRazza, so each one becomes a
                    // breed row, even though the dictionary holds SessoCategoria values.
                    foreach (string razzaKey in rs.sessoCategoria.Keys)
                    {
                        SessoCategoria sessoCategoria = rs.sessoCategoria[razzaKey];
                        ContainerListViewItem razzaItem = new ContainerListViewItem();

                        razzaItem.Tag = ProspettoPrimaVotazioneGiudici.GetRazza(razzaKey);
                        razzaItem.Height = 16;

                        razzaItem.SubItems.Clear();
                        razzaItem.SubItems.Add(new ContainerListViewSubItem(0));
                        razzaItem.SubItems.Add(new ContainerListViewSubItem(1));
                        razzaItem.SubItems.Add(new ContainerListViewSubItem(2));

                        razzaItem.SubItems[0].Text = "";
                        razzaItem.SubItems[1].Text = "";
                        razzaItem.SubItems[2].Text = ProspettoPrimaVotazioneGiudici.GetRazza(razzaKey).Nome;

                        raggruppamentoItem.Items.Add(razzaItem);

                        // These keys are resolved with GetSesso; the category keys one level down
                        // are resolved with GetCategoria.
                        foreach (string sessoKey in sessoCategoria.categorieIscrizioni.Keys)
                        {
                            CategoriaIscrizione ci = sessoCategoria.categorieIscrizioni[sessoKey];

                            ContainerListViewItem sessoItem = new ContainerListViewItem();

                            sessoItem.Tag = ProspettoPrimaVotazioneGiudici.GetSesso(sessoKey);
                            sessoItem.Height = 16;

                            sessoItem.SubItems.Clear();
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(0));
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(1));
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(2));
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(3));

                            sessoItem.SubItems[0].Text = "";
                            sessoItem.SubItems[1].Text = "";
                            sessoItem.SubItems[2].Text = "";
                            sessoItem.SubItems[3].Text = ProspettoPrimaVotazioneGiudici.GetSesso(sessoKey).Nome;
                          
                            razzaItem.Items.Add(sessoItem);

                            foreach (string categoriaKey in ci.IscrizioniPerCategoria.Keys)
                            {
                                List<Iscrizione> iscrizioni = ci.IscrizioniPerCategoria[categoriaKey];

                                Categoria categoria = ProspettoPrimaVotazioneGiudici.GetCategoria(categoriaKey);

                                ContainerListViewItem categoriaItem = new ContainerListViewItem();

                                categoriaItem.Tag = categoria;
                                categoriaItem.Height = 16;

                                categoriaItem.SubItems.Clear();
                                categoriaItem.SubItems.Add(new ContainerListViewSubItem(0));
                                categoriaItem.SubItems.Add(new ContainerListViewSubItem(1));
                                categoriaItem.SubItems.Add(new ContainerListViewSubItem(2));
                                categoriaItem.SubItems.Add(new ContainerListViewSubItem(3));
                                categoriaItem.SubItems.Add(new ContainerListViewSubItem(4));

                                categoriaItem.SubItems[0].Text = "";
                                categoriaItem.SubItems[1].Text = "";
                                categoriaItem.SubItems[2].Text = "";
                                categoriaItem.SubItems[3].Text = "";
                                categoriaItem.SubItems[4].Text = categoria.Nome;

                    

                                sessoItem.Items.Add(categoriaItem);

                                foreach (Iscrizione iscritto in iscrizioni)
                                {
                                    ContainerListViewItem iscrittoItem = new ContainerListViewItem();

                                    iscrittoItem.Tag = iscritto;
                                    iscrittoItem.Height = 16;

                                    iscrittoItem.SubItems.Clear();
                                    iscrittoItem.SubItems.Add(new ContainerListViewSubItem(0));
                                    iscrittoItem.SubItems.Add(new ContainerListViewSubItem(1));
                                    iscrittoItem.SubItems.Add(new ContainerListViewSubItem(2));
                                    iscrittoItem.SubItems.Add(new ContainerListViewSubItem(3));
                                    iscrittoItem.SubItems.Add(new ContainerListViewSubItem(4));
                                    iscrittoItem.SubItems.Add(new ContainerListViewSubItem(5));

                                    iscrittoItem.SubItems[0].Text = "";
                                    iscrittoItem.SubItems[1].Text = "";
                                    iscrittoItem.SubItems[2].Text = "";
                                    iscrittoItem.SubItems[3].Text = "";
                                    iscrittoItem.SubItems[4].Text = "";
                                    // The entry text is the progressive number and the dog's name;
                                    // for example, Progressivo 12 with a dog named Rex shows "12 -
                                    // Rex".
                                    iscrittoItem.SubItems[5].Text = iscritto.Progressivo + " - " + iscritto.Cane.Nome;

                                    categoriaItem.Items.Add(iscrittoItem);
                                    // Called once per entry inside the loop, so a category with no
                                    // entries is never expanded.
                                    categoriaItem.Expand();
                                }
                                // Each parent is expanded inside its child loop, so a sex, breed,
                                // grouping or judge with no children stays collapsed.
                                sessoItem.Expand();
                            }
                        }
                        razzaItem.Expand();
                    }
                    raggruppamentoItem.Expand();
                }
                giudiceItem.Expand();
            }
        }

        /// <summary>
        /// An empty path means the dialog was cancelled with no earlier path, and nothing happens.
        /// The catch only covers an IOException thrown while the run is being started; failures
        /// inside the worker come back as a false result.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            string fileDestinazione = GetFileName();
            if (fileDestinazione != String.Empty)
            {
                try
                {
                    _openProgram = false;
                    ResetGui();
                    GenerateReport();
                }
                catch (IOException ex)
                {
                    MessageBox.Show("Errore durante il salvataggio :" + ex.Message, "Errore scrittura", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    label_Text.Text = "Referto non salvato";
                }
            }

        }

        /// <summary>
        /// Same flow as Save, but sets _openProgram so that a successful run opens the file in
        /// Word.
        /// </summary>
        private void button_SaveOpen_Click(object sender, EventArgs e)
        {
            string fileDestinazione = GetFileName();
            if (fileDestinazione != String.Empty)
            {
                try
                {
                    _openProgram = true;
                    ResetGui();
                    GenerateReport();
                }
                catch (IOException ex)
                {
                    MessageBox.Show("Errore durante il salvataggio :" + ex.Message, "Errore scrittura", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    label_Text.Text = "Documento non salvato";
                }
            }

        }

        /// <summary>
        /// With an empty text box, this opens the dialog and returns whatever the text box holds
        /// afterwards, which is still empty if the user cancelled. A typed path is returned as is.
        /// </summary>
        private string GetFileName()
        {
            if (this.textBox1.Text == String.Empty)
            {
                SelectFile();
                return textBox1.Text;
            }
            else
            {
                return textBox1.Text;

            }
        }

        private void button_FileSelect_Click(object sender, EventArgs e)
        {
            SelectFile();
        }

        /// <summary>
        /// The dialog starts on the desktop. AddExtension adds the extension of the selected filter
        /// (rtf or doc, set in InitializeComponent) when the name has none. Only OK updates the
        /// text box.
        /// </summary>
        private void SelectFile()
        {
            saveFileDialog1.DereferenceLinks = true;
            saveFileDialog1.AutoUpgradeEnabled = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory).ToString();
            saveFileDialog1.Title = "Seleziona il file per il salvataggio del documento";
            saveFileDialog1.ValidateNames = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = saveFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Hiding both panels removes the buttons while a run starts; GenerateReport shows
        /// panel_Working again and the completion handler brings back panel_Options.
        /// </summary>
        private void ResetGui()
        {
            this.panel_Working.Visible = false;
            this.panel_Options.Visible = false;
        }

        private void GenerateReport()
        {

            // Only asks the running worker to cancel; the worker is then replaced, and the old one
            // keeps its handlers and still raises its completion on this control.
            if (backgroundWorker1.IsBusy)
            {
                try
                {
                    backgroundWorker1.CancelAsync();
                }
                catch { }
            }

            // The trial notice is shown on the UI thread before the worker starts.
            if (StaticCommons.Trial.IsTrial)
            {
                MessageBox.Show("In versione DEMO il nome del cane e del proprietario non saranno impostati");
            }

            BackGroundWorkerInitialize();

            // _fileName is set before RunWorkerAsync, so it already holds the path when
            // RunWorkerCompleted runs.
            _fileName = textBox1.Text;
            this.backgroundWorker1.RunWorkerAsync(textBox1.Text);


            //-- progressbar
            panel_Working.Visible = true;
            this.Cursor = Cursors.WaitCursor;


            //------- gui
            label_Text.Text = "Generazione documento in corso...";
            // Marquee style only animates, because no progress is reported; Minimum and Maximum
            // matter once the completion handler switches to Continuous.
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;

        }

        
        /// <summary>
        /// Replaces the worker created in InitializeComponent with a new one that has the DoWork
        /// and RunWorkerCompleted handlers attached. Setting
        /// Control.CheckForIllegalCrossThreadCalls to false turns off the WinForms cross-thread
        /// check for every control in the process.
        /// </summary>
        private void BackGroundWorkerInitialize()
        {
            Control.CheckForIllegalCrossThreadCalls = false;

           
                try
                {
                    this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                    this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
                    this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
                    this.backgroundWorker1.WorkerReportsProgress = true;
                    this.backgroundWorker1.WorkerSupportsCancellation = true;
                }
                catch { }
                

           
        }
        /// <summary>
        /// Runs on a worker thread with the path as its argument. The result starts as false, so a
        /// non-string argument or any exception gives false; otherwise it is whatever SaveFile
        /// returns.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = false;

            string fileDestinazione = e.Argument as string;
            if (fileDestinazione == null) return;

            try
            {
                // Reads the _IGRC cached by LoadList, not a fresh copy.
                string report = ProspettoPrimaVotazioneGiudiciGenerator.GeneraProspettoVotazioni(_IGRC);

                e.Result = ProspettoPrimaVotazioneGiudiciGenerator.SaveFile(fileDestinazione, report);

            }
            catch
            {
                e.Result = false;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Returns before the cursor or panels are reset if _fileName is null.
            if (_fileName == null) return;

            this.Cursor = Cursors.Default;

            // Only a boxed bool true counts as success; for example, a null or non-bool result
            // makes the first test false, and the run is reported as an error.
            bool result = e.Result is bool;
            if (result) result = (bool)e.Result;

            if (result)
            {
                label_Text.Text = "Generazione documento completata";


                this.progressBar1.Style = ProgressBarStyle.Continuous;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = 100;
                this.progressBar1.Value = 100;

                panel_Options.Visible = true;
                if (_openProgram)
                {
                    // The path is wrapped in double quotes so that a name with spaces, such as my
                    // report.rtf, reaches Word as one argument.
                    string complete = "\"" + _fileName + "\"";
                    try
                    {
                        // If Word cannot be started, the exception is caught and a message is
                        // shown; the saved file is not affected.
                        Process.Start("WINWORD.EXE", complete);
                    }
                    catch
                    {
                        MessageBox.Show("Winword non trovato", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            else
            {
                // On failure the bar is set to empty and the options panel comes back so the user
                // can try again.
                label_Text.Text = "Errore durante la generazione del documento";

                this.progressBar1.Style = ProgressBarStyle.Continuous;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = 100;
                this.progressBar1.Value = 0;
                panel_Options.Visible = true;

            }
        }

        /// <summary>
        /// components is never assigned in this class, so only the base disposal runs here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The column headers are added in the order 1, 2, 4, 6, 3, 5, which
        /// puts Giudice through Cane at subitem indexes 0 to 5, the layout LoadList relies on. The
        /// worker created here has no handlers; BackGroundWorkerInitialize replaces it before each
        /// run.
        /// </summary>
        private void InitializeComponent()
        {
            this.containerListView1 = new ContainerListView();
            this.containerListViewColumnHeader1 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new ContainerListViewColumnHeader();
            this.panel_Options = new Panel();
            this.button_FileSelect = new Button();
            this.textBox1 = new TextBox();
            this.button_SaveOpen = new Button();
            this.label2 = new Label();
            this.button_Save = new Button();
            this.panel_Working = new Panel();
            this.label_Text = new Label();
            this.progressBar1 = new ProgressBar();
            this.saveFileDialog1 = new SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel_Options.SuspendLayout();
            this.panel_Working.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerListView1
            // 
            this.containerListView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.containerListView1.Columns.AddRange(new ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader4,
            this.containerListViewColumnHeader6,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader5});
            this.containerListView1.DefaultItemHeight = 20;
            this.containerListView1.GridLines = GridLines.Both;
            this.containerListView1.Location = new Point(3, 3);
            this.containerListView1.Name = "containerListView1";
            this.containerListView1.ShowPlusMinus = true;
            this.containerListView1.ShowRootTreeLines = true;
            this.containerListView1.ShowTreeLines = true;
            this.containerListView1.Size = new Size(589, 278);
            this.containerListView1.TabIndex = 31;
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Giudice";
            this.containerListViewColumnHeader1.Width = 130;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Raggruppamento";
            this.containerListViewColumnHeader2.Width = 100;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.DisplayIndex = 2;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Razza";
            this.containerListViewColumnHeader4.Width = 150;
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.CustomSortTag = null;
            this.containerListViewColumnHeader6.DisplayIndex = 3;
            this.containerListViewColumnHeader6.Tag = null;
            this.containerListViewColumnHeader6.Text = "Sesso";
            this.containerListViewColumnHeader6.Width = 50;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 4;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Categoria";
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.DisplayIndex = 5;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Cane";
            this.containerListViewColumnHeader5.Width = 100;
            // 
            // panel_Options
            // 
            this.panel_Options.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel_Options.Controls.Add(this.button_FileSelect);
            this.panel_Options.Controls.Add(this.textBox1);
            this.panel_Options.Controls.Add(this.button_SaveOpen);
            this.panel_Options.Controls.Add(this.label2);
            this.panel_Options.Controls.Add(this.button_Save);
            this.panel_Options.Location = new Point(3, 283);
            this.panel_Options.Name = "panel_Options";
            this.panel_Options.Size = new Size(588, 87);
            this.panel_Options.TabIndex = 34;
            // 
            // button_FileSelect
            // 
            this.button_FileSelect.Location = new Point(216, 26);
            this.button_FileSelect.Name = "button_FileSelect";
            this.button_FileSelect.Size = new Size(25, 23);
            this.button_FileSelect.TabIndex = 4;
            this.button_FileSelect.Text = "...";
            this.button_FileSelect.UseVisualStyleBackColor = true;
            this.button_FileSelect.Click += new System.EventHandler(this.button_FileSelect_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(247, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(338, 20);
            this.textBox1.TabIndex = 3;
            // 
            // button_SaveOpen
            // 
            this.button_SaveOpen.Location = new Point(21, 55);
            this.button_SaveOpen.Name = "button_SaveOpen";
            this.button_SaveOpen.Size = new Size(139, 23);
            this.button_SaveOpen.TabIndex = 2;
            this.button_SaveOpen.Text = "Salva e apri con Word";
            this.button_SaveOpen.UseVisualStyleBackColor = true;
            this.button_SaveOpen.Click += new System.EventHandler(this.button_SaveOpen_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Times New Roman", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(13, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(253, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Selezionare la destinazione del documento";
            // 
            // button_Save
            // 
            this.button_Save.Location = new Point(18, 26);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(139, 23);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "Salva";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // panel_Working
            // 
            this.panel_Working.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.panel_Working.Controls.Add(this.label_Text);
            this.panel_Working.Controls.Add(this.progressBar1);
            this.panel_Working.Location = new Point(3, 372);
            this.panel_Working.Name = "panel_Working";
            this.panel_Working.Size = new Size(588, 65);
            this.panel_Working.TabIndex = 35;
            // 
            // label_Text
            // 
            this.label_Text.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_Text.Location = new Point(17, 10);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(555, 23);
            this.label_Text.TabIndex = 4;
            this.label_Text.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.progressBar1.Location = new Point(0, 39);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(588, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Rtf (*.rtf)|*.rtf|Doc (*.doc)|*.doc";
            // 
            // UPrimaVotazioneGenerator
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_Working);
            this.Controls.Add(this.panel_Options);
            this.Controls.Add(this.containerListView1);
            this.Name = "UPrimaVotazioneGenerator";
            this.Size = new Size(595, 440);
            this.Load += new System.EventHandler(this.UPrimaVotazioneGenerator_Load);
            this.panel_Options.ResumeLayout(false);
            this.panel_Options.PerformLayout();
            this.panel_Working.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
