using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
namespace ExpoCanina.Output.GUI
{
    public partial class UClassificaGenerator : UserControl
    {
        private String _fileName = "";
        private int _lastSelectedItem = -1;
        private bool _openProgram;
        private bool _needSave;
        public UClassificaGenerator()
        {
            InitializeComponent();
            // Single clicks are routed to the selection handler too, so one click switches the
            // group; the handler ignores clicks on the already loaded item.
            listView1.Click += new EventHandler(listView1_DoubleClick);
        }
        private void containerListView1_SelectedItemsChanged(object sender, System.EventArgs e)
        {
        }
        private void UClassificaGenerator_Load(object sender, System.EventArgs e)
        {
            try
            {
                LoadList();

            }
            catch
            {
            }
        }
        private void LoadList()
        {
            List<EXPOCANINA_DataStructures.Raggruppamento> listaRaggruppamenti = EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.GetAllRaggruppamentiValues();
            listView1.Items.Clear();
            ListViewItem it = new ListViewItem();
            it.Text = "BEST IN SHOW";
            // The Best in Show entry is told apart from groups only by its Tag being a String, not
            // by its value; group items carry a Raggruppamento.
            it.Tag = "BIS";
            listView1.Items.Add(it);
            foreach (EXPOCANINA_DataStructures.Raggruppamento rag in listaRaggruppamenti)
            {
                ListViewItem item = new ListViewItem();
                item.Text = rag.Nome;
                item.Tag = rag;
                listView1.Items.Add(item);
            }
        }
        private void button_Save_Click(object sender, EventArgs e)
        {
            // If the box is empty a dialog opens; cancelling it leaves the path empty and nothing
            // is generated.
            String fileName = GetFileName();
            if (fileName != String.Empty)
            {
                try
                {
                    // This flag is read in the completion handler to decide whether Word is
                    // started.
                    _openProgram = false;
                    // The options panel is hidden so another generation cannot be started while
                    // this one runs.
                    ResetGui();
                    GenerateReport();
                }
                catch (IOException ie)
                {
                    MessageBox.Show("Errore durante il salvataggio :" + ie.Message, "Errore scrittura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    label_Text.Text = "Documento non salvato";
                }
            }
        }

        private void button_SaveOpen_Click(object sender, EventArgs e)
        {
            String fileName = GetFileName();
            if (fileName != String.Empty)
            {
                try
                {
                    _openProgram = true;
                    ResetGui();
                    GenerateReport();
                }
                catch (IOException ie)
                {
                    MessageBox.Show("Errore durante il salvataggio :" + ie.Message, "Errore scrittura", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    label_Text.Text = "Documento non salvato";
                }
            }
        }
        private String GetFileName()
        {
            if (textBox1.Text == String.Empty)
            {
                SelectFile();
                // The box text is returned whether or not the user confirmed the dialog.
                return textBox1.Text;
            }
            else
                return textBox1.Text;
        }
        private void button_FileSelect_Click(object sender, EventArgs e)
        {
            SelectFile();
        }
        private void SelectFile()
        {
            saveFileDialog1.DereferenceLinks = true;
            saveFileDialog1.AutoUpgradeEnabled = true;
            // The extension of the selected filter, .rtf or .doc, is appended when the user types
            // a name without one.
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory).ToString();
            saveFileDialog1.Title = "Seleziona il file per il salvataggio del documento";
            saveFileDialog1.ValidateNames = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = saveFileDialog1.FileName;
            }
        }
        private void ResetGui()
        {
            panel_Working.Visible = false;
            panel_Options.Visible = false;
        }
        private void GenerateReport()
        {
            // A worker still running is asked to cancel, but a new worker replaces it below
            // regardless.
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
            BackGroundWorkerInitialize();
            // The path is copied here because the completion handler reads it after the text box
            // may have been changed.
            _fileName = textBox1.Text;
            // The path travels as the worker argument, so DoWork never reads the text box from the
            // worker thread.
            backgroundWorker1.RunWorkerAsync(textBox1.Text);
            panel_Working.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            label_Text.Text = "Generazione documento in corso...";
            // Marquee style ignores Minimum and Maximum; they matter once the completion handler
            // switches the bar to Continuous.
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.MarqueeAnimationSpeed = 10;
            progressBar1.Minimum = 0;
            progressBar1.Maximum = 100;
        }
        private void BackGroundWorkerInitialize()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            try
            {
                // A fresh worker is created for each run, so the handlers are attached exactly
                // once per instance; adding them again to the same instance would make each
                // handler run more than once.
                backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
                this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
                this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
                this.backgroundWorker1.WorkerReportsProgress = true;
                this.backgroundWorker1.WorkerSupportsCancellation = true;
            }
            catch
            {
            }
        }
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // False is the default result, so a missing path or any exception counts as a failed
            // generation.
            e.Result = false;
            String fileName = e.Argument as String;
            if (fileName == null) return;
            try
            {
                String text = ProspettoClassificaGenerator.GeneraProspettoWord();
                e.Result = ProspettoRingGenerator.SaveFile(fileName, text);
            }
            catch
            {
                e.Result = false;
            }
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (_fileName == null) return;
            this.Cursor = Cursors.Default;
            // Any result that is not a bool set to true counts as a failure.
            bool ok = e.Result is bool;
            if (ok) ok = (bool)e.Result;
            if (ok)
            {
                label_Text.Text = "Generazione documento completata";
                progressBar1.Style = ProgressBarStyle.Continuous;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = 100;
                progressBar1.Value = 100;
                // The options panel is shown again only after a successful run.
                panel_Options.Visible = true;
                if (_openProgram)
                {
                    try
                    {
                        // The path is wrapped in quotes so a path with spaces reaches Word as a
                        // single argument.
                        System.Diagnostics.Process.Start("WINWORD.EXE", "\"" + _fileName + "\"");
                    }
                    catch
                    {
                        MessageBox.Show("Winword non trovato", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                label_Text.Text = "Errore durante la generazione del documento";
                progressBar1.Style = ProgressBarStyle.Continuous;
                progressBar1.Minimum = 0;
                progressBar1.Maximum = 100;
                progressBar1.Value = 0;
                panel_Options.Visible = true;

            }
        }
        private void Save()
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (panel_Items.Controls.Count > 0 && panel_Items.Controls[0] is GUI.UClassifica.UClassificaRaggruppamento)
                {
                    Control[] controlsToRemove = new Control[panel_Items.Controls.Count];
                    int n = 0;
                    foreach (Control control in panel_Items.Controls)
                    {
                        controlsToRemove[n] = control;
                        n++;

                    }
                    foreach (Control control in controlsToRemove)
                    {
                        if (control is GUI.UClassifica.UClassificaRaggruppamento)
                        {
                            GUI.UClassifica.UClassificaRaggruppamento uRag = control as GUI.UClassifica.UClassificaRaggruppamento;

                            EXPOCANINA_DataStructures.ClassificaItem cclass = uRag.GetGui();
                            EXPOCANINA_DataBaseInterop.ClassificaHandler.SetClassificaItem(cclass);
                        }
                    }

                }
                else
                {
                    // Best in Show controls are saved through their own handler call.
                    if (panel_Items.Controls.Count > 0 && panel_Items.Controls[0] is GUI.UClassifica.UClassificaBIS)
                    {
                        Control[] controlsToRemove = new Control[panel_Items.Controls.Count];
                        int n = 0;
                        foreach (Control control in panel_Items.Controls)
                        {
                            controlsToRemove[n] = control;
                            n++;

                        }
                        foreach (Control control in controlsToRemove)
                        {
                            if (control is GUI.UClassifica.UClassificaBIS)
                            {
                                GUI.UClassifica.UClassificaBIS uRag = control as GUI.UClassifica.UClassificaBIS;

                                EXPOCANINA_DataStructures.ClassificaItem cclass = uRag.GetGui();
                                EXPOCANINA_DataBaseInterop.ClassificaHandler.SetClassificaItemBIS(cclass);
                            }
                        }
                    }
                }
            }
        }
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // SelectedIndices can be empty, for example after a click on blank space, so the
            // handler does nothing then.
            if (listView1.SelectedIndices != null && listView1.SelectedIndices.Count > 0)
            {
                int n = listView1.SelectedIndices[0];
                // Clicking the already loaded item does not reload it, so its unsaved edits stay
                // on screen.
                if (n != _lastSelectedItem)
                {
                    if (_needSave)
                    {
                        // Any answer other than Yes, including Cancel, puts the selection back on
                        // the previous item and keeps its controls loaded.
                        if (MessageBox.Show("Attenzione le immagini non sono state salvate, Proseguire ?", "Attenzione", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            foreach (ListViewItem lit in listView1.Items)
                            {
                                if (lit.Index == _lastSelectedItem)
                                {
                                    lit.Selected = true;
                                }
                                else
                                {
                                    lit.Selected = false;
                                }
                            }
                            return;
                        }

                    }
                    else
                    {
                        _lastSelectedItem = n;
                    }
                    _lastSelectedItem = n;
                    // Save runs before the panel is cleared, while the current ranking controls
                    // still hold their values.
                    Save();
                    if (listView1.SelectedItems[0].Tag is EXPOCANINA_DataStructures.Raggruppamento)
                    {
                        EXPOCANINA_DataStructures.Raggruppamento raggruppamento = listView1.SelectedItems[0].Tag as EXPOCANINA_DataStructures.Raggruppamento;
                        label_Raggruppamento.Text = raggruppamento.Nome;
                        String rag = raggruppamento.ID;
                        // The controls are copied to an array first, because removing them while
                        // enumerating panel_Items.Controls would break the enumeration.
                        Control[] controlsToRemove = new Control[panel_Items.Controls.Count];
                        int index = 0;
                        foreach (Control control in panel_Items.Controls)
                        {
                            controlsToRemove[index] = control;
                            index++;

                        }
                        // The ranking is fetched before the old controls are removed, so if the
                        // fetch throws, the panel keeps its current content.
                        EXPOCANINA_DataStructures.Classifica classificaTemp = EXPOCANINA_DataBaseInterop.ClassificaHandler.GetClassifica(rag, false);
                        panel_Items.SuspendLayout();
                        foreach (Control control in controlsToRemove)
                        {
                            panel_Items.Controls.Remove(control);
                            // Removing a control does not dispose it; once it is out of the panel
                            // nothing else releases it.
                            control.Dispose();
                        }
                        panel_Items.ResumeLayout();
                        GUI.UClassifica.UClassificaRaggruppamento uClassifica = new GUI.UClassifica.UClassificaRaggruppamento();
                        // Only the first element is shown, so the returned ranking must hold at
                        // least one element or this line throws.
                        uClassifica.SetGui(classificaTemp.Elementi[0]);
                        panel_Items.Controls.Add(uClassifica);
                    }
                    else
                    {
                        if (listView1.SelectedItems[0].Tag is String)
                        {
                            label_Raggruppamento.Text = "BEST IN SHOW";
                            Control[] controlsToRemove = new Control[panel_Items.Controls.Count];
                            int index = 0;
                            foreach (Control control in panel_Items.Controls)
                            {
                                controlsToRemove[index] = control;
                                index++;

                            }
                            // Best in Show is fetched with the flag set to true and is read from
                            // BestInShow rather than from Elementi.
                            EXPOCANINA_DataStructures.Classifica classificaTemp = EXPOCANINA_DataBaseInterop.ClassificaHandler.GetClassifica("-1", true);
                            panel_Items.SuspendLayout();
                            foreach (Control control in controlsToRemove)
                            {
                                panel_Items.Controls.Remove(control);
                                control.Dispose();
                            }

                            panel_Items.ResumeLayout();
                            GUI.UClassifica.UClassificaBIS uClassifica = new GUI.UClassifica.UClassificaBIS();
                            uClassifica.SetGui(classificaTemp.BestInShow);
                            panel_Items.Controls.Add(uClassifica);
                        }
                    }
                }
            }
        }

        private void button_SaveGUI_Click(object sender, EventArgs e)
        {
            Save();
        }
    }
}
