/*
 * Shows first-round judging results as an editable tree and writes the edits back on a background
 * thread. LoadList builds a six-level tree (judge, group, breed, sex, category, entry) from a
 * report object that is generated once and kept in _IGRC. Each entry row holds editing controls
 * whose Tag is that entry's Iscrizione. Salva calls SaveAll, which grays every entry row, copies
 * control values into the Iscrizione objects through GetIscrizioni, and starts a fresh
 * BackgroundWorker that calls IscrizioniHandler.Modify for each entry. Progress reports turn rows
 * green or coral, and the completion handler shows the overall outcome on the label, progress bar
 * and button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using Utilities;
using EXPOCANINA_DataStructures;
using ExpoCanina.Output;
using Utilities.TreeListViewCtrl;

namespace ExpoCanina.GUI
{
    public partial class UPrimaVotazione : UserControl
    {
        /// <summary>
        /// Built once by the first LoadList and reused afterwards. Entry rows tag the same
        /// Iscrizione objects this report holds, so values GetIscrizioni writes into them stay in
        /// this report and reappear if the list is rebuilt.
        /// </summary>
        IscrizioniPerGiudiceRaggruppamentoRazzaCategoria _IGRC;

        /// <summary>
        /// Lookup lists that fill the combo boxes. FillCache loads them only while they are null.
        /// </summary>
        List<Giudizio> _Giudizi;
        List<Posizione> _Posizioni;

        public UPrimaVotazione()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception from building the list is swallowed, so a failure leaves the control with
        /// whatever rows were added before the throw and shows no message.
        /// </summary>
        private void UPrimaVotazione_Load(object sender, EventArgs e)
        {
            try
            {
                this.LoadList();
            }
            catch
            {

            }
        }

        #region "Utilities"

        /// <summary>
        /// Loads each lookup list only if it is still null, so repeated LoadList calls query them
        /// once. The combo box builders enumerate these lists, so this must run before any row is
        /// created.
        /// </summary>
        private void FillCache()
        {
            if (_Posizioni == null)
            {
                _Posizioni = PairQueryHandler.GetPosizioneValues(
                    "Posizioni",
                    "ID_Posizione",
                    "NomePosizione"
                    );
            }

            if (_Giudizi == null)
            {
                _Giudizi = PairQueryHandler.GetGiudizioValues(
                    "Giudizi",
                    "ID_Giudizio",
                    "Nome"
                    );
            }
        }

        /// <summary>
        /// After this, the next FillCache queries both lookup lists again.
        /// </summary>
        private void ResetCache()
        {
            _Giudizi = null;
            _Posizioni = null;
        }

        /// <summary>
        /// Builds a read-only drop-down holding every cached position. An item is preselected only
        /// when its ID matches the entry's current position; with no match nothing is selected, and
        /// reading it back later yields null.
        /// </summary>
        private ComboBox GetPosizioneComboBox(Posizione posizione, Iscrizione tag)
        {
            ComboBox result = new ComboBox();
            foreach (Posizione pos in _Posizioni)
            {
                result.Items.Add(pos);
                // Matching is by ID, not by reference, because the entry's Posizione object and
                // the cached ones are separate instances.
                if (pos.ID == posizione.ID)
                {
                    result.SelectedItem = pos;
                }
            }
            result.Tag = tag;
            result.Width = 100;
            result.DropDownStyle = ComboBoxStyle.DropDownList;
            result.FlatStyle = FlatStyle.Flat;
            return result;
        }

        /// <summary>
        /// Same construction as the position combo: all cached judgments, with the one whose ID
        /// equals the entry's current judgment preselected.
        /// </summary>
        private ComboBox GetGiudizioComboBox(Giudizio giudizio, Iscrizione tag)
        {
            ComboBox result = new ComboBox();
            foreach (Giudizio item in _Giudizi)
            {
                result.Items.Add(item);
                if (item.ID == giudizio.ID)
                {
                    result.SelectedItem = item;
                }
            }
            result.Tag = tag;
            result.Width = 100;
            result.DropDownStyle = ComboBoxStyle.DropDownList;
            result.FlatStyle = FlatStyle.Flat;
            return result;
        }

        /// <summary>
        /// The cast yields null when nothing is selected, and GetIscrizioni stores that null into
        /// the entry.
        /// </summary>
        private Giudizio GetGiudizioComboBox(ComboBox item)
        {
            return item.SelectedItem as Giudizio;
        }

        private Posizione GetPosizioneComboBox(ComboBox item)
        {
            return item.SelectedItem as Posizione;
        }

        /// <summary>
        /// Stores a checkbox as the flag strings "Y" or "N" used by the entry fields.
        /// </summary>
        private string GetStringCheckBox(CheckBox item)
        {
            if (!item.Checked)
            {
                return "N";
            }
            return "Y";
        }

        /// <summary>
        /// Inverse of GetStringCheckBox: only the exact string "Y" gives a checked box. Null, lower
        /// case or any other text shows as unchecked, so saving such a value writes it back as "N".
        /// </summary>
        private CheckBox GetGenericCheckBox(string value, Iscrizione tag)
        {
            CheckBox result = new CheckBox();
            if(value=="Y")
            {
                result.Checked=true;
            }
            else
            {
                result.Checked=false;
            }
            result.Tag = tag;
            result.FlatStyle = FlatStyle.Flat;
            result.Width = 40;
            result.Height = 18;
            return result;
        }

        /// <summary>
        /// Free-text editor for the judgment text column; the width leaves room in the 500-pixel
        /// column.
        /// </summary>
        private TextBox GetGenericTextBox(string value, Iscrizione tag)
        {
            TextBox result = new TextBox();
            result.Tag = tag;
            result.Text = value;
            result.Width = 450;
            result.Height = 18;
            return result;
        }

        #endregion

        #region "Load List"

        /// <summary>
        /// Clears and refills the whole tree. Each level's row adds sub items only up to its own
        /// column and fills that one, so text sits in the matching column: judge 0, group 1, breed
        /// 2, sex 3, category 4, dog 5, and entry controls in columns 6 to 13.
        /// </summary>
        private void LoadList()
        {
            this.FillCache();
            this.containerListView1.Items.Clear();

            // The report is generated only on the first call; later calls redraw from the same
            // object without querying it again.
            if (this._IGRC == null)
            {
                this._IGRC = ProspettoPrimaVotazioneGiudici.GeneraClasseReportVotazione();
            }


            // Top level: one row per judge, its Tag holding that judge's group map.
            foreach (Giudice giudice in this._IGRC.GiudiceRaggruppamentoRazza.Keys)
            {
                RaggruppamentoRazza gr = this._IGRC.GiudiceRaggruppamentoRazza[giudice];
                ContainerListViewItem itemGiudice = new ContainerListViewItem();
                itemGiudice.Tag = gr;
                itemGiudice.Height = 20;
                itemGiudice.SubItems.Clear();
                itemGiudice.SubItems.Add(new ContainerListViewSubItem(0));
                itemGiudice.SubItems[0].Text = giudice.Nome + " " + giudice.Cognome;
                this.containerListView1.Items.Add(itemGiudice);

                // Second level: each key is a group name resolved to a Raggruppamento, which is
                // stored in Tag and named in column 1.
                foreach (string nome in gr.RaggruppamentiRazzaCategoria.Keys)
                {
                    Raggruppamento raggruppamento = ProspettoPrimaVotazioneGiudici.GetRaggruppamento(nome);
                    RazzaSesso rs = gr.RaggruppamentiRazzaCategoria[nome];
                    ContainerListViewItem itemRaggruppamento = new ContainerListViewItem();
                    itemRaggruppamento.Tag = raggruppamento;
                    itemRaggruppamento.Height = 16;
                    itemRaggruppamento.SubItems.Clear();
                    itemRaggruppamento.SubItems.Add(new ContainerListViewSubItem(0));
                    itemRaggruppamento.SubItems.Add(new ContainerListViewSubItem(1));
                    itemRaggruppamento.SubItems[0].Text = "";
                    itemRaggruppamento.SubItems[1].Text = raggruppamento.Nome;
                    itemGiudice.Items.Add(itemRaggruppamento);

                    // Third level: each key is resolved with GetRazza and the breed name goes to
                    // column 2.
                    foreach (string razzaStr in rs.sessoCategoria.Keys)
                    {
                        SessoCategoria sc = rs.sessoCategoria[razzaStr];
                        ContainerListViewItem razzaItem = new ContainerListViewItem();
                        razzaItem.Tag = ProspettoPrimaVotazioneGiudici.GetRazza(razzaStr);
                        razzaItem.Height = 16;
                        razzaItem.SubItems.Clear();
                        razzaItem.SubItems.Add(new ContainerListViewSubItem(0));
                        razzaItem.SubItems.Add(new ContainerListViewSubItem(1));
                        razzaItem.SubItems.Add(new ContainerListViewSubItem(2));
                        razzaItem.SubItems[0].Text = "";
                        razzaItem.SubItems[1].Text = "";
                        razzaItem.SubItems[2].Text = ProspettoPrimaVotazioneGiudici.GetRazza(razzaStr).Nome;
                        itemRaggruppamento.Items.Add(razzaItem);


                        // Fourth level: each key is resolved with GetSesso and its name shown in
                        // the Sesso column, index 3.
                        foreach (string sessoStr in sc.categorieIscrizioni.Keys)
                        {
                            CategoriaIscrizione ci = sc.categorieIscrizioni[sessoStr];
                            ContainerListViewItem sessoItem = new ContainerListViewItem();
                            sessoItem.Tag = ProspettoPrimaVotazioneGiudici.GetSesso(sessoStr);
                            sessoItem.Height = 16;
                            sessoItem.SubItems.Clear();
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(0));
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(1));
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(2));
                            sessoItem.SubItems.Add(new ContainerListViewSubItem(3));
                            sessoItem.SubItems[0].Text = "";
                            sessoItem.SubItems[1].Text = "";
                            sessoItem.SubItems[2].Text = "";
                            sessoItem.SubItems[3].Text = ProspettoPrimaVotazioneGiudici.GetSesso(sessoStr).Nome;
                            razzaItem.Items.Add(sessoItem);

                            // Fifth level: each key is resolved to a Categoria shown in column 4;
                            // its value is the list of entries for that category.
                            foreach (string catStr in ci.IscrizioniPerCategoria.Keys)
                            {
                                List<Iscrizione> i = ci.IscrizioniPerCategoria[catStr];
                                Categoria cat = ProspettoPrimaVotazioneGiudici.GetCategoria(catStr);

                                ContainerListViewItem catItem = new ContainerListViewItem();
                                catItem.Tag = cat;
                                catItem.Height = 16;
                                catItem.SubItems.Clear();
                                catItem.SubItems.Add(new ContainerListViewSubItem(0));
                                catItem.SubItems.Add(new ContainerListViewSubItem(1));
                                catItem.SubItems.Add(new ContainerListViewSubItem(2));
                                catItem.SubItems.Add(new ContainerListViewSubItem(3));
                                catItem.SubItems.Add(new ContainerListViewSubItem(4));
                                catItem.SubItems[0].Text = "";
                                catItem.SubItems[1].Text = "";
                                catItem.SubItems[2].Text = "";
                                catItem.SubItems[3].Text = "";
                                catItem.SubItems[4].Text = cat.Nome;
                                sessoItem.Items.Add(catItem);

                                // Entry rows are taller to fit the embedded controls. Column 5
                                // reads like "12 - Rex" from Progressivo and the dog's name.
                                foreach (Iscrizione iTmp in i)
                                {
                                    ContainerListViewItem iscrizioneItem = new ContainerListViewItem();
                                    iscrizioneItem.Tag = iTmp;
                                    iscrizioneItem.Height = 24;
                                    iscrizioneItem.SubItems.Clear();
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(0));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(1));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(2));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(3));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(4));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(5));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(6));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(7));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(8));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(9));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(10));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(11));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(12));
                                    iscrizioneItem.SubItems.Add(new ContainerListViewSubItem(13));
                                    iscrizioneItem.SubItems[0].Text = "";
                                    iscrizioneItem.SubItems[1].Text = "";
                                    iscrizioneItem.SubItems[2].Text = "";
                                    iscrizioneItem.SubItems[3].Text = "";
                                    iscrizioneItem.SubItems[4].Text = "";
                                    iscrizioneItem.SubItems[5].Text = iTmp.Progressivo + " - " + iTmp.Cane.Nome;
                                    // Every control is tagged with the same Iscrizione as the row;
                                    // SaveAll reads these controls back by the same indices 6 to
                                    // 13, so the two places must change together.
                                    iscrizioneItem.SubItems[6].ItemControl = this.GetPosizioneComboBox(iTmp.Posizione,iTmp);
                                    iscrizioneItem.SubItems[7].ItemControl = this.GetGiudizioComboBox(iTmp.Giudizio,iTmp);
                                    iscrizioneItem.SubItems[8].ItemControl = this.GetGenericCheckBox(iTmp.CACIB,iTmp);
                                    iscrizioneItem.SubItems[9].ItemControl = this.GetGenericCheckBox(iTmp.CACIBRIS,iTmp);
                                    iscrizioneItem.SubItems[10].ItemControl = this.GetGenericCheckBox(iTmp.CAC,iTmp);
                                    iscrizioneItem.SubItems[11].ItemControl = this.GetGenericCheckBox(iTmp.CACRIS,iTmp);
                                    iscrizioneItem.SubItems[12].ItemControl = this.GetGenericCheckBox(iTmp.BOB,iTmp);
                                    iscrizioneItem.SubItems[13].ItemControl = this.GetGenericTextBox(iTmp.GiudizioStr,iTmp);
                                    catItem.Items.Add(iscrizioneItem);
                                    // Each parent is expanded after its children are added, so the
                                    // whole tree opens fully expanded.
                                    catItem.Expand();
                                }
                                sessoItem.Expand();
                            }
                        }
                        razzaItem.Expand();
                    }
                    itemRaggruppamento.Expand();
                }
                itemGiudice.Expand();
            }
        }

        #endregion

        #region "Progress"

        /// <summary>
        /// Hides the progress panel holding the status label and bar.
        /// </summary>
        private void ResetGui()
        {
            this.panel_Working.Visible = false;
        }

        #endregion

        #region "Save"

        /// <summary>
        /// Runs on the UI thread when Salva is pressed; the writes themselves happen in
        /// backgroundWorker1_DoWork.
        /// </summary>
        private void SaveAll()
        {
            // If an earlier save is still running, only cancellation is requested; the old worker
            // keeps its own handlers and stops before its next entry, while the field is replaced
            // below.
            if(this.backgroundWorker1.IsBusy)
            {
                try
                {
                    this.backgroundWorker1.CancelAsync();
                }
                catch
                {

                }
            }

            // A new worker is created for every save, with handlers attached and progress and
            // cancellation enabled.
            this.BackGroundWorkerInitialize();
            // Every entry row is grayed first, marking it as pending until a progress report
            // recolors it.
            this.containerListView1.SuspendLayout();
            foreach (ContainerListViewItem itemGiudice in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemRaggruppamento in itemGiudice.Items)
                {
                    foreach (ContainerListViewItem itemRazza in itemRaggruppamento.Items)
                    {
                        foreach (ContainerListViewItem itemSesso in itemRazza.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemSesso.Items)
                            {
                                foreach (ContainerListViewItem itemIsc in itemCat.Items)
                                {
                                    itemIsc.BackColor = Color.LightGray;
                                }
                            }
                        }
                    }
                }
            }
            this.containerListView1.ResumeLayout(true);
            {
                // Control values are copied into the Iscrizione objects here, on the UI thread,
                // before the worker starts, so the worker never reads the controls.
                List<Iscrizione> iList = GetIscrizioni();

                this.backgroundWorker1.RunWorkerAsync(iList);
                this.panel_Working.Visible = true;
                this.Cursor = Cursors.WaitCursor;

                this.label_Text.Text = "Salvataggio in corso...";

                // The bar runs as a marquee until the first progress report switches it to blocks
                // with a known count.
                this.progressBar1.Style = ProgressBarStyle.Marquee;
                this.progressBar1.MarqueeAnimationSpeed = 10;
                this.progressBar1.Minimum = 0; ;
                this.progressBar1.Maximum = 100;

            }
        }

        /// <summary>
        /// Builds the worker that SaveAll starts. Any exception while wiring it up is swallowed.
        /// </summary>
        private void BackGroundWorkerInitialize()
        {
            // This setting is static, so it turns off cross-thread access checks for every control
            // in the process, not just this one.
            Control.CheckForIllegalCrossThreadCalls = false;

            try
            {
                this.backgroundWorker1 = new BackgroundWorker();
                this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
                this.backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
                this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
                this.backgroundWorker1.WorkerReportsProgress = true;
                this.backgroundWorker1.WorkerSupportsCancellation = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on the worker thread. Result is a bool: true only if every processed entry saved
        /// without error; false if the argument is not a list, any Modify returns false or throws,
        /// or the loop itself fails.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = false;
            List<Iscrizione> iList = e.Argument as List<Iscrizione>;
            if (iList == null)
            {
                return;
            }

            try
            {
                bool globalResult = true;
                int ind = 0;
                foreach (Iscrizione theIscrizione in iList)
                {
                    // A newer save has asked this one to stop.
                    if (((BackgroundWorker)sender).CancellationPending)
                        break;
                    bool result = false;

                    try
                    {
                        ind++;
                        // An entry is reported only if Modify returns; when it throws,
                        // ReportProgress is skipped, so that row stays gray while the overall
                        // result becomes false.
                        result = IscrizioniHandler.Modify(theIscrizione);

                        // Short pause between entries, so each save takes at least 20 ms.
                        System.Threading.Thread.Sleep(20);
                        object[] arr = new object[3];
                        arr[0] = theIscrizione;
                        arr[1] = result;
                        arr[2] = iList.Count;
                        // The progress value is the 1-based count of entries done, not a
                        // percentage. The state array carries the entry, its outcome and the total
                        // count for the UI handler.
                        this.backgroundWorker1.ReportProgress(
                            ind,
                            arr
                            );
                    }
                    catch
                    {
                        result = false;
                    }

                    if (!result)
                    {
                        globalResult = false;
                    }
                }
                // With cancellation the loop stops early and this reflects only the entries
                // processed so far. For three entries where the second fails, the result is false
                // while the other two rows turn green.
                e.Result = globalResult;
            }
            catch
            {
                e.Result = false;
            }
        }

        /// <summary>
        /// Runs on the UI thread for each reported entry: advances the bar and colors the matching
        /// row.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int percentuale = e.ProgressPercentage;
            object[] arr = e.UserState as object[];
            Iscrizione theIscrizione = arr[0] as Iscrizione;
            bool result = (bool)(arr[1]);
            int totAnimali = (int)(arr[2]);

            // Maximum is total plus one, so with 4 entries the values run 1 to 4 out of 5 and the
            // bar only fills when the completion handler sets 100 of 100.
            if (totAnimali > 0)
            {
                this.progressBar1.Style = ProgressBarStyle.Blocks;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = totAnimali + 1;
                this.progressBar1.Value = percentuale;
            }

            // Rows are found by comparing Iscrizione IDs across the whole tree, not by reference.
            foreach (ContainerListViewItem itemGiudice in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemRaggruppamento in itemGiudice.Items)
                {
                    foreach (ContainerListViewItem itemRazza in itemRaggruppamento.Items)
                    {
                        foreach (ContainerListViewItem itemSesso in itemRazza.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemSesso.Items)
                            {
                                foreach (ContainerListViewItem itemIsc in itemCat.Items)
                                {
                                    Iscrizione iTmp = itemIsc.Tag as Iscrizione;
                                    if (iTmp.ID == theIscrizione.ID)
                                    {
                                        if (result)
                                        {
                                            itemIsc.BackColor = Color.LightGreen;
                                        }
                                        else
                                        {
                                            itemIsc.BackColor = Color.LightCoral;
                                        }
                                        // This leaves only the innermost loop, so the scan still
                                        // continues through the remaining categories and judges.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread when the worker ends. The result counts as success only if it is a
        /// bool equal to true; anything else takes the error branch and shows a message box.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            bool result = e.Result is Boolean;
            if (result)
            {
                result = (bool)(e.Result);
            }
            if (result)
            {
                this.label_Text.Text = "Salvataggio completato";
                this.progressBar1.Style = ProgressBarStyle.Continuous;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = 100;
                this.progressBar1.Value = 100;
                this.button_Salva.BackColor = Color.Green;
            }
            else
            {
                this.label_Text.Text = "Errore durante il salvataggio";
                this.progressBar1.Style = ProgressBarStyle.Continuous;
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = 100;
                this.progressBar1.Value = 0;
                this.button_Salva.BackColor = Color.Red;
                MessageBox.Show("Errore durante il salvataggio delle modifiche", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Walks the same five nested levels as LoadList and writes the control values at sub items
        /// 6 to 13 back into each row's Iscrizione. The objects are changed in place and returned
        /// in tree order, judge first and entries last.
        /// </summary>
        private List<Iscrizione> GetIscrizioni()
        {
            List<Iscrizione> result = new List<Iscrizione>();
            foreach (ContainerListViewItem itemGiudice in this.containerListView1.Items)
            {
                foreach (ContainerListViewItem itemRaggruppamento in itemGiudice.Items)
                {
                    foreach (ContainerListViewItem itemRazza in itemRaggruppamento.Items)
                    {
                        foreach (ContainerListViewItem itemSesso in itemRazza.Items)
                        {
                            foreach (ContainerListViewItem itemCat in itemSesso.Items)
                            {
                                foreach (ContainerListViewItem itemIsc in itemCat.Items)
                                {
                                    // The Tag is the same Iscrizione instance LoadList took from
                                    // _IGRC, so these assignments also update the cached report.
                                    Iscrizione theIscrizione = itemIsc.Tag as Iscrizione;
                                    theIscrizione.Posizione = GetPosizioneComboBox(itemIsc.SubItems[6].ItemControl as ComboBox);
                                    theIscrizione.Giudizio = GetGiudizioComboBox(itemIsc.SubItems[7].ItemControl as ComboBox);
                                    theIscrizione.CACIB = GetStringCheckBox(itemIsc.SubItems[8].ItemControl as CheckBox);
                                    theIscrizione.CACIBRIS = GetStringCheckBox(itemIsc.SubItems[9].ItemControl as CheckBox);
                                    theIscrizione.CAC = GetStringCheckBox(itemIsc.SubItems[10].ItemControl as CheckBox);
                                    theIscrizione.CACRIS = GetStringCheckBox(itemIsc.SubItems[11].ItemControl as CheckBox);
                                    theIscrizione.BOB = GetStringCheckBox(itemIsc.SubItems[12].ItemControl as CheckBox);
                                    // The text box value is copied as typed; no trimming or length
                                    // check is applied here.
                                    theIscrizione.GiudizioStr = (itemIsc.SubItems[13].ItemControl as TextBox).Text;
                                    result.Add(theIscrizione);
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        #endregion

        #region "Events"

        /// <summary>
        /// Each press starts a new save, even if an earlier one is still running; SaveAll handles
        /// that case.
        /// </summary>
        private void button_Salva_Click(object sender, EventArgs e)
        {
            this.SaveAll();
        }

        #endregion
    }
}
