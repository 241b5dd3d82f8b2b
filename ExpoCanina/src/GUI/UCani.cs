using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_DataBaseInterop;

namespace ExpoCanina.GUI
{
    /// <summary>
    /// I cani di un proprietario: elenco, inserimento, modifica e cancellazione. Un cane con il
    /// nome di uno dello stesso proprietario viene modificato, non inserito di nuovo.
    /// </summary>
    public class UCani : UserControl
    {
        private Proprietario _Proprietario;
        private ListView listView_Items;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label1;
        private TextBox textBox_Nome;
        private Label label_Error_Name;
        private Label label2;
        private ComboBox comboBox_Razza;
        private Label label3;
        private ComboBox comboBox_Sesso;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private Label label5;
        private TextBox textBox_Tatuaggio;
        private Label label6;
        private TextBox textBox_MicroChip;
        private Label label7;
        private TextBox textBox_LOI;
        private Button button_Inserisci;
        private Button button_Delete;

        public UCani()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Il proprietario di cui si mostrano i cani; null svuota l'elenco
        /// </summary>
        public Proprietario Proprietario
        {
            get { return _Proprietario; }
            set
            {
                _Proprietario = value;
                LoadList();
            }
        }

        private void UCani_Load(object sender, EventArgs e)
        {
            button_Delete.Enabled = false;
            label_Error_Name.Visible = false;
            try
            {
                comboBox_Razza.Items.Clear();
                foreach (Razza razza in PairQueryHandler.GetRazzeValues("Razze", "ID_Razza", "Nome"))
                    comboBox_Razza.Items.Add(razza);
                if (comboBox_Razza.Items.Count > 0)
                    comboBox_Razza.SelectedIndex = 0;

                comboBox_Sesso.Items.Clear();
                foreach (Sex sex in PairQueryHandler.GetSexValues("Sex", "SexID", "Description"))
                {
                    comboBox_Sesso.Items.Add(sex);
                    if (sex.IDSex == "M")
                        comboBox_Sesso.SelectedItem = sex;
                }
                LoadList();
            }
            catch { };
        }

        /// <summary>
        /// Returns the selected dog, or null when no single row is selected.
        /// </summary>
        public Cane GetCane()
        {
            if (listView_Items.SelectedItems.Count == 1)
                return listView_Items.SelectedItems[0].Tag as Cane;
            return null;
        }

        private void LoadList()
        {
            listView_Items.Items.Clear();
            button_Delete.Enabled = false;
            if (_Proprietario == null)
                return;
            foreach (Cane cane in CaniHandler.GetCani(_Proprietario.ID))
            {
                ListViewItem toAdd = new ListViewItem(cane.Nome);
                toAdd.Tag = cane;
                toAdd.SubItems.Add(cane.Razza != null ? cane.Razza.Nome : "");
                listView_Items.Items.Add(toAdd);
            }
        }

        private bool ValidateInputs()
        {
            label_Error_Name.Visible = false;
            if (textBox_Nome.Text.Trim().Length == 0)
            {
                label_Error_Name.Text = "Campo non valorizzato";
                label_Error_Name.Visible = true;
                return false;
            }
            return true;
        }

