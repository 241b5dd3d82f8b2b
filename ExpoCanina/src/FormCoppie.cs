using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;
using Utilities.TreeListViewCtrl;

namespace ExpoCanina
{
    /// <summary>
    /// Le coppie, come UGruppi per i gruppi: le iscrizioni al raggruppamento Coppie (in verde quelle
    /// ancora libere, in rosso quelle già in coppia), la creazione di una coppia da due iscrizioni
    /// libere, l'elenco delle coppie e la loro cancellazione.
    /// </summary>
    public class FormCoppie : Form
    {
        private ListView listView_Items;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ContainerListView containerListView1;
        private ContainerListViewColumnHeader containerListViewColumnHeader1;
        private ContainerListViewColumnHeader containerListViewColumnHeader2;
        private ContainerListViewColumnHeader containerListViewColumnHeader3;
        private ContainerListViewColumnHeader containerListViewColumnHeader4;
        private Button button_Inserisci;
        private Button button_Delete;
        private Label label_Message;

        public FormCoppie()
        {
            InitializeComponent();
        }

        private void FormCoppie_Load(object sender, EventArgs e)
        {
            CoppieHandler.ResetCache();
            LoadList();
        }

        private void LoadList()
        {
            List<Coppia> coppie = CoppieHandler.GetCoppie();
            listView_Items.Items.Clear();
            foreach (Iscrizione i in IscrizioniHandler.GetIscrizioniCoppie())
            {
                ListViewItem lwi = new ListViewItem(i.Progressivo);
                lwi.Tag = i;
                lwi.SubItems.Add(i.Cane.Nome);
                lwi.SubItems.Add(i.Cane.Proprietario.Nome + " " + i.Cane.Proprietario.Cognome);
                lwi.BackColor = coppie.Exists(c => c.Iscrizioni.Exists(ci => ci.ID == i.ID)) ? Color.Red : Color.Green;
                listView_Items.Items.Add(lwi);
            }

            containerListView1.Items.Clear();
            foreach (Coppia coppia in coppie)
            {
                ContainerListViewItem itemParent = new ContainerListViewItem();
                itemParent.Tag = coppia;
                itemParent.Height = 24;
                itemParent.SubItems.Add(new ContainerListViewSubItem(0));
                itemParent.SubItems[0].Text = coppia.ID;
                containerListView1.Items.Add(itemParent);
                foreach (Iscrizione i in coppia.Iscrizioni)
                {
                    ContainerListViewItem itemChild = new ContainerListViewItem();
                    itemChild.Tag = i;
                    itemChild.Height = 16;
                    itemChild.SubItems.Add(new ContainerListViewSubItem(0));
                    itemChild.SubItems.Add(new ContainerListViewSubItem(1));
                    itemChild.SubItems.Add(new ContainerListViewSubItem(2));
                    itemChild.SubItems.Add(new ContainerListViewSubItem(3));
                    itemChild.SubItems[1].Text = i.Progressivo;
                    itemChild.SubItems[2].Text = i.Cane.Nome;
                    itemChild.SubItems[3].Text = i.Cane.Proprietario.Nome + " " + i.Cane.Proprietario.Cognome;
                    itemParent.Items.Add(itemChild);
                }
                itemParent.Expand();
            }
        }

        /// <summary>
        /// A pair is made of exactly two entries that are in no pair yet.
        /// </summary>
        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            Coppia coppia = new Coppia();
            coppia.Iscrizioni = new List<Iscrizione>();
            foreach (ListViewItem lwi in listView_Items.SelectedItems)
            {
                if (lwi.BackColor == Color.Green)
                    coppia.Iscrizioni.Add(lwi.Tag as Iscrizione);
            }
            if (coppia.Iscrizioni.Count != 2 || listView_Items.SelectedItems.Count != 2)
            {
                label_Message.Text = "Selezionare due iscrizioni non ancora in coppia";
                return;
            }
            label_Message.Text = CoppieHandler.Insert(coppia) ? "" : "Impossibile creare la coppia";
            LoadList();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Coppia coppia = containerListView1.SelectedItems.Count == 1 ? containerListView1.SelectedItems[0].Tag as Coppia : null;
            if (coppia == null)
            {
                label_Message.Text = "Selezionare una coppia";
                return;
            }
            label_Message.Text = CoppieHandler.Delete(coppia) ? "" : "Impossibile eliminare la coppia";
            LoadList();
        }

        private void InitializeComponent()
        {
            this.listView_Items = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.containerListView1 = new ContainerListView();
            this.containerListViewColumnHeader1 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new ContainerListViewColumnHeader();
            this.button_Inserisci = new Button();
            this.button_Delete = new Button();
            this.label_Message = new Label();
            this.SuspendLayout();
            this.listView_Items.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.listView_Items.FullRowSelect = true;
            this.listView_Items.GridLines = true;
            this.listView_Items.HideSelection = false;
            this.listView_Items.Location = new Point(3, 3);
            this.listView_Items.Name = "listView_Items";
            this.listView_Items.Size = new Size(335, 445);
            this.listView_Items.View = View.Details;
            this.columnHeader1.Text = "Progressivo";
            this.columnHeader1.Width = 70;
            this.columnHeader2.Text = "Cane";
            this.columnHeader2.Width = 130;
            this.columnHeader3.Text = "Proprietario";
            this.columnHeader3.Width = 120;
            this.containerListView1.Columns.AddRange(new ContainerListViewColumnHeader[] { this.containerListViewColumnHeader1,
                this.containerListViewColumnHeader2, this.containerListViewColumnHeader3, this.containerListViewColumnHeader4 });
            this.containerListView1.DefaultItemHeight = 20;
            this.containerListView1.GridLines = GridLines.Both;
            this.containerListView1.Location = new Point(350, 3);
            this.containerListView1.Name = "containerListView1";
            this.containerListView1.Size = new Size(420, 410);
            this.containerListViewColumnHeader1.Text = "ID coppia";
            this.containerListViewColumnHeader2.Text = "Progr. iscr.";
            this.containerListViewColumnHeader3.Text = "Cane";
            this.containerListViewColumnHeader3.Width = 120;
            this.containerListViewColumnHeader4.Text = "Proprietario";
            this.containerListViewColumnHeader4.Width = 120;
            this.button_Inserisci.Location = new Point(350, 425);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new Size(200, 23);
            this.button_Inserisci.Text = "Crea coppia con le due selezionate";
            this.button_Inserisci.Click += new EventHandler(this.button_Inserisci_Click);
            this.button_Delete.Location = new Point(570, 425);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(200, 23);
            this.button_Delete.Text = "Elimina coppia";
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.label_Message.ForeColor = Color.Red;
            this.label_Message.Location = new Point(3, 455);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new Size(767, 20);
            this.ClientSize = new Size(775, 480);
            this.Controls.AddRange(new Control[] { this.listView_Items, this.containerListView1, this.button_Inserisci,
                this.button_Delete, this.label_Message });
            this.MinimizeBox = false;
            this.Name = "FormCoppie";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Coppie";
            this.Load += new EventHandler(this.FormCoppie_Load);
            this.ResumeLayout(false);
        }
    }
}
