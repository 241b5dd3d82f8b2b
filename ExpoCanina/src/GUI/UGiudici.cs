using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;

namespace ExpoCanina.GUI
{
    /// <summary>
    /// Elenco dei giudici con inserimento e cancellazione; un giudice con lo stesso nome e cognome
    /// di uno esistente non viene inserito.
    /// </summary>
    public class UGiudici : UserControl
    {
        private ListView listView_Items;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label1;
        private TextBox textBox_Nome;
        private Label label_Error_Name;
        private Label label2;
        private TextBox textBox_Cognome;
        private Label label_Errore_Cognome;
        private Button button_Inserisci;
        private Button button_Delete;

        public UGiudici()
        {
            InitializeComponent();
        }

        private void UGiudici_Load(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            label_Error_Name.Visible = false;
            label_Errore_Cognome.Visible = false;
            LoadList();
        }

        /// <summary>
        /// Returns the selected judge, or null when no single row is selected.
        /// </summary>
        public Giudice GetGiudice()
        {
            if (listView_Items.SelectedItems.Count == 1)
                return listView_Items.SelectedItems[0].Tag as Giudice;
            return null;
        }

        private void LoadList()
        {
            listView_Items.Items.Clear();
            foreach (Giudice giudice in GiudiciHandler.GetGiudici())
            {
                ListViewItem toAdd = new ListViewItem(giudice.Nome);
                toAdd.Tag = giudice;
                toAdd.SubItems.Add(giudice.Cognome);
                listView_Items.Items.Add(toAdd);
            }
        }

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

        private bool InsertRecord()
        {
            if (GiudiciHandler.CheckGiudiceExists(textBox_Nome.Text, textBox_Cognome.Text) != "")
            {
                label_Error_Name.Text = "Giudice già presente";
                label_Error_Name.Visible = true;
                return false;
            }

            Giudice giudice = new Giudice();
            giudice.ID = "GI" + DateTime.Now.Ticks;
            giudice.Nome = textBox_Nome.Text;
            giudice.Cognome = textBox_Cognome.Text;
            if (!GiudiciHandler.Insert(giudice))
                return false;

            LoadList();
            foreach (ListViewItem vItem in listView_Items.Items)
            {
                if ((vItem.Tag as Giudice).ID == giudice.ID)
                {
                    vItem.Selected = true;
                    break;
                }
            }
            return true;
        }

        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            if (ValidateInputs())
                InsertRecord();
        }

        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            Giudice giudice = GetGiudice();
            if (giudice != null)
            {
                textBox_Nome.Text = giudice.Nome;
                textBox_Cognome.Text = giudice.Cognome;
                button_Delete.Enabled = true;
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Giudice del = GetGiudice();
            if (del != null && MessageBox.Show("Eliminare l'elemento ?", "Conferma eliminazione",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                GiudiciHandler.Delete(del);
                UGiudici_Load(null, null);
            }
        }

        private void InitializeComponent()
        {
            this.listView_Items = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.label1 = new Label();
            this.textBox_Nome = new TextBox();
            this.label_Error_Name = new Label();
            this.label2 = new Label();
            this.textBox_Cognome = new TextBox();
            this.label_Errore_Cognome = new Label();
            this.button_Inserisci = new Button();
            this.button_Delete = new Button();
            this.SuspendLayout();
            this.listView_Items.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listView_Items.FullRowSelect = true;
            this.listView_Items.GridLines = true;
            this.listView_Items.HideSelection = false;
            this.listView_Items.Location = new Point(3, 3);
            this.listView_Items.MultiSelect = false;
            this.listView_Items.Name = "listView_Items";
            this.listView_Items.Size = new Size(300, 345);
            this.listView_Items.View = View.Details;
            this.listView_Items.SelectedIndexChanged += new EventHandler(this.listView_Items_SelectedIndexChanged);
            this.columnHeader1.Text = "Nome";
            this.columnHeader1.Width = 140;
            this.columnHeader2.Text = "Cognome";
            this.columnHeader2.Width = 140;
            this.label1.Location = new Point(320, 18);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Nome";
            this.textBox_Nome.Location = new Point(400, 15);
            this.textBox_Nome.Name = "textBox_Nome";
            this.textBox_Nome.Size = new Size(200, 20);
            this.label_Error_Name.AutoSize = true;
            this.label_Error_Name.ForeColor = Color.Red;
            this.label_Error_Name.Location = new Point(610, 18);
            this.label_Error_Name.Name = "label_Error_Name";
            this.label_Error_Name.Text = "Campo non valorizzato";
            this.label2.Location = new Point(320, 48);
            this.label2.Size = new Size(80, 20);
            this.label2.Text = "Cognome";
            this.textBox_Cognome.Location = new Point(400, 45);
            this.textBox_Cognome.Name = "textBox_Cognome";
            this.textBox_Cognome.Size = new Size(200, 20);
            this.label_Errore_Cognome.AutoSize = true;
            this.label_Errore_Cognome.ForeColor = Color.Red;
            this.label_Errore_Cognome.Location = new Point(610, 48);
            this.label_Errore_Cognome.Name = "label_Errore_Cognome";
            this.label_Errore_Cognome.Text = "Campo non valorizzato";
            this.button_Inserisci.Location = new Point(400, 85);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new Size(75, 23);
            this.button_Inserisci.Text = "Inserisci";
            this.button_Inserisci.Click += new EventHandler(this.button_Inserisci_Click);
            this.button_Delete.Location = new Point(485, 85);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(75, 23);
            this.button_Delete.Text = "Elimina";
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.Controls.AddRange(new Control[] { this.listView_Items, this.label1, this.textBox_Nome, this.label_Error_Name,
                this.label2, this.textBox_Cognome, this.label_Errore_Cognome, this.button_Inserisci, this.button_Delete });
            this.Name = "UGiudici";
            this.Size = new Size(781, 356);
            this.Load += new EventHandler(this.UGiudici_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