        private bool InsertModifyRecord()
        {
            Cane cane = new Cane();
            cane.Nome = textBox_Nome.Text;
            cane.Proprietario = _Proprietario;
            cane.Razza = comboBox_Razza.SelectedItem as Razza;
            cane.Sex = comboBox_Sesso.SelectedItem as Sex;
            cane.DataNascita = dateTimePicker1.Value;
            cane.Tatuaggio = textBox_Tatuaggio.Text;
            cane.MicroChip = textBox_MicroChip.Text;
            cane.LOI = textBox_LOI.Text;

            string existsCane = CaniHandler.GetCaneByNomeIdProprietario(cane.Nome, _Proprietario.ID);
            bool ret;
            if (existsCane == "")
            {
                existsCane = "CA" + DateTime.Now.Ticks;
                cane.ID = existsCane;
                ret = CaniHandler.Insert(cane);
            }
            else
            {
                cane.ID = existsCane;
                ret = CaniHandler.Modify(cane);
            }

            if (ret)
            {
                Thread.Sleep(100);
                LoadList();
                foreach (ListViewItem vItem in listView_Items.Items)
                {
                    if ((vItem.Tag as Cane).ID == existsCane)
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
            Cane cane = GetCane();
            if (cane == null)
                return;
            textBox_Nome.Text = cane.Nome;
            textBox_Tatuaggio.Text = cane.Tatuaggio;
            textBox_MicroChip.Text = cane.MicroChip;
            textBox_LOI.Text = cane.LOI;
            dateTimePicker1.Value = cane.DataNascita;
            foreach (Razza r in comboBox_Razza.Items)
                if (cane.Razza != null && r.ID == cane.Razza.ID)
                    comboBox_Razza.SelectedItem = r;
            foreach (Sex s in comboBox_Sesso.Items)
                if (cane.Sex != null && s.IDSex == cane.Sex.IDSex)
                    comboBox_Sesso.SelectedItem = s;
            button_Delete.Enabled = true;
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            Cane del = GetCane();
            if (del != null && MessageBox.Show("Eliminare l'elemento ?", "Conferma eliminazione",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CaniHandler.Delete(del);
                LoadList();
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
            this.comboBox_Razza = new ComboBox();
            this.label3 = new Label();
            this.comboBox_Sesso = new ComboBox();
            this.label4 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label5 = new Label();
            this.textBox_Tatuaggio = new TextBox();
            this.label6 = new Label();
            this.textBox_MicroChip = new TextBox();
            this.label7 = new Label();
            this.textBox_LOI = new TextBox();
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
            this.columnHeader2.Text = "Razza";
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
            this.label2.Text = "Razza";
            this.comboBox_Razza.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Razza.Location = new Point(400, 45);
            this.comboBox_Razza.Name = "comboBox_Razza";
            this.comboBox_Razza.Size = new Size(200, 21);
            this.label3.Location = new Point(320, 78);
            this.label3.Size = new Size(80, 20);
            this.label3.Text = "Sesso";
            this.comboBox_Sesso.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Sesso.Location = new Point(400, 75);
            this.comboBox_Sesso.Name = "comboBox_Sesso";
            this.comboBox_Sesso.Size = new Size(200, 21);
            this.label4.Location = new Point(320, 108);
            this.label4.Size = new Size(80, 20);
            this.label4.Text = "Nascita";
            this.dateTimePicker1.Location = new Point(400, 105);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(200, 20);
            this.label5.Location = new Point(320, 138);
            this.label5.Size = new Size(80, 20);
            this.label5.Text = "Tatuaggio";
            this.textBox_Tatuaggio.Location = new Point(400, 135);
            this.textBox_Tatuaggio.Name = "textBox_Tatuaggio";
            this.textBox_Tatuaggio.Size = new Size(200, 20);
            this.label6.Location = new Point(320, 168);
            this.label6.Size = new Size(80, 20);
            this.label6.Text = "Microchip";
            this.textBox_MicroChip.Location = new Point(400, 165);
            this.textBox_MicroChip.Name = "textBox_MicroChip";
            this.textBox_MicroChip.Size = new Size(200, 20);
            this.label7.Location = new Point(320, 198);
            this.label7.Size = new Size(80, 20);
            this.label7.Text = "LOI";
            this.textBox_LOI.Location = new Point(400, 195);
            this.textBox_LOI.Name = "textBox_LOI";
            this.textBox_LOI.Size = new Size(200, 20);
            this.button_Inserisci.Location = new Point(400, 235);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new Size(75, 23);
            this.button_Inserisci.Text = "Inserisci";
            this.button_Inserisci.Click += new EventHandler(this.button_Inserisci_Click);
            this.button_Delete.Location = new Point(485, 235);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(75, 23);
            this.button_Delete.Text = "Elimina";
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            this.Controls.AddRange(new Control[] { this.listView_Items, this.label1, this.textBox_Nome, this.label_Error_Name,
                this.label2, this.comboBox_Razza, this.label3, this.comboBox_Sesso, this.label4, this.dateTimePicker1,
                this.label5, this.textBox_Tatuaggio, this.label6, this.textBox_MicroChip, this.label7, this.textBox_LOI,
                this.button_Inserisci, this.button_Delete });
            this.Name = "UCani";
            this.Size = new Size(781, 356);
            this.Load += new EventHandler(this.UCani_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
