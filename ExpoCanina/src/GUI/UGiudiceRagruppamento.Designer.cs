namespace ExpoCanina.GUI
{
    partial class UGiudiceRagruppamento
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.listView_Items = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Rimuovi = new System.Windows.Forms.Button();
            this.textBox_Cognome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Nome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Inserisci = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_Items
            // 
            this.listView_Items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView_Items.FullRowSelect = true;
            this.listView_Items.GridLines = true;
            this.listView_Items.Location = new System.Drawing.Point(3, 3);
            this.listView_Items.MultiSelect = false;
            this.listView_Items.Name = "listView_Items";
            this.listView_Items.Size = new System.Drawing.Size(331, 345);
            this.listView_Items.TabIndex = 25;
            this.listView_Items.UseCompatibleStateImageBehavior = false;
            this.listView_Items.View = System.Windows.Forms.View.Details;
            this.listView_Items.SelectedIndexChanged += new System.EventHandler(this.listView_Items_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Raggruppamento";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Giudice";
            this.columnHeader2.Width = 150;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.button_Rimuovi);
            this.panel1.Controls.Add(this.textBox_Cognome);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_Nome);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_Inserisci);
            this.panel1.Location = new System.Drawing.Point(340, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(433, 345);
            this.panel1.TabIndex = 24;
            // 
            // button_Rimuovi
            // 
            this.button_Rimuovi.Enabled = false;
            this.button_Rimuovi.Location = new System.Drawing.Point(15, 150);
            this.button_Rimuovi.Name = "button_Rimuovi";
            this.button_Rimuovi.Size = new System.Drawing.Size(75, 23);
            this.button_Rimuovi.TabIndex = 27;
            this.button_Rimuovi.Text = "Disassocia";
            this.button_Rimuovi.UseVisualStyleBackColor = true;
            this.button_Rimuovi.Click += new System.EventHandler(this.button_Rimuovi_Click);
            // 
            // textBox_Cognome
            // 
            this.textBox_Cognome.Location = new System.Drawing.Point(112, 39);
            this.textBox_Cognome.Name = "textBox_Cognome";
            this.textBox_Cognome.ReadOnly = true;
            this.textBox_Cognome.Size = new System.Drawing.Size(287, 20);
            this.textBox_Cognome.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Cognome";
            // 
            // textBox_Nome
            // 
            this.textBox_Nome.Location = new System.Drawing.Point(112, 13);
            this.textBox_Nome.Name = "textBox_Nome";
            this.textBox_Nome.ReadOnly = true;
            this.textBox_Nome.Size = new System.Drawing.Size(287, 20);
            this.textBox_Nome.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Nome";
            // 
            // button_Inserisci
            // 
            this.button_Inserisci.Enabled = false;
            this.button_Inserisci.Location = new System.Drawing.Point(15, 121);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new System.Drawing.Size(75, 23);
            this.button_Inserisci.TabIndex = 22;
            this.button_Inserisci.Text = "Associa";
            this.button_Inserisci.UseVisualStyleBackColor = true;
            this.button_Inserisci.Click += new System.EventHandler(this.button_Inserisci_Click);
            // 
            // UGiudiceRagruppamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView_Items);
            this.Controls.Add(this.panel1);
            this.Name = "UGiudiceRagruppamento";
            this.Size = new System.Drawing.Size(781, 356);
            this.Load += new System.EventHandler(this.UGiudiceRagruppamento_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listView_Items;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_Inserisci;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox textBox_Cognome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Nome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Rimuovi;
    }
}
