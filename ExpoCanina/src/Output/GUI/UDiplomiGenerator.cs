using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using EXPOCANINA_DataStructures;
using Utilities.TreeListViewCtrl;

namespace ExpoCanina.Output.GUI
{
    /// <summary>
    /// Panel that lists the entries of the voting report as a five-level tree (judge, group, breed,
    /// sex, class) with entries as the leaves. The user ticks entries and writes them to a diploma
    /// document on a background worker. Every loop over the list assumes exactly this depth, so
    /// adding or removing a level means changing LoadList and all four traversals together.
    /// </summary>
    public class UDiplomiGenerator : UserControl
    {
        /// <summary>
        /// Read only by the completed handler, so each button must set it before the worker starts.
        /// </summary>
        private bool _openProgram = false;
        /// <summary>
        /// Built lazily on the first LoadList and then reused, so reloading the list does not
        /// rebuild the report.
        /// </summary>
        private IscrizioniPerGiudiceRaggruppamentoRazzaCategoria _IGRC;
        /// <summary>
        /// Snapshot of the ticked entries, filled on the UI thread before the worker starts and
        /// read by DoWork.
        /// </summary>
        private List<Iscrizione> _Iscrizioni;
        private System.ComponentModel.IContainer components = null;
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
        private ContainerListView containerListView1;
        private ContainerListViewColumnHeader containerListViewColumnHeader7;
        private ContainerListViewColumnHeader containerListViewColumnHeader8;
        private ContainerListViewColumnHeader containerListViewColumnHeader9;
        private Button button_SelectAll;
        private Button button_DeselectAll;
        private Button button_AddCategory;
        private CheckBox checkBox_BestShow;
        private CheckBox checkBox_PrimoRag;
        private CheckBox checkBox_SecondoRag;
        private CheckBox checkBox_TerzoRag;
        private CheckBox checkBox_Terzo;
        private CheckBox checkBox_Secondo;
        private CheckBox checkBox_Primo;

        /// <summary>
        /// Path that the completed handler opens in Word. It is copied from textBox1 when
        /// generation starts.
        /// </summary>
        private string _fileName = "";

