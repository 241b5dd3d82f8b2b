/*
 * A user control that links groupings (Raggruppamento) to the Ring set by the caller. LoadList
 * fills the list with every grouping and colours each row: green for no ring, yellow for another
 * ring, red for the current Ring. Selecting a row calls SetGui, which enables Associa only for a
 * grouping with no ring and Disassocia only for one on the current Ring. Each button asks
 * RingHandler to change the link, then reloads the list and reselects the same grouping by ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;
using System.Threading;
using EXPOCANINA_Web;

namespace ExpoCanina.GUI
{
    public partial class URingRagruppamento : UserControl
    {
        public URingRagruppamento()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for Ring. The associate and dissociate steps read its ID, so they expect
        /// it to be set first.
        /// </summary>
        Ring _Ring = null;
        public Ring Ring
        {
            get { return _Ring; }
            set
            {
                _Ring = value;
                // Assigning null keeps the previous text and rows; only a non-null ring refreshes
                // them.
                if (_Ring != null)
                {
                    textBox_Nome.Text = _Ring.Nome;
                    LoadList();
                }
            }
        }
        /// <summary>
        /// Any exception here is caught and ignored, which can leave the list empty or partly
        /// filled.
        /// </summary>
        private void URingRagruppamento_Load(object sender, EventArgs e)
        {
            try
            {
                LoadList();
            }
            catch { }
        }

        void LoadList()
        {
            listView_Items.Items.Clear();

            // The handler's cache is reset before every read. LoadList also serves as the refresh
            // after each association change.
            RaggruppamentiHandler.ResetCache();
            List<Raggruppamento> raggruppamenti = RaggruppamentiHandler.GetAllRaggruppamentiValues();
            if (raggruppamenti != null)
            {
                ListViewItem item;
                foreach (Raggruppamento raggruppamento in raggruppamenti)
                {
                    item = new ListViewItem();
                    item.Text = raggruppamento.Nome;
                    item.Tag = raggruppamento;

                    // A grouping counts as assigned only when its ring has a non-empty ID and a
                    // non-empty name; otherwise the row stays green and has no Ring column.
                    if (raggruppamento.Ring != null && raggruppamento.Ring.ID != null && raggruppamento.Ring.Nome != string.Empty && raggruppamento.Ring.ID != "")
                    {
                        item.SubItems.Add(raggruppamento.Ring.Nome);
                        item.BackColor = Color.Yellow;

                        // Red overrides yellow, so a grouping on this ring stands out from one
                        // held by another ring.
                        if (_Ring != null && _Ring.ID == raggruppamento.Ring.ID)
                            item.BackColor = Color.Red;
                    }
                    else
                        item.BackColor = Color.Green;

                    listView_Items.Items.Add(item);

                }
            }
        }


        bool ValidateInputs()
        {
            return true;
        }
        bool InsertModifyRecord()
        {
            bool OK = false;
            string raggruppamento_ID = "";
            if (listView_Items.SelectedItems.Count == 1)
            {
                Raggruppamento Raggruppamento = listView_Items.SelectedItems[0].Tag as Raggruppamento;
                raggruppamento_ID = Raggruppamento.ID;

                // The in-memory grouping is changed before the call and given back its previous
                // ring if RingHandler reports failure, so a failed call leaves the object as it
                // was.
                Ring previous = Raggruppamento.Ring;
                Raggruppamento.Ring = _Ring;
                OK = RingHandler.InsertRing_Raggruppamento(_Ring.ID, Raggruppamento.ID);
                if (!OK) Raggruppamento.Ring = previous;
            }

            // LoadList rebuilds every item and drops the selection. The loop finds the grouping
            // again by ID, and selecting it raises SelectedIndexChanged, which refreshes the
            // buttons through SetGui.
            if (OK)
            {
                Thread.Sleep(100);
                LoadList();

                Raggruppamento tmpRaggruppamento = null;
                foreach (ListViewItem item in listView_Items.Items)
                {
                    tmpRaggruppamento = item.Tag as Raggruppamento;
                    if (tmpRaggruppamento.ID == raggruppamento_ID)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
            return OK;
        }
        bool DeleteRecord()
        {
            bool OK = false;
            string raggruppamento_ID = "";
            if (listView_Items.SelectedItems.Count == 1)
            {
                Raggruppamento Raggruppamento = listView_Items.SelectedItems[0].Tag as Raggruppamento;
                raggruppamento_ID = Raggruppamento.ID;

                // The grouping's ring is cleared locally and the stored pair is removed. The
                // reload and reselect steps then follow the same pattern as InsertModifyRecord.
                Raggruppamento.Ring = null;
                OK = RingHandler.DeleteRing_Raggruppamento(_Ring.ID, Raggruppamento.ID);
            }

            if (OK)
            {
                Thread.Sleep(100);
                LoadList();

                Raggruppamento tmpRaggruppamento = null;
                foreach (ListViewItem item in listView_Items.Items)
                {
                    tmpRaggruppamento = item.Tag as Raggruppamento;
                    if (tmpRaggruppamento.ID == raggruppamento_ID)
                    {
                        item.Selected = true;
                        break;
                    }
                }
            }
            return OK;
        }


        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
                InsertModifyRecord();
        }
        private void button_Rimuovi_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
                DeleteRecord();
        }
        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView_Items.SelectedItems.Count == 1)
            {
                Raggruppamento Raggruppamento = listView_Items.SelectedItems[0].Tag as Raggruppamento;
                SetGui(Raggruppamento);
            }
        }

        void SetGui(Raggruppamento raggruppamento)
        {
            button_Inserisci.Enabled = false;
            button_Rimuovi.Enabled = false;
            // A null grouping, such as a Tag that is not a Raggruppamento, leaves both buttons
            // disabled and reloads the list.
            if (raggruppamento == null)
            {
                URingRagruppamento_Load(null, null);
                return;
            }
            // Example: a grouping on ring R2 while the control holds R1 leaves both buttons
            // disabled. On R1 it enables Disassocia, and with no ring it enables Associa.
            if (raggruppamento.Ring != null && raggruppamento.Ring.Nome != null && raggruppamento.Ring.Nome != string.Empty && raggruppamento.Ring.ID != null)
            {
                if (_Ring != null && _Ring.ID == raggruppamento.Ring.ID)
                    button_Rimuovi.Enabled = true;
            }
            else
            {
                button_Inserisci.Enabled = true;
            }
        }
    }
}
