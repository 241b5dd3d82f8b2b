using System;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;

namespace ExpoCanina.GUI
{
    /// <summary>
    /// Elenco dei ring con inserimento e cancellazione; un ring con il nome di uno esistente non
    /// viene inserito.
    /// </summary>
    public class URing : UserControl
    {
        private ListView listView_Items;
        private ColumnHeader columnHeader1;
        private Label label1;
        private TextBox textBox_Nome;
        private Label label_Error_Name;
        private Button button_Inserisci;
        private Button button_Delete;

        public URing()
        {
            InitializeComponent();
        }

        private void URing_Load(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            label_Error_Name.Visible = false;
            LoadList();
        }

        /// <summary>
        /// Returns the selected ring, or null when no single row is selected.
        /// </summary>
        public Ring GetRing()
        {
            if (listView_Items.SelectedItems.Count == 1)
                return listView_Items.SelectedItems[0].Tag as Ring;
            return null;
        }

        private void LoadList()
        {
            RingHandler.ResetCache();
            listView_Items.Items.Clear();
            foreach (Ring ring in RingHandler.GetRingValues())
            {
                ListViewItem toAdd = new ListViewItem(ring.Nome);
                toAdd.Tag = ring;
                listView_Items.Items.Add(toAdd);
            }
        }

        private bool InsertRecord()
        {
            label_Error_Name.Visible = false;
            if (textBox_Nome.Text.Trim().Length == 0)
            {
                label_Error_Name.Text = "Campo non valorizzato";
                label_Error_Name.Visible = true;
                return false;
            }
            if (RingHandler.CheckRingExists(textBox_Nome.Text) != "")
            {
                label_Error_Name.Text = "Ring già presente";
                label_Error_Name.Visible = true;
                return false;
            }

            Ring ring = new Ring();
            ring.ID = "RG" + DateTime.Now.Ticks;
            ring.Nome = textBox_Nome.Text;
            if (!RingHandler.Insert(ring))
                return false;

            LoadList();
            foreach (ListViewItem vItem in listView_Items.Items)
            {
                if ((vItem.Tag as Ring).ID == ring.ID)
                {
                    vItem.Selected = true;
                    break;
                }
            }
            return true;
        }

        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            InsertRecord();
        }

        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            Ring ring = GetRing();
            if (ring != null)
            {
                textBox_Nome.Text = ring.Nome;
                button_Delete.Enabled = true;
            }
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Ring del = GetRing();
            if (del != null && MessageBox.Show("Eliminare l'elemento ?", "Conferma eliminazione",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                RingHandler.Delete(del);
                URing_Load(null, null);
            }
        }

        private void InitializeComponent()
        {
            this.listView_Items = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.label1 = new Label();
            this.textBox_Nome = new TextBox();
            this.label_Error_Name = new Label();
            this.button_Inserisci = new Button();
            this.button_Delete = new Button();
            this.SuspendLayout();
            this.listView_Items.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listView_Items.FullRowSelect = true;
            this.listView_Items.GridLines = true;
            this.listView_Items.HideSelection = false;
            this.listView_Items.Location = new Point(3, 3);
            this.listView_Items.MultiSelect = false;
            this.listView_Items.Name = "listView_Items";
            this.listView_Items.Size = new Size(300, 345);
            this.listView_Items.View = View.Details;
            this.listView_Items.SelectedIndexChanged += new EventHandler(this.listView_Items_SelectedIndexChanged);
            this.columnHeader1.Text = "Ring";
            this.columnHeader1.Width = 280;
            this.label1.Location = new Point(320, 18);
            this.label1.Size = new Size(80, 20);
            this.label1.Text = "Ring";
            this.textBox_Nome.Location = new Point(400, 15);
            this.textBox_Nome.Name = "textBox_Nome";
            this.textBox_Nome.Size = new Size(200, 20);
            this.label_Error_Name.AutoSize = true;
            this.label_Error_Name.ForeColor = Color.Red;
            this.label_Error_Name.Location = new Point(610, 18);
            this.label_Error_Name.Name = "label_Error_Name";
            this.label_Error_Name.Text = "Campo non valorizzato";
            this.button_Inserisci.Location = new Point(400, 55);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new Size(75, 23);
            this.button_Inserisci.Text = "Inserisci";
            this.button_Inserisci.Click += new EventHandler(this.button_Inserisci_Click);
            this.button_Delete.Location = new Point(485, 55);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(75, 23);
            this.button_Delete.Text = "Elimina";
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.Controls.AddRange(new Control[] { this.listView_Items, this.label1, this.textBox_Nome, this.label_Error_Name,
                this.button_Inserisci, this.button_Delete });
            this.Name = "URing";
            this.Size = new Size(781, 356);
            this.Load += new EventHandler(this.URing_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