        public UDiplomiGenerator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any failure while building the list is swallowed here, so the panel can show an empty or
        /// partly filled tree instead of an error.
        /// </summary>
        private void UDiplomiGenerator_Load(object sender, EventArgs e)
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
        /// Rebuilds the whole tree from the report. Each level writes its name into the column that
        /// matches its depth and blanks the columns to its left. For example, a breed row has three
        /// sub-items and only index 2 holds text. Entry rows use 5 for the checkbox and 6, 7 and 8
        /// for dog, placing and grade.
        /// </summary>
        private void LoadList()
        {
            this.containerListView1.Items.Clear();

            if (this._IGRC == null)
            {
                this._IGRC = ProspettoPrimaVotazioneGiudici.GeneraClasseReportVotazione();
            }

            foreach (Giudice g in this._IGRC.GiudiceRaggruppamentoRazza.Keys)
            {
                RaggruppamentoRazza rs = this._IGRC.GiudiceRaggruppamentoRazza[g];
                ContainerListViewItem itemG = new ContainerListViewItem();
                itemG.Tag = rs;
                itemG.Height = 20;
                itemG.SubItems.Clear();
                itemG.SubItems.Add(new ContainerListViewSubItem(0));
                itemG.SubItems[0].Text = g.Nome + " " + g.Cognome;
                this.containerListView1.Items.Add(itemG);

                // The group row is tagged with the object looked up by its key, not with the
                // RazzaSesso it holds.
                foreach (string rag in rs.RaggruppamentiRazzaCategoria.Keys)
                {
                    Raggruppamento r = ProspettoPrimaVotazioneGiudici.GetRaggruppamento(rag);
                    RazzaSesso rr = rs.RaggruppamentiRazzaCategoria[rag];

                    ContainerListViewItem itemR = new ContainerListViewItem();
                    itemR.Tag = r;
                    itemR.Height = 16;
                    itemR.SubItems.Clear();
                    itemR.SubItems.Add(new ContainerListViewSubItem(0));
                    itemR.SubItems.Add(new ContainerListViewSubItem(1));
                    itemR.SubItems[0].Text = "";
                    itemR.SubItems[1].Text = r.Nome;
                    itemG.Items.Add(itemR);

                    // The keys of sessoCategoria are passed to GetRazza, and the keys of
                    // categorieIscrizioni below are passed to GetSesso, so each dictionary is one
                    // level deeper than its name suggests.
                    foreach (string raz in rr.sessoCategoria.Keys)
                    {
                        SessoCategoria s = rr.sessoCategoria[raz];
                        ContainerListViewItem itemRaz = new ContainerListViewItem();
                        itemRaz.Tag = ProspettoPrimaVotazioneGiudici.GetRazza(raz);
                        itemRaz.Height = 16;
                        itemRaz.SubItems.Clear();
                        itemRaz.SubItems.Add(new ContainerListViewSubItem(0));
                        itemRaz.SubItems.Add(new ContainerListViewSubItem(1));
                        itemRaz.SubItems.Add(new ContainerListViewSubItem(2));
                        itemRaz.SubItems[0].Text = "";
                        itemRaz.SubItems[1].Text = "";
                        itemRaz.SubItems[2].Text = ProspettoPrimaVotazioneGiudici.GetRazza(raz).Nome;
                        itemR.Items.Add(itemRaz);

                        foreach (string sesso in s.categorieIscrizioni.Keys)
                        {
                            CategoriaIscrizione c = s.categorieIscrizioni[sesso];
                            ContainerListViewItem itemSesso = new ContainerListViewItem();
                            itemSesso.Tag = ProspettoPrimaVotazioneGiudici.GetSesso(sesso);
                            itemSesso.Height = 16;
                            itemSesso.SubItems.Clear();
                            itemSesso.SubItems.Add(new ContainerListViewSubItem(0));
                            itemSesso.SubItems.Add(new ContainerListViewSubItem(1));
                            itemSesso.SubItems.Add(new ContainerListViewSubItem(2));
                            itemSesso.SubItems.Add(new ContainerListViewSubItem(3));
                            itemSesso.SubItems[0].Text = "";
                            itemSesso.SubItems[1].Text = "";
                            itemSesso.SubItems[2].Text = "";
                            itemSesso.SubItems[3].Text = ProspettoPrimaVotazioneGiudici.GetSesso(sesso).Nome;
                            itemRaz.Items.Add(itemSesso);

                            foreach (string cat in c.IscrizioniPerCategoria.Keys)
                            {
                                List<Iscrizione> iscrizioni = c.IscrizioniPerCategoria[cat];
                                Categoria cate = ProspettoPrimaVotazioneGiudici.GetCategoria(cat);
                                ContainerListViewItem itemCat = new ContainerListViewItem();
                                itemCat.Tag = cate;
                                itemCat.Height = 16;
                                itemCat.SubItems.Clear();
                                itemCat.SubItems.Add(new ContainerListViewSubItem(0));
                                itemCat.SubItems.Add(new ContainerListViewSubItem(1));
                                itemCat.SubItems.Add(new ContainerListViewSubItem(2));
                                itemCat.SubItems.Add(new ContainerListViewSubItem(3));
                                itemCat.SubItems.Add(new ContainerListViewSubItem(4));
                                itemCat.SubItems[0].Text = "";
                                itemCat.SubItems[1].Text = "";
                                itemCat.SubItems[2].Text = "";
                                itemCat.SubItems[3].Text = "";
                                itemCat.SubItems[4].Text = cate.Nome;
                                itemSesso.Items.Add(itemCat);

                                foreach (Iscrizione i in iscrizioni)
                                {
                                    ContainerListViewItem itemI = new ContainerListViewItem();
                                    itemI.Tag = i;
                                    itemI.Height = 20;
                                    itemI.SubItems.Clear();
                                    itemI.SubItems.Add(new ContainerListViewSubItem(0));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(1));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(2));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(3));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(4));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(5));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(6));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(7));
                                    itemI.SubItems.Add(new ContainerListViewSubItem(8));

                                    // This checkbox is the only record of whether an entry is
                                    // selected. GenerateReport and the selection buttons find it
                                    // again through SubItems[5].
                                    CheckBox chk = new CheckBox();
                                    chk.Width = 20;
                                    chk.Height = 20;
                                    chk.Checked = false;
                                    chk.FlatStyle = FlatStyle.Flat;

