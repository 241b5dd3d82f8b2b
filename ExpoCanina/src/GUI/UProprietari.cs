/*
 * Manages dog-show owners with a list of saved owners on the left and an edit form on the right.
 * Loading fills the sex and nation drop-downs with defaults, and picking a nation fills its
 * regions, which in turn fills that region's cities through the SelectedIndexChanged handlers.
 * Selecting a row copies that owner into the form. Inserisci validates the name and surname, then
 * inserts or updates the record found by those two values, reloads the list and reselects the
 * saved row. Elimina asks for confirmation, deletes the selected owner and resets the panel by
 * rerunning the load handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;
using Region = EXPOCANINA_DataStructures.Region;
using System.Threading;

namespace ExpoCanina.GUI
{
    public partial class UProprietari : UserControl
    {
        public UProprietari()
        {
            InitializeComponent();
        }

        private void UProprietari_Load(object sender, EventArgs e)
        {
            // Delete starts disabled, and only the list selection handler turns it back on, when
            // exactly one row is selected.
            button_Delete.Enabled = false;

            label_Error_Name.Visible = false;
            label_Errore_Cognome.Visible = false;

            // Any exception from the lookups or the list load is swallowed here, so a failure
            // leaves the drop-downs or the list partly filled and shows no message.
            try
            {
                // Load Sex
                comboBox_Sesso.Items.Clear();
                List<Sex> sex_Items = PairQueryHandler.GetSexValues("Sex", "SexID", "Description");
                foreach (Sex sex_Item in sex_Items)
                {
                    comboBox_Sesso.Items.Add(sex_Item);

                    if (sex_Item.IDSex == "M")
                        comboBox_Sesso.SelectedItem = sex_Item;
                }

                // Load nations
                comboBox_Nazione.Items.Clear();
                List<Country> countryItems = PairQueryHandler.GetCountryValues("Nations", "CountryID", "Name");
                foreach (Country countryItem in countryItems)
                {
                    comboBox_Nazione.Items.Add(countryItem);

                    // Setting SelectedItem raises comboBox_Nazione_SelectedIndexChanged, so this
                    // nation's regions and cities are loaded during load. If no nation has this
                    // ID, none is selected and the region and city lists stay empty.
                    if (countryItem.ID == "IT")
                        comboBox_Nazione.SelectedItem = countryItem;
                }

                LoadList();
            }
            catch { };
        }

        /// <summary>
        /// Returns the Proprietario stored in the Tag of the one selected row, or null when nothing
        /// is selected. MultiSelect is off, so there is never more than one row.
        /// </summary>
        public Proprietario GetProprietario()
        {
            if (listView_Items.SelectedItems.Count == 1)
            {
                Proprietario proprietario = listView_Items.SelectedItems[0].Tag as Proprietario;
                return proprietario;
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the list from the handler's result. Each row shows Nome with Cognome as a
        /// subitem and keeps the Proprietario in Tag, which is where the other methods read the
        /// object back from. A null result leaves the list empty.
        /// </summary>
        private void LoadList()
        {
            listView_Items.Items.Clear();

            List<Proprietario> proprietari = ProprietariHandler.GetProprietari();
            if (proprietari != null)
            {
                ListViewItem toAdd;
                foreach (Proprietario proprietario_item in proprietari)
                {
                    toAdd = new ListViewItem();
                    toAdd.Text = proprietario_item.Nome;
                    toAdd.Tag = proprietario_item;
                    toAdd.SubItems.Add(proprietario_item.Cognome);
                    listView_Items.Items.Add(toAdd);
                }
            }
        }

        private void comboBox_Nazione_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_Regione.Items.Clear();
            comboBox_Citta.Items.Clear();

            Country nation = comboBox_Nazione.SelectedItem as Country;

            // Regions are filtered by the ID of the nation currently selected.
            List<Region> regionItems = PairQueryHandler.GetRegionValues("Regions", "RegionID", "Name", nation.ID);
            foreach (Region regItem in regionItems)
            {
                comboBox_Regione.Items.Add(regItem);
            }

            // This raises the region handler, which loads cities. A nation with no regions leaves
            // both lists empty.
            if (comboBox_Regione.Items.Count > 0)
                comboBox_Regione.SelectedIndex = 0;
        }

        private void comboBox_Regione_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_Citta.Items.Clear();

            Country nation = comboBox_Nazione.SelectedItem as Country;
            Region region = comboBox_Regione.SelectedItem as Region;

            // Cities are filtered by both the nation ID and the region ID, each read from the
            // current selections.
            List<City> cityItems = PairQueryHandler.GetCityValues("City", "CityID", "CityName", nation.ID, region.ID);
            foreach (City cityItem in cityItems)
            {
                comboBox_Citta.Items.Add(cityItem);
            }

            // The first city becomes the default, so a save without a manual pick stores that
            // city.
            if (comboBox_Citta.Items.Count > 0)
                comboBox_Citta.SelectedIndex = 0;
        }

        /// <summary>
        /// Both error labels are hidden first so that errors from an earlier try are cleared. The
        /// checks stop at the first failure, so when both fields are blank only the name error
        /// shows. Text made only of spaces counts as blank.
        /// </summary>
        private bool ValidateInputs()
        {
            label_Error_Name.Visible = false;
            label_Errore_Cognome.Visible = false;

            if (textBox_Nome.Text.Trim().Length == 0)
            {
                label_Error_Name.Text = "Campo non valorizzato";
                label_Error_Name.Visible = true;
                return false;
            }

            if (textBox_Cognome.Text.Trim().Length == 0)
            {
                label_Errore_Cognome.Text = "Campo non valorizzato";
                label_Errore_Cognome.Visible = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new Proprietario from the form. Whether it is new or existing depends only on
        /// the name and surname lookup, not on the selected row. A drop-down with no selection
        /// gives null through the "as" cast.
        /// </summary>
        private bool InsertModifyRecord()
        {
            Proprietario selectedProprietario = new Proprietario();

            selectedProprietario.CAP = textBox_CAP.Text;
            selectedProprietario.City = comboBox_Citta.SelectedItem as City;
            selectedProprietario.Region = comboBox_Regione.SelectedItem as Region;
            selectedProprietario.Country = comboBox_Nazione.SelectedItem as Country;
            selectedProprietario.Sex = comboBox_Sesso.SelectedItem as Sex;

            selectedProprietario.Cognome = textBox_Cognome.Text;
            selectedProprietario.Nome = textBox_Nome.Text;

            selectedProprietario.DataNascita = dateTimePicker1.Value;
            selectedProprietario.Indirizzo = textBox_Indirizzo.Text;
            selectedProprietario.Notes = textBox_Note.Text;
            selectedProprietario.Email = textBox_Email.Text;

            // The lookup uses the untrimmed text. An empty string means no matching owner was
            // found.
            string existsProprietario = ProprietariHandler.CheckProprietarioExists(textBox_Nome.Text, textBox_Cognome.Text);

            bool ret = false;
            if (existsProprietario == "")
            {
                // A new ID is "PR" followed by the current tick count. For example,
                // 638000000000000000 ticks gives "PR638000000000000000".
                existsProprietario = "PR" + DateTime.Now.Ticks;
                selectedProprietario.ID = existsProprietario;

                ret = ProprietariHandler.Insert(selectedProprietario);
            }
            else
            {
                // Reusing the found ID makes Modify overwrite that record. If the name or surname
                // is edited on a selected row, the lookup no longer matches it and a separate
                // record is inserted instead.
                selectedProprietario.ID = existsProprietario;
                ret = ProprietariHandler.Modify(selectedProprietario);
            }

            if (ret)
            {
                Thread.Sleep(100);
                LoadList();

                // Selecting the saved row raises listView_Items_SelectedIndexChanged, which
                // refills the form from the reloaded object and enables Delete.
                foreach (ListViewItem vItem in listView_Items.Items)
                {
                    Proprietario vPro = vItem.Tag as Proprietario;

                    if (vPro.ID == existsProprietario)
                    {
                        vItem.Selected = true;
                        break;
                    }
                }
            }

            return ret;
        }

        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
            {
                InsertModifyRecord();
            }
        }

        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change also fires when a row is deselected, so Delete stays disabled
            // unless exactly one row remains selected.
            button_Delete.Enabled = false;
            if (listView_Items.SelectedItems.Count == 1)
            {
                Proprietario selectedProprietario = listView_Items.SelectedItems[0].Tag as Proprietario;
                SetGui(selectedProprietario);
                button_Delete.Enabled = true;
            }
        }

        private void SetGui(Proprietario proprietario)
        {
            // Null resets the panel by rerunning the load handler. That resets the drop-downs to
            // their defaults and reloads the list, but the text boxes keep their current text.
            if (proprietario == null)
            {
                UProprietari_Load(null, null);
                return;
            }

            textBox_Nome.Text = proprietario.Nome;
            textBox_Cognome.Text = proprietario.Cognome;
            textBox_Indirizzo.Text = proprietario.Indirizzo;
            textBox_CAP.Text = proprietario.CAP;
            textBox_Note.Text = proprietario.Notes;
            textBox_Email.Text = proprietario.Email;
            dateTimePicker1.Value = proprietario.DataNascita;

            // The order matters. Selecting the nation reloads the regions, and selecting a region
            // reloads the cities, so each later loop searches a freshly loaded list. If the nation
            // is already selected, no event fires and the current region and city lists are
            // searched as they are.
            foreach (Country c in comboBox_Nazione.Items)
            {
                if (c.ID == proprietario.Country.ID)
                {
                    comboBox_Nazione.SelectedItem = c;
                    break;
                }
            }

            foreach (Region c in comboBox_Regione.Items)
            {
                if (c.ID == proprietario.Region.ID)
                {
                    comboBox_Regione.SelectedItem = c;
                    break;
                }
            }

            foreach (City c in comboBox_Citta.Items)
            {
                if (c.ID == proprietario.City.ID)
                {
                    comboBox_Citta.SelectedItem = c;
                    break;
                }
            }

            foreach (Sex c in comboBox_Sesso.Items)
            {
                if (c.IDSex == proprietario.Sex.IDSex)
                {
                    comboBox_Sesso.SelectedItem = c;
                    break;
                }
            }
        }

        private void comboBox_Sesso_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void comboBox_Citta_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Only Yes deletes; No and Cancel both leave everything unchanged.
            if (MessageBox.Show("Eliminare l'elemento ?",
                "Conferma eliminazione",
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (listView_Items.SelectedItems.Count == 1)
                {
                    Proprietario del = listView_Items.SelectedItems[0].Tag as Proprietario;
                    ProprietariHandler.Delete(del);
                    // Resetting through SetGui(null) also reloads the list, so the deleted row
                    // disappears from it.
                    SetGui(null);

                    UProprietari_Load(null, null);
                }
            }
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }
    }
}
