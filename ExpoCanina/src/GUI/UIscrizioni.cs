using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;

namespace ExpoCanina.GUI
{
    /// <summary>
    /// Le iscrizioni di un cane: elenco, inserimento, modifica e cancellazione. Ogni nuova
    /// iscrizione riceve il primo progressivo libero; un'iscrizione dello stesso cane nello stesso
    /// raggruppamento viene modificata, non inserita di nuovo.
    /// </summary>
    public class UIscrizioni : UserControl
    {
        private Proprietario _Proprietario;
        private Cane _Cane;
        private ListView listView_Items;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label1;
        private ComboBox comboBox_Raggruppamento;
        private Label label_Error_Raggruppamento;
        private Label label2;
        private ComboBox comboBox_Categoria;
        private Label label_Error_Categoria;
        private Label label3;
        private TextBox textBox_Note;
        private Button button_Inserisci;
        private Button button_Delete;

        public UIscrizioni()
        {
            InitializeComponent();
        }

        public Proprietario Proprietario
        {
            get { return _Proprietario; }
            set { _Proprietario = value; }
        }

        /// <summary>
        /// Il cane di cui si mostrano le iscrizioni; null svuota l'elenco
        /// </summary>
        public Cane Cane
        {
            get { return _Cane; }
            set
            {
                _Cane = value;
                LoadList();
                SelectRaggruppamento(_Cane != null && _Cane.Razza != null ? _Cane.Razza.Raggruppamento : null);
            }
        }

        private void UIscrizioni_Load(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            label_Error_Raggruppamento.Visible = false;
            label_Error_Categoria.Visible = false;
            try
            {
                comboBox_Raggruppamento.Items.Clear();
                foreach (Raggruppamento r in RaggruppamentiHandler.GetAllRaggruppamentiValues())
                    comboBox_Raggruppamento.Items.Add(r);
                SelectRaggruppamento(_Cane != null && _Cane.Razza != null ? _Cane.Razza.Raggruppamento : null);

                comboBox_Categoria.Items.Clear();
                foreach (Categoria c in PairQueryHandler.GetCategoriaValues("Categorie", "ID_Categoria", "Nome"))
                    comboBox_Categoria.Items.Add(c);
                LoadList();
            }
            catch { };
        }

        private void SelectRaggruppamento(Raggruppamento raggruppamento)
        {
            foreach (Raggruppamento r in comboBox_Raggruppamento.Items)
                if (raggruppamento != null && r.ID == raggruppamento.ID)
                    comboBox_Raggruppamento.SelectedItem = r;
        }

        /// <summary>
        /// Returns the selected entry, or null when no single row is selected.
        /// </summary>
        public Iscrizione GetIscrizione()
        {
            if (listView_Items.SelectedItems.Count == 1)
                return listView_Items.SelectedItems[0].Tag as Iscrizione;
            return null;
        }

        private void LoadList()
        {
            listView_Items.Items.Clear();
            button_Delete.Enabled = false;
            if (_Cane == null)
                return;
            foreach (Iscrizione i in IscrizioniHandler.GetIscrizioni(_Cane.ID))
            {
                ListViewItem toAdd = new ListViewItem(i.Progressivo);
                toAdd.Tag = i;
                toAdd.SubItems.Add(i.Raggruppamento != null ? i.Raggruppamento.Nome : "");
                toAdd.SubItems.Add(i.Categoria != null ? i.Categoria.Nome : "");
                listView_Items.Items.Add(toAdd);
            }
        }

        private bool ValidateInputs()
        {
            label_Error_Raggruppamento.Visible = false;
            label_Error_Categoria.Visible = false;
            if (comboBox_Raggruppamento.SelectedItem == null)
            {
                label_Error_Raggruppamento.Text = "Campo non valorizzato";
                label_Error_Raggruppamento.Visible = true;
                return false;
            }
            if (comboBox_Categoria.SelectedItem == null)
            {
                label_Error_Categoria.Text = "Campo non valorizzato";
                label_Error_Categoria.Visible = true;
                return false;
            }
            return true;
        }