                                    itemI.BackColor = Color.White;
                                    // An "NG" entry gets a disabled checkbox, so the user cannot
                                    // tick it by hand and it is never collected for the document.
                                    // Every other placing ID only changes the row colour, and an
                                    // unknown ID keeps the white background.
                                    if (i.Posizione.ID == "NG")
                                    {
                                        itemI.BackColor = Color.LightSteelBlue;
                                        chk.Enabled = false;
                                    }
                                    if (i.Posizione.ID == "BIS")
                                    {
                                        itemI.BackColor = Color.LightSalmon;
                                    }
                                    if (i.Posizione.ID == "1")
                                    {
                                        itemI.BackColor = Color.Gold;
                                    }
                                    if (i.Posizione.ID == "2")
                                    {
                                        itemI.BackColor = Color.Silver;
                                    }
                                    if (i.Posizione.ID == "3")
                                    {
                                        itemI.BackColor = Color.Sienna;
                                    }
                                    if (i.Posizione.ID == "4")
                                    {
                                        itemI.BackColor = Color.GhostWhite;
                                    }
                                    if (i.Posizione.ID == "1R")
                                    {
                                        itemI.BackColor = Color.Yellow;
                                    }
                                    if (i.Posizione.ID == "2R")
                                    {
                                        itemI.BackColor = Color.Khaki;
                                    }
                                    if (i.Posizione.ID == "3R")
                                    {
                                        itemI.BackColor = Color.PaleGoldenrod;
                                    }

                                    // Must stay at index 5, because every traversal reads
                                    // ItemControl from that column.
                                    itemI.SubItems[5].ItemControl = chk;

