/*
 * A user control for linking one judge, given through the Giudice property, to groupings. LoadList
 * clears the grouping handler's cache and rebuilds the list, coloring each row by whether it has a
 * judge and whether that judge is the current one. Selecting a single row calls SetGui, which
 * enables Associa on a free row or Disassocia on a row held by the current judge. Each button
 * saves or deletes through the handler. On success it waits briefly, reloads the list and
 * reselects the row with the same ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina.GUI
{
    public partial class UGiudiceRagruppamento : UserControl
    {
        /// <summary>
        /// The judge being edited. It stays null until the property is set, and LoadList and SetGui
        /// compare its ID against each grouping's judge.
        /// </summary>
        private EXPOCANINA_DataStructures.Giudice _Giudice;

        public UGiudiceRagruppamento()
        {
            InitializeComponent();
        }

        public EXPOCANINA_DataStructures.Giudice Giudice
        {
            get
            {
                return _Giudice;
            }

            set
            {
                _Giudice = value;
                // Assigning null stores it but leaves the text boxes and the list as they were.
                if (_Giudice != null)
                {
                    textBox_Nome.Text = _Giudice.Nome;
                    textBox_Cognome.Text = _Giudice.Cognome;
                    LoadList();
                }
            }
        }

        private void UGiudiceRagruppamento_Load(object sender, EventArgs e)
        {
            // Any exception from the reload is swallowed. Items are cleared before the fetch, so a
            // failure leaves an empty or partly filled list.
            try { LoadList(); } catch { }
        }

        private void LoadList()
        {
            listView_Items.Items.Clear();

            // The cache is reset before the fetch so the rows reflect the latest save or delete.
            EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.ResetCache();

            List<EXPOCANINA_DataStructures.RaggruppamentoGiudice> raggruppamenti =
                EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.GetAllRaggruppamentiGiudiceValuesPlusNonAssegnati();
            if (raggruppamenti != null)
            {
                foreach (EXPOCANINA_DataStructures.RaggruppamentoGiudice raggruppamento in raggruppamenti)
                {
                    ListViewItem lviNew = new ListViewItem();
                    lviNew.Text = raggruppamento.Nome;
                    lviNew.Tag = raggruppamento;

                    // A grouping counts as assigned only if its judge exists and has both a
                    // non-empty Nome and a non-empty Cognome. SetGui uses the same test, so row
                    // colors and enabled buttons agree.
                    if (raggruppamento.Giudice != null &&
                        raggruppamento.Giudice.Nome != null &&
                        raggruppamento.Giudice.Nome != String.Empty &&
                        raggruppamento.Giudice.Cognome != null &&
                        raggruppamento.Giudice.Cognome != String.Empty)
                    {
                        // Adding the char ' ' joins the names with a space, so Nome "A" and
                        // Cognome "B" show as "A B".
                        lviNew.SubItems.Add(raggruppamento.Giudice.Nome + ' ' + raggruppamento.Giudice.Cognome);
                        lviNew.BackColor = Color.Yellow;

                        // Red overrides yellow when the grouping's judge has the same ID as the
                        // current judge.
                        if (_Giudice != null && _Giudice.ID == raggruppamento.Giudice.ID)
                        {
                            lviNew.BackColor = Color.Red;
                        }
                    }
                    else
                    {
                        // Free rows get no second subitem, so their Giudice column stays blank.
                        lviNew.BackColor = Color.Green;
                    }
                    
                    listView_Items.Items.Add(lviNew);
                }
            }
        }

        private bool ValidateInputs()
        {
            return true;
        }

        #region DBAdd
        /// <summary>
        /// Returns false unless exactly one row is selected and Insert succeeds.
        /// </summary>
        private bool InsertModifyRecord()
        {
            bool output = false;
            string id = "";
            if (listView_Items.SelectedItems.Count == 1)
            {
                EXPOCANINA_DataStructures.RaggruppamentoGiudice r =
                    listView_Items.SelectedItems[0].Tag as EXPOCANINA_DataStructures.RaggruppamentoGiudice;
                id = r.ID;
                // The Tag object itself gets the current judge before it is saved, and gets its
                // own back if the save fails.
                EXPOCANINA_DataStructures.Giudice previous = r.Giudice;
                r.Giudice = _Giudice;
                output = EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.Insert(r);
                if (!output) r.Giudice = previous;
            }

            if (output)
            {
                // LoadList builds new items with new Tag objects, so the saved row is found again
                // by ID. Selecting it raises SelectedIndexChanged, which makes SetGui refresh the
                // buttons.
                System.Threading.Thread.Sleep(100);
                LoadList();
                foreach (ListViewItem lvi in listView_Items.Items)
                {
                    EXPOCANINA_DataStructures.RaggruppamentoGiudice r =
                        lvi.Tag as EXPOCANINA_DataStructures.RaggruppamentoGiudice;
                    // If no row has the saved ID, nothing is selected, and the buttons keep the
                    // state SetGui last gave them.
                    if (r.ID == id)
                    {
                        lvi.Selected = true;
                        break;
                    }
                }
            }
            return output;
        }
        #endregion

        #region DBDelete
        /// <summary>
        /// Sends the selected grouping, with the current judge set on its Tag, to Delete. Returns
        /// false unless exactly one row is selected and the delete succeeds.
        /// </summary>
        private bool DeleteRecord()
        {
            bool output = false;
            string id = "";
            if (listView_Items.SelectedItems.Count == 1)
            {
                EXPOCANINA_DataStructures.RaggruppamentoGiudice r =
                    listView_Items.SelectedItems[0].Tag as EXPOCANINA_DataStructures.RaggruppamentoGiudice;
                id = r.ID;
                r.Giudice = _Giudice;
                output = EXPOCANINA_DataBaseInterop.RaggruppamentiHandler.Delete(r);
            }

            if (output)
            {
                // Same pause, reload and reselect-by-ID sequence as after an insert.
                System.Threading.Thread.Sleep(100);
                LoadList();
                foreach (ListViewItem lvi in listView_Items.Items)
                {
                    EXPOCANINA_DataStructures.RaggruppamentoGiudice r =
                        lvi.Tag as EXPOCANINA_DataStructures.RaggruppamentoGiudice;
                    if (r.ID == id)
                    {
                        lvi.Selected = true;
                        break;
                    }
                }
            }
            return output;
        }
        #endregion

        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                InsertModifyRecord();
            }
        }

        private void button_Rimuovi_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                DeleteRecord();
            }
        }

        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection becomes empty, SetGui is not called and both buttons keep their
            // previous state.
            if (listView_Items.SelectedItems.Count == 1)
            {
                EXPOCANINA_DataStructures.RaggruppamentoGiudice r =
                listView_Items.SelectedItems[0].Tag as EXPOCANINA_DataStructures.RaggruppamentoGiudice;
                SetGui(r);
            }
        }

        private void SetGui(EXPOCANINA_DataStructures.RaggruppamentoGiudice raggruppamentoGiudice)
        {
            // Both buttons start disabled, so at most one is enabled when this returns.
            button_Inserisci.Enabled = false;
            button_Rimuovi.Enabled = false;

            if (raggruppamentoGiudice == null)
            {
                // A null grouping reloads the list through the Load handler, which swallows its
                // errors.
                UGiudiceRagruppamento_Load(null, null);
            }
            else
            {
                if (raggruppamentoGiudice.Giudice != null &&
                    raggruppamentoGiudice.Giudice.Nome != null &&
                    raggruppamentoGiudice.Giudice.Nome != String.Empty &&
                    raggruppamentoGiudice.Giudice.Cognome != null &&
                    raggruppamentoGiudice.Giudice.Cognome != String.Empty)
                {
                    // A row held by a different judge enables neither button.
                    if (_Giudice != null && 
                        _Giudice.ID == raggruppamentoGiudice.Giudice.ID)
                    {
                        button_Rimuovi.Enabled = true;
                    }
                }
                else
                {
                    button_Inserisci.Enabled = true;
                }
            }
        }
    }
}
