namespace ExpoCanina.GUI
{
    partial class UProprietari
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

        private void InitializeComponent()
        {
            this.listView_Items = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Delete = new System.Windows.Forms.Button();
            this.label_Errore_Cognome = new System.Windows.Forms.Label();
            this.button_Inserisci = new System.Windows.Forms.Button();
            this.label_Error_Name = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox_Note = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox_Citta = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_Regione = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox_Nazione = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_Sesso = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_CAP = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Indirizzo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Cognome = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Nome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Email = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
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
            this.listView_Items.Size = new System.Drawing.Size(233, 345);
            this.listView_Items.TabIndex = 25;
            this.listView_Items.UseCompatibleStateImageBehavior = false;
            this.listView_Items.View = System.Windows.Forms.View.Details;
            this.listView_Items.SelectedIndexChanged += new System.EventHandler(this.listView_Items_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Nome";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Cognome";
            this.columnHeader2.Width = 120;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.textBox_Email);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.button_Delete);
            this.panel1.Controls.Add(this.label_Errore_Cognome);
            this.panel1.Controls.Add(this.button_Inserisci);
            this.panel1.Controls.Add(this.label_Error_Name);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.textBox_Note);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.comboBox_Citta);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.comboBox_Regione);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.comboBox_Nazione);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.comboBox_Sesso);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.textBox_CAP);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBox_Indirizzo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox_Cognome);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_Nome);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(242, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 345);
            this.panel1.TabIndex = 24;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(372, 319);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(75, 23);
            this.button_Delete.TabIndex = 23;
            this.button_Delete.Text = "Elimina";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // label_Errore_Cognome
            // 
            this.label_Errore_Cognome.AutoSize = true;
            this.label_Errore_Cognome.ForeColor = System.Drawing.Color.Red;
            this.label_Errore_Cognome.Location = new System.Drawing.Point(403, 48);
            this.label_Errore_Cognome.Name = "label_Errore_Cognome";
            this.label_Errore_Cognome.Size = new System.Drawing.Size(114, 13);
            this.label_Errore_Cognome.TabIndex = 21;
            this.label_Errore_Cognome.Text = "Campo non valorizzato";
            // 
            // button_Inserisci
            // 
            this.button_Inserisci.Location = new System.Drawing.Point(453, 319);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new System.Drawing.Size(75, 23);
            this.button_Inserisci.TabIndex = 22;
            this.button_Inserisci.Text = "Inserisci";
            this.button_Inserisci.UseVisualStyleBackColor = true;
            this.button_Inserisci.Click += new System.EventHandler(this.button_Inserisci_Click);
            // 
            // label_Error_Name
            // 
            this.label_Error_Name.AutoSize = true;
            this.label_Error_Name.ForeColor = System.Drawing.Color.Red;
            this.label_Error_Name.Location = new System.Drawing.Point(403, 18);
            this.label_Error_Name.Name = "label_Error_Name";
            this.label_Error_Name.Size = new System.Drawing.Size(114, 13);
            this.label_Error_Name.TabIndex = 20;
            this.label_Error_Name.Text = "Campo non valorizzato";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(110, 230);
            this.dateTimePicker1.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(287, 20);
            this.dateTimePicker1.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 233);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "Data di nascita";
            // 
            // textBox_Note
            // 
            this.textBox_Note.Location = new System.Drawing.Point(110, 257);
            this.textBox_Note.Multiline = true;
            this.textBox_Note.Name = "textBox_Note";
            this.textBox_Note.Size = new System.Drawing.Size(287, 56);
            this.textBox_Note.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 260);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "Note";
            // 
            // comboBox_Citta
            // 
            this.comboBox_Citta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Citta.FormattingEnabled = true;
            this.comboBox_Citta.Location = new System.Drawing.Point(110, 200);
            this.comboBox_Citta.Name = "comboBox_Citta";
            this.comboBox_Citta.Size = new System.Drawing.Size(161, 21);
            this.comboBox_Citta.TabIndex = 15;
            this.comboBox_Citta.SelectedIndexChanged += new System.EventHandler(this.comboBox_Citta_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Città";
            // 
            // comboBox_Regione
            // 
            this.comboBox_Regione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Regione.FormattingEnabled = true;
            this.comboBox_Regione.Location = new System.Drawing.Point(110, 173);
            this.comboBox_Regione.Name = "comboBox_Regione";
            this.comboBox_Regione.Size = new System.Drawing.Size(161, 21);
            this.comboBox_Regione.TabIndex = 13;
            this.comboBox_Regione.SelectedIndexChanged += new System.EventHandler(this.comboBox_Regione_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 176);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Regione";
            // 
            // comboBox_Nazione
            // 
            this.comboBox_Nazione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Nazione.FormattingEnabled = true;
            this.comboBox_Nazione.Location = new System.Drawing.Point(110, 146);
            this.comboBox_Nazione.Name = "comboBox_Nazione";
            this.comboBox_Nazione.Size = new System.Drawing.Size(161, 21);
            this.comboBox_Nazione.TabIndex = 11;
            this.comboBox_Nazione.SelectedIndexChanged += new System.EventHandler(this.comboBox_Nazione_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Nazione";
            // 
            // comboBox_Sesso
            // 
            this.comboBox_Sesso.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Sesso.FormattingEnabled = true;
            this.comboBox_Sesso.Location = new System.Drawing.Point(110, 119);
            this.comboBox_Sesso.Name = "comboBox_Sesso";
            this.comboBox_Sesso.Size = new System.Drawing.Size(161, 21);
            this.comboBox_Sesso.TabIndex = 9;
            this.comboBox_Sesso.SelectedIndexChanged += new System.EventHandler(this.comboBox_Sesso_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Sesso";
            // 
            // textBox_CAP
            // 
            this.textBox_CAP.Location = new System.Drawing.Point(110, 93);
            this.textBox_CAP.Name = "textBox_CAP";
            this.textBox_CAP.Size = new System.Drawing.Size(83, 20);
            this.textBox_CAP.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "CAP";
            // 
            // textBox_Indirizzo
            // 
            this.textBox_Indirizzo.Location = new System.Drawing.Point(110, 67);
            this.textBox_Indirizzo.Name = "textBox_Indirizzo";
            this.textBox_Indirizzo.Size = new System.Drawing.Size(287, 20);
            this.textBox_Indirizzo.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Indirizzo";
            // 
            // textBox_Cognome
            // 
            this.textBox_Cognome.Location = new System.Drawing.Point(110, 41);
            this.textBox_Cognome.Name = "textBox_Cognome";
            this.textBox_Cognome.Size = new System.Drawing.Size(287, 20);
            this.textBox_Cognome.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Cognome";
            // 
            // textBox_Nome
            // 
            this.textBox_Nome.Location = new System.Drawing.Point(110, 15);
            this.textBox_Nome.Name = "textBox_Nome";
            this.textBox_Nome.Size = new System.Drawing.Size(287, 20);
            this.textBox_Nome.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nome";
            // 
            // textBox_Email
            // 
            this.textBox_Email.Location = new System.Drawing.Point(260, 93);
            this.textBox_Email.Name = "textBox_Email";
            this.textBox_Email.Size = new System.Drawing.Size(264, 20);
            this.textBox_Email.TabIndex = 25;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(222, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "Email";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // UProprietari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listView_Items);
            this.Controls.Add(this.panel1);
            this.Name = "UProprietari";
            this.Size = new System.Drawing.Size(781, 356);
            this.Load += new System.EventHandler(this.UProprietari_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listView_Items;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Errore_Cognome;
        private System.Windows.Forms.Button button_Inserisci;
        private System.Windows.Forms.Label label_Error_Name;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox_Note;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox_Citta;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox_Regione;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox_Nazione;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_Sesso;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_CAP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Indirizzo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_Cognome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_Nome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Delete;
        private System.Windows.Forms.TextBox textBox_Email;
        private System.Windows.Forms.Label label11;
    }
}