                                    itemI.SubItems[0].Text = "";
                                    itemI.SubItems[1].Text = "";
                                    itemI.SubItems[2].Text = "";
                                    itemI.SubItems[3].Text = "";
                                    itemI.SubItems[4].Text = "";
                                    itemI.SubItems[6].Text = i.Progressivo + " - " + i.Cane.Nome;
                                    itemI.SubItems[7].Text = i.Posizione.Nome;
                                    itemI.SubItems[8].Text = i.Giudizio.Nome;
                                    itemCat.Items.Add(itemI);
                                    // Expand runs once for each child added. Repeating it on an
                                    // already expanded node has no further effect.
                                    itemCat.Expand();
                                }
                                itemSesso.Expand();
                            }
                        }
                        itemRaz.Expand();
                    }
                    itemR.Expand();
                }
                itemG.Expand();
            }
        }

        /// <summary>
        /// Saves only. The Word flag is cleared so that a previous "save and open" does not carry
        /// over.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            string fileName = GetFileName();

            // An empty name means the user cancelled the dialog, so nothing is generated.
            if (fileName != String.Empty)
            {
                try
                {
                    this._openProgram = false;
                    // Both panels stay hidden until generation starts. The options panel comes
                    // back only when the completed handler sees success.
                    ResetGui();
                    GenerateReport();
                }
                catch (IOException i)
                {
                    MessageBox.Show("Errore durante il salvataggio :" + i.Message, "Errore scrittura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.label_Text.Text = "Documento non salvato";
                }
            }
        }

        /// <summary>
        /// Same as Save, except that the completed handler will launch Word on the written file.
        /// </summary>
        private void button_SaveOpen_Click(object sender, EventArgs e)
        {
            string fileName = GetFileName();

            if (fileName != String.Empty)
            {
                try
                {
                    this._openProgram = true;
                    ResetGui();
                    GenerateReport();
                }
                catch (IOException i)
                {
                    MessageBox.Show("Errore durante il salvataggio :" + i.Message, "Errore scrittura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.label_Text.Text = "Documento non salvato";
                }
            }
        }

        /// <summary>
        /// Opens the dialog only when no path has been entered. Text typed into the box is used as
        /// it stands, without going through the dialog's name validation.
        /// </summary>
        private string GetFileName()
        {
            if (this.textBox1.Text == String.Empty)
            {
                SelectFile();
                return this.textBox1.Text;
            }
            else
            {
                return this.textBox1.Text;
            }
        }

        private void button_FileSelect_Click(object sender, EventArgs e)
        {
            SelectFile();
        }

        private void SelectFile()
        {
            // With AddExtension set, a name typed without an extension gets the one from the
            // selected filter (.rtf or .doc).
            this.saveFileDialog1.DereferenceLinks = true;
            this.saveFileDialog1.AutoUpgradeEnabled = true;
            this.saveFileDialog1.AddExtension = true;
            this.saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory).ToString();
            this.saveFileDialog1.Title = "Seleziona il file per il salvataggio del documento";
            this.saveFileDialog1.ValidateNames = true;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the text box unchanged.
                this.textBox1.Text = this.saveFileDialog1.FileName;
            }
        }

        private void ResetGui()
        {
            this.panel_Working.Visible = false;
            this.panel_Options.Visible = false;
        }

        /// <summary>
        /// Order matters here. The worker is replaced, the ticked entries are collected on the UI
        /// thread, and only then is the worker started, because DoWork reads _Iscrizioni and must
        /// not see it while it is being filled.
        /// </summary>
        private void GenerateReport()
        {
            // CancelAsync only raises a request on the old worker. The old worker is then dropped
            // and replaced, and the old instance still holds its handlers.
            if (backgroundWorker1.IsBusy)
            {
                try
                {
                    backgroundWorker1.CancelAsync();
                }
                catch
                {
                }
            }
            this.BackGroundWorkerInitialize();
            this._fileName = this.textBox1.Text;
            // A fresh list each run, so entries ticked for an earlier document do not carry over.
            // If nothing is ticked, the list is empty but still passed to the generator.
            this._Iscrizioni = new List<Iscrizione>();
            foreach (ContainerListViewItem itemG in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemR in itemG.Items)
                {
                    foreach (ContainerListViewItem itemRaz in itemR.Items)
                    {
                        foreach (ContainerListViewItem itemS in itemRaz.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemS.Items)
                            {
                                foreach (ContainerListViewItem itemI in itemCat.Items)
                                {
                                    // The checkbox and the Iscrizione tag are both type-checked,
                                    // so rows built without them are skipped instead of throwing.
                                    CheckBox x = itemI.SubItems[5].ItemControl as CheckBox;
                                    if (x != null)
                                    {
                                        if (x.Checked)
                                        {
                                            Iscrizione i = itemI.Tag as Iscrizione;
                                            if (i != null)
                                            {
                                                _Iscrizioni.Add(i);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The path is passed as the argument and also kept in _fileName. Both come from the
            // same text at this moment.
            this.backgroundWorker1.RunWorkerAsync(textBox1.Text);
            this.panel_Working.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            this.label_Text.Text = "Generazione documento in corso...";
            this.progressBar1.Style = ProgressBarStyle.Marquee;
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
        }

        /// <summary>
        /// Builds a new worker for every run, so the handlers are attached once to each instance
        /// and never stack up on one worker.
        /// </summary>
        private void BackGroundWorkerInitialize()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                this.backgroundWorker1.RunWorkerCompleted += backgroundWorker1_RunWorkerCompleted;
                this.backgroundWorker1.DoWork += backgroundWorker1_DoWork;
                this.backgroundWorker1.WorkerReportsProgress = true;
                // Cancellation is enabled so that GenerateReport can call CancelAsync on a busy
                // worker without an InvalidOperationException.
                this.backgroundWorker1.WorkerSupportsCancellation = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs off the UI thread. The result is a bool, and every failure path leaves it false.
        /// </summary>
        void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = false;
            string fileName = e.Argument as string;
            // A non-string argument ends the work with a false result.
            if (fileName == null)
            {
                return;
            }
            try
            {
                string prospetto = ProspettoDiplomiGenerator.GeneraProspettoDiplomi(this._Iscrizioni);
                // The saved result is whatever SaveFile returns. Any exception from generating or
                // saving is turned into false below instead of reaching the completed handler as
                // an error.
                e.Result = ProspettoDiplomiGenerator.SaveFile(fileName, prospetto);
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs back on the UI thread. Any result that is not a bool counts as failure.
        /// </summary>
        void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (this._fileName == null)
            {
                return;
            }
            this.Cursor = Cursors.Default;
            bool result = false;
            // If DoWork threw, reading e.Result would rethrow. DoWork catches everything, so in
            // practice this sees only its bool.
            if (e.Result is bool)
            {
                result = (bool)e.Result;
            }

            if (result)
            {
                this.label_Text.Text = "Generazione documento completata";
                this.progressBar1.Style = ProgressBarStyle.Continuous;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = 100;
                this.progressBar1.Value = 100;
                this.panel_Options.Visible = true;
                // Word is started only after a successful save, so it never opens a missing or
                // half-written file.
                if (this._openProgram)
                {
                    try
                    {
                        // The path is wrapped in quotes so that a path with spaces reaches Word as
                        // one argument.
                        System.Diagnostics.Process.Start("WINWORD.EXE", "\"" + this._fileName + "\"");
                    }
                    catch
                    {
                        // Any failure to start the process ends up here. The document is already
                        // saved at this point.
                        MessageBox.Show("Winword non trovato", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                this.label_Text.Text = "Errore durante la generazione del documento";
                this.progressBar1.Style = ProgressBarStyle.Continuous;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = 100;
                this.progressBar1.Value = 0;
                this.panel_Options.Visible = true;
            }
        }

        /// <summary>
        /// Ticks every entry except those placed "NG" and those with no placing, which matches the
        /// checkboxes that LoadList disables.
        /// </summary>
        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            foreach (ContainerListViewItem itemG in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemR in itemG.Items)
                {
                    foreach (ContainerListViewItem itemRaz in itemR.Items)
                    {
                        foreach (ContainerListViewItem itemS in itemRaz.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemS.Items)
                            {
                                foreach (ContainerListViewItem itemI in itemCat.Items)
                                {
                                    CheckBox x = itemI.SubItems[5].ItemControl as CheckBox;
                                    if (x != null)
                                    {
                                        Iscrizione i = itemI.Tag as Iscrizione;
                                        if (i != null)
                                        {
                                            if (i.Posizione != null)
                                            {
                                                if (i.Posizione.ID != "NG")
                                                {
                                                    x.Checked = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unticks the same set of entries that Select all ticks. "NG" checkboxes are left alone,
        /// and they can only ever be unticked anyway.
        /// </summary>
        private void button_DeselectAll_Click(object sender, EventArgs e)
        {
            foreach (ContainerListViewItem itemG in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemR in itemG.Items)
                {
                    foreach (ContainerListViewItem itemRaz in itemR.Items)
                    {
                        foreach (ContainerListViewItem itemS in itemRaz.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemS.Items)
                            {
                                foreach (ContainerListViewItem itemI in itemCat.Items)
                                {
                                    CheckBox x = itemI.SubItems[5].ItemControl as CheckBox;
                                    if (x != null)
                                    {
                                        Iscrizione i = itemI.Tag as Iscrizione;
                                        if (i != null)
                                        {
                                            if (i.Posizione != null)
                                            {
                                                if (i.Posizione.ID != "NG")
                                                {
                                                    x.Checked = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the current selection and never unticks anything. Each placing ID is ticked only
        /// when its own option box is checked. For example, with only checkBox_Primo set, a row
        /// placed "1" is ticked and a row placed "1R" keeps its state.
        /// </summary>
        private void button_AddCategory_Click(object sender, EventArgs e)
        {
            foreach (ContainerListViewItem itemG in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemR in itemG.Items)
                {
                    foreach (ContainerListViewItem itemRaz in itemR.Items)
                    {
                        foreach (ContainerListViewItem itemS in itemRaz.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemS.Items)
                            {
                                foreach (ContainerListViewItem itemI in itemCat.Items)
                                {
                                    CheckBox x = itemI.SubItems[5].ItemControl as CheckBox;
                                    if (x != null)
                                    {
                                        Iscrizione i = itemI.Tag as Iscrizione;
                                        if (i != null)
                                        {
                                            if (i.Posizione != null)
                                            {
                                                // "NG" entries stay out of selection by placing as
                                                // well.
                                                if (i.Posizione.ID != "NG")
                                                {
                                                    bool chk = false;
                                                    if (i.Posizione.ID == "BIS")
                                                    {
                                                        if (this.checkBox_BestShow.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }

                                                    if (i.Posizione.ID == "1R")
                                                    {
                                                        if (this.checkBox_PrimoRag.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }
                                                    if (i.Posizione.ID == "2R")
                                                    {
                                                        if (this.checkBox_SecondoRag.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }
                                                    if (i.Posizione.ID == "3R")
                                                    {
                                                        if (this.checkBox_TerzoRag.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }

                                                    // The plain placings "1", "2" and "3" are tied to
                                                    // checkBox_Primo, checkBox_Secondo and
                                                    // checkBox_Terzo. No option box exists for "4", so
                                                    // this button never ticks entries placed "4".
                                                    if (i.Posizione.ID == "1")
                                                    {
                                                        if (this.checkBox_Primo.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }
                                                    if (i.Posizione.ID == "2")
                                                    {
                                                        if (this.checkBox_Secondo.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }
                                                    if (i.Posizione.ID == "3")
                                                    {
                                                        if (this.checkBox_Terzo.Checked)
                                                        {
                                                            chk = true;
                                                        }
                                                    }

                                                    if (chk)
                                                    {
                                                        x.Checked = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer components. Controls added to the list at run time are not tracked
        /// in components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_Options = new System.Windows.Forms.Panel();
            this.button_FileSelect = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_SaveOpen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Save = new System.Windows.Forms.Button();
            this.panel_Working = new System.Windows.Forms.Panel();
            this.label_Text = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.containerListView1 = new Utilities.TreeListViewCtrl.ContainerListView();
            this.containerListViewColumnHeader1 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader9 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader8 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.button_SelectAll = new System.Windows.Forms.Button();
            this.button_DeselectAll = new System.Windows.Forms.Button();
            this.button_AddCategory = new System.Windows.Forms.Button();
            this.checkBox_BestShow = new System.Windows.Forms.CheckBox();
            this.checkBox_PrimoRag = new System.Windows.Forms.CheckBox();
            this.checkBox_SecondoRag = new System.Windows.Forms.CheckBox();
            this.checkBox_TerzoRag = new System.Windows.Forms.CheckBox();
            this.checkBox_Terzo = new System.Windows.Forms.CheckBox();
            this.checkBox_Secondo = new System.Windows.Forms.CheckBox();
            this.checkBox_Primo = new System.Windows.Forms.CheckBox();
            this.panel_Options.SuspendLayout();
            this.panel_Working.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Options
            // 
            this.panel_Options.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Options.Controls.Add(this.button_FileSelect);
            this.panel_Options.Controls.Add(this.textBox1);
            this.panel_Options.Controls.Add(this.button_SaveOpen);
            this.panel_Options.Controls.Add(this.label2);
            this.panel_Options.Controls.Add(this.button_Save);
            this.panel_Options.Location = new System.Drawing.Point(3, 279);
            this.panel_Options.Name = "panel_Options";
            this.panel_Options.Size = new System.Drawing.Size(588, 87);
            this.panel_Options.TabIndex = 34;
            // 
            // button_FileSelect
            // 
            this.button_FileSelect.Location = new System.Drawing.Point(216, 26);
            this.button_FileSelect.Name = "button_FileSelect";
            this.button_FileSelect.Size = new System.Drawing.Size(25, 23);
            this.button_FileSelect.TabIndex = 4;
            this.button_FileSelect.Text = "...";
            this.button_FileSelect.UseVisualStyleBackColor = true;
            this.button_FileSelect.Click += new System.EventHandler(this.button_FileSelect_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(247, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(338, 20);
            this.textBox1.TabIndex = 3;
            // 
            // button_SaveOpen
            // 
            this.button_SaveOpen.Location = new System.Drawing.Point(21, 55);
            this.button_SaveOpen.Name = "button_SaveOpen";
            this.button_SaveOpen.Size = new System.Drawing.Size(139, 23);
            this.button_SaveOpen.TabIndex = 2;
            this.button_SaveOpen.Text = "Salva e apri con Word";
            this.button_SaveOpen.UseVisualStyleBackColor = true;
            this.button_SaveOpen.Click += new System.EventHandler(this.button_SaveOpen_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(253, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Selezionare la destinazione del documento";
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(18, 26);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(139, 23);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "Salva";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // panel_Working
            // 
            this.panel_Working.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Working.Controls.Add(this.label_Text);
            this.panel_Working.Controls.Add(this.progressBar1);
            this.panel_Working.Location = new System.Drawing.Point(3, 372);
            this.panel_Working.Name = "panel_Working";
            this.panel_Working.Size = new System.Drawing.Size(588, 65);
            this.panel_Working.TabIndex = 35;
            // 
            // label_Text
            // 
            this.label_Text.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text.Location = new System.Drawing.Point(17, 10);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(555, 23);
            this.label_Text.TabIndex = 4;
            this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(0, 39);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(588, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Rtf (*.rtf)|*.rtf|Doc (*.doc)|*.doc";
            // 
            // containerListView1
            // 
            this.containerListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.containerListView1.Columns.AddRange(new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader4,
            this.containerListViewColumnHeader6,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader9,
            this.containerListViewColumnHeader5,
            this.containerListViewColumnHeader7,
            this.containerListViewColumnHeader8});
            this.containerListView1.DefaultItemHeight = 20;
            this.containerListView1.GridLines = Utilities.TreeListViewCtrl.GridLines.Both;
            this.containerListView1.Location = new System.Drawing.Point(3, 3);
            this.containerListView1.Name = "containerListView1";
            this.containerListView1.ShowPlusMinus = true;
            this.containerListView1.ShowRootTreeLines = true;
            this.containerListView1.ShowTreeLines = true;
            this.containerListView1.Size = new System.Drawing.Size(589, 189);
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
            // containerListViewColumnHeader9
            // 
            this.containerListViewColumnHeader9.CustomSortTag = null;
            this.containerListViewColumnHeader9.DisplayIndex = 5;
            this.containerListViewColumnHeader9.Tag = null;
            this.containerListViewColumnHeader9.Text = "Stampa";
            this.containerListViewColumnHeader9.Width = 70;
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.DisplayIndex = 6;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Cane";
            this.containerListViewColumnHeader5.Width = 100;
            // 
            // containerListViewColumnHeader7
            // 
            this.containerListViewColumnHeader7.CustomSortTag = null;
            this.containerListViewColumnHeader7.DisplayIndex = 7;
            this.containerListViewColumnHeader7.Tag = null;
            this.containerListViewColumnHeader7.Text = "Posizione";
            // 
            // containerListViewColumnHeader8
            // 
            this.containerListViewColumnHeader8.CustomSortTag = null;
            this.containerListViewColumnHeader8.DisplayIndex = 8;
            this.containerListViewColumnHeader8.Tag = null;
            this.containerListViewColumnHeader8.Text = "Giudizio";
            // 
            // button_SelectAll
            // 
            this.button_SelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SelectAll.Location = new System.Drawing.Point(4, 201);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new System.Drawing.Size(94, 23);
            this.button_SelectAll.TabIndex = 36;
            this.button_SelectAll.Text = "Seleziona tutti";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // button_DeselectAll
            // 
            this.button_DeselectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_DeselectAll.Location = new System.Drawing.Point(4, 230);
            this.button_DeselectAll.Name = "button_DeselectAll";
            this.button_DeselectAll.Size = new System.Drawing.Size(94, 23);
            this.button_DeselectAll.TabIndex = 37;
            this.button_DeselectAll.Text = "Deseleziona tutti";
            this.button_DeselectAll.UseVisualStyleBackColor = true;
            this.button_DeselectAll.Click += new System.EventHandler(this.button_DeselectAll_Click);
            // 
            // button_AddCategory
            // 
            this.button_AddCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_AddCategory.Location = new System.Drawing.Point(150, 201);
            this.button_AddCategory.Name = "button_AddCategory";
            this.button_AddCategory.Size = new System.Drawing.Size(94, 36);
            this.button_AddCategory.TabIndex = 38;
            this.button_AddCategory.Text = "Aggiungi da scelta";
            this.button_AddCategory.UseVisualStyleBackColor = true;
            this.button_AddCategory.Click += new System.EventHandler(this.button_AddCategory_Click);
            // 
            // checkBox_BestShow
            // 
            this.checkBox_BestShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_BestShow.AutoSize = true;
            this.checkBox_BestShow.Location = new System.Drawing.Point(269, 201);
            this.checkBox_BestShow.Name = "checkBox_BestShow";
            this.checkBox_BestShow.Size = new System.Drawing.Size(83, 17);
            this.checkBox_BestShow.TabIndex = 39;
            this.checkBox_BestShow.Text = "BestInShow";
            this.checkBox_BestShow.UseVisualStyleBackColor = true;
            // 
            // checkBox_PrimoRag
            // 
            this.checkBox_PrimoRag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_PrimoRag.AutoSize = true;
            this.checkBox_PrimoRag.Location = new System.Drawing.Point(358, 201);
            this.checkBox_PrimoRag.Name = "checkBox_PrimoRag";
            this.checkBox_PrimoRag.Size = new System.Drawing.Size(84, 17);
            this.checkBox_PrimoRag.TabIndex = 40;
            this.checkBox_PrimoRag.Text = "Primo Ragg.";
            this.checkBox_PrimoRag.UseVisualStyleBackColor = true;
            // 
            // checkBox_SecondoRag
            // 
            this.checkBox_SecondoRag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_SecondoRag.AutoSize = true;
            this.checkBox_SecondoRag.Location = new System.Drawing.Point(358, 220);
            this.checkBox_SecondoRag.Name = "checkBox_SecondoRag";
            this.checkBox_SecondoRag.Size = new System.Drawing.Size(101, 17);
            this.checkBox_SecondoRag.TabIndex = 41;
            this.checkBox_SecondoRag.Text = "Secondo Ragg.";
            this.checkBox_SecondoRag.UseVisualStyleBackColor = true;
            // 
            // checkBox_TerzoRag
            // 
            this.checkBox_TerzoRag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_TerzoRag.AutoSize = true;
            this.checkBox_TerzoRag.Location = new System.Drawing.Point(358, 238);
            this.checkBox_TerzoRag.Name = "checkBox_TerzoRag";
            this.checkBox_TerzoRag.Size = new System.Drawing.Size(85, 17);
            this.checkBox_TerzoRag.TabIndex = 42;
            this.checkBox_TerzoRag.Text = "Terzo Ragg.";
            this.checkBox_TerzoRag.UseVisualStyleBackColor = true;
            // 
            // checkBox_Terzo
            // 
            this.checkBox_Terzo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Terzo.AutoSize = true;
            this.checkBox_Terzo.Location = new System.Drawing.Point(464, 238);
            this.checkBox_Terzo.Name = "checkBox_Terzo";
            this.checkBox_Terzo.Size = new System.Drawing.Size(85, 17);
            this.checkBox_Terzo.TabIndex = 45;
            this.checkBox_Terzo.Text = "Terzo Ragg.";
            this.checkBox_Terzo.UseVisualStyleBackColor = true;
            // 
            // checkBox_Secondo
            // 
            this.checkBox_Secondo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Secondo.AutoSize = true;
            this.checkBox_Secondo.Location = new System.Drawing.Point(464, 220);
            this.checkBox_Secondo.Name = "checkBox_Secondo";
            this.checkBox_Secondo.Size = new System.Drawing.Size(101, 17);
            this.checkBox_Secondo.TabIndex = 44;
            this.checkBox_Secondo.Text = "Secondo Ragg.";
            this.checkBox_Secondo.UseVisualStyleBackColor = true;
            // 
            // checkBox_Primo
            // 
            this.checkBox_Primo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox_Primo.AutoSize = true;
            this.checkBox_Primo.Location = new System.Drawing.Point(464, 201);
            this.checkBox_Primo.Name = "checkBox_Primo";
            this.checkBox_Primo.Size = new System.Drawing.Size(84, 17);
            this.checkBox_Primo.TabIndex = 43;
            this.checkBox_Primo.Text = "Primo Ragg.";
            this.checkBox_Primo.UseVisualStyleBackColor = true;
            // 
            // UDiplomiGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_Terzo);
            this.Controls.Add(this.checkBox_Secondo);
            this.Controls.Add(this.checkBox_Primo);
            this.Controls.Add(this.checkBox_TerzoRag);
            this.Controls.Add(this.checkBox_SecondoRag);
            this.Controls.Add(this.checkBox_PrimoRag);
            this.Controls.Add(this.checkBox_BestShow);
            this.Controls.Add(this.button_AddCategory);
            this.Controls.Add(this.button_DeselectAll);
            this.Controls.Add(this.button_SelectAll);
            this.Controls.Add(this.panel_Working);
            this.Controls.Add(this.panel_Options);
            this.Controls.Add(this.containerListView1);
            this.Name = "UDiplomiGenerator";
            this.Size = new System.Drawing.Size(595, 440);
            this.Load += new System.EventHandler(this.UDiplomiGenerator_Load);
            this.panel_Options.ResumeLayout(false);
            this.panel_Options.PerformLayout();
            this.panel_Working.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