        private bool InsertModifyRecord()
        {
            Raggruppamento raggruppamento = comboBox_Raggruppamento.SelectedItem as Raggruppamento;
            string existsIscrizione = IscrizioniHandler.GetIscrizione(_Proprietario != null ? _Proprietario.ID : null, _Cane.ID, raggruppamento.ID);
            Iscrizione iscrizione;
            bool ret;
            if (existsIscrizione == "")
            {
                iscrizione = new Iscrizione();
                iscrizione.ID = "IS" + DateTime.Now.Ticks;
                iscrizione.Cane = _Cane;
                iscrizione.Raggruppamento = raggruppamento;
                iscrizione.Giudizio = new Giudizio();
                iscrizione.Posizione = new Posizione();
                iscrizione.Progressivo = IscrizioniHandler.GetNextProgressivo();
            }
            else
            {
                iscrizione = IscrizioniHandler.GetIscrizione(existsIscrizione);
            }
            iscrizione.Categoria = comboBox_Categoria.SelectedItem as Categoria;
            iscrizione.Note = textBox_Note.Text;
            ret = existsIscrizione == "" ? IscrizioniHandler.Insert(iscrizione) : IscrizioniHandler.Modify(iscrizione);

            if (ret)
            {
                Thread.Sleep(100);
                LoadList();
                foreach (ListViewItem vItem in listView_Items.Items)
                {
                    if ((vItem.Tag as Iscrizione).ID == iscrizione.ID)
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
                InsertModifyRecord();
        }

        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            Iscrizione iscrizione = GetIscrizione();
            if (iscrizione == null)
                return;
            SelectRaggruppamento(iscrizione.Raggruppamento);
            foreach (Categoria c in comboBox_Categoria.Items)
                if (iscrizione.Categoria != null && c.ID == iscrizione.Categoria.ID)
                    comboBox_Categoria.SelectedItem = c;
            textBox_Note.Text = iscrizione.Note;
            button_Delete.Enabled = true;
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Iscrizione del = GetIscrizione();
            if (del != null && MessageBox.Show("Eliminare l'elemento ?", "Conferma eliminazione",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                IscrizioniHandler.Delete(del);
                LoadList();
            }
        }

        private void InitializeComponent()
        {
            this.listView_Items = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.label1 = new Label();
            this.comboBox_Raggruppamento = new ComboBox();
            this.label_Error_Raggruppamento = new Label();
            this.label2 = new Label();
            this.comboBox_Categoria = new ComboBox();
            this.label_Error_Categoria = new Label();
            this.label3 = new Label();
            this.textBox_Note = new TextBox();
            this.button_Inserisci = new Button();
            this.button_Delete = new Button();
            this.SuspendLayout();
            this.listView_Items.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3 });
            this.listView_Items.FullRowSelect = true;
            this.listView_Items.GridLines = true;
            this.listView_Items.HideSelection = false;
            this.listView_Items.Location = new Point(3, 3);
            this.listView_Items.MultiSelect = false;
            this.listView_Items.Name = "listView_Items";
            this.listView_Items.Size = new Size(330, 345);
            this.listView_Items.View = View.Details;
            this.listView_Items.SelectedIndexChanged += new EventHandler(this.listView_Items_SelectedIndexChanged);
            this.columnHeader1.Text = "Progressivo";
            this.columnHeader1.Width = 70;
            this.columnHeader2.Text = "Raggruppamento";
            this.columnHeader2.Width = 170;
            this.columnHeader3.Text = "Categoria";
            this.columnHeader3.Width = 80;
            this.label1.Location = new Point(345, 18);
            this.label1.Size = new Size(95, 20);
            this.label1.Text = "Raggruppamento";
            this.comboBox_Raggruppamento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Raggruppamento.Location = new Point(440, 15);
            this.comboBox_Raggruppamento.Name = "comboBox_Raggruppamento";
            this.comboBox_Raggruppamento.Size = new Size(200, 21);
            this.label_Error_Raggruppamento.AutoSize = true;
            this.label_Error_Raggruppamento.ForeColor = Color.Red;
            this.label_Error_Raggruppamento.Location = new Point(645, 18);
            this.label_Error_Raggruppamento.Name = "label_Error_Raggruppamento";
            this.label_Error_Raggruppamento.Text = "Campo non valorizzato";
            this.label2.Location = new Point(345, 48);
            this.label2.Size = new Size(95, 20);
            this.label2.Text = "Categoria";
            this.comboBox_Categoria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Categoria.Location = new Point(440, 45);
            this.comboBox_Categoria.Name = "comboBox_Categoria";
            this.comboBox_Categoria.Size = new Size(200, 21);
            this.label_Error_Categoria.AutoSize = true;
            this.label_Error_Categoria.ForeColor = Color.Red;
            this.label_Error_Categoria.Location = new Point(645, 48);
            this.label_Error_Categoria.Name = "label_Error_Categoria";
            this.label_Error_Categoria.Text = "Campo non valorizzato";
            this.label3.Location = new Point(345, 78);
            this.label3.Size = new Size(95, 20);
            this.label3.Text = "Note";
            this.textBox_Note.Location = new Point(440, 75);
            this.textBox_Note.Multiline = true;
            this.textBox_Note.Name = "textBox_Note";
            this.textBox_Note.Size = new Size(200, 80);
            this.button_Inserisci.Location = new Point(440, 170);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new Size(75, 23);
            this.button_Inserisci.Text = "Inserisci";
            this.button_Inserisci.Click += new EventHandler(this.button_Inserisci_Click);
            this.button_Delete.Location = new Point(525, 170);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(75, 23);
            this.button_Delete.Text = "Elimina";
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.Controls.AddRange(new Control[] { this.listView_Items, this.label1, this.comboBox_Raggruppamento,
                this.label_Error_Raggruppamento, this.label2, this.comboBox_Categoria, this.label_Error_Categoria,
                this.label3, this.textBox_Note, this.button_Inserisci, this.button_Delete });
            this.Name = "UIscrizioni";
            this.Size = new Size(781, 356);
            this.Load += new EventHandler(this.UIscrizioni_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
