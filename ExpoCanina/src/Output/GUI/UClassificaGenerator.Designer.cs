namespace ExpoCanina.Output.GUI
{
    partial class UClassificaGenerator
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
            this.panel_Options = new System.Windows.Forms.Panel();
            this.button_FileSelect = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_SaveOpen = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Save = new System.Windows.Forms.Button();
            this.panel_Working = new System.Windows.Forms.Panel();
            this.label_Text = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel_Items = new System.Windows.Forms.Panel();
            this.label_Raggruppamento = new System.Windows.Forms.Label();
            this.listView1 = new Utilities.ListViewSelectedChanging();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.containerListViewColumnHeader1 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader9 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader8 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader10 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader11 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.button_SaveGUI = new System.Windows.Forms.Button();
            this.panel_Options.SuspendLayout();
            this.panel_Working.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Options
            // 
            this.panel_Options.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Options.Controls.Add(this.button_FileSelect);
            this.panel_Options.Controls.Add(this.textBox1);
            this.panel_Options.Controls.Add(this.button_SaveOpen);
            this.panel_Options.Controls.Add(this.label2);
            this.panel_Options.Controls.Add(this.button_Save);
            this.panel_Options.Location = new System.Drawing.Point(3, 520);
            this.panel_Options.Name = "panel_Options";
            this.panel_Options.Size = new System.Drawing.Size(911, 87);
            this.panel_Options.TabIndex = 34;
            // 
            // button_FileSelect
            // 
            this.button_FileSelect.Location = new System.Drawing.Point(216, 26);
            this.button_FileSelect.Name = "button_FileSelect";
            this.button_FileSelect.Size = new System.Drawing.Size(25, 23);
            this.button_FileSelect.TabIndex = 4;
            this.button_FileSelect.Text = "...";
            this.button_FileSelect.UseVisualStyleBackColor = true;
            this.button_FileSelect.Click += new System.EventHandler(this.button_FileSelect_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(247, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(338, 20);
            this.textBox1.TabIndex = 3;
            // 
            // button_SaveOpen
            // 
            this.button_SaveOpen.Location = new System.Drawing.Point(21, 55);
            this.button_SaveOpen.Name = "button_SaveOpen";
            this.button_SaveOpen.Size = new System.Drawing.Size(139, 23);
            this.button_SaveOpen.TabIndex = 2;
            this.button_SaveOpen.Text = "Salva e apri con Word";
            this.button_SaveOpen.UseVisualStyleBackColor = true;
            this.button_SaveOpen.Click += new System.EventHandler(this.button_SaveOpen_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(253, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Selezionare la destinazione del documento";
            // 
            // button_Save
            // 
            this.button_Save.Location = new System.Drawing.Point(18, 26);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(139, 23);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "Salva";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // panel_Working
            // 
            this.panel_Working.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Working.Controls.Add(this.label_Text);
            this.panel_Working.Controls.Add(this.progressBar1);
            this.panel_Working.Location = new System.Drawing.Point(3, 609);
            this.panel_Working.Name = "panel_Working";
            this.panel_Working.Size = new System.Drawing.Size(911, 65);
            this.panel_Working.TabIndex = 35;
            // 
            // label_Text
            // 
            this.label_Text.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text.Location = new System.Drawing.Point(17, 10);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new System.Drawing.Size(555, 23);
            this.label_Text.TabIndex = 4;
            this.label_Text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(0, 39);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(911, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Rtf (*.rtf)|*.rtf|Doc (*.doc)|*.doc";
            // 
            // panel_Items
            // 
            this.panel_Items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Items.AutoScroll = true;
            this.panel_Items.BackColor = System.Drawing.Color.White;
            this.panel_Items.Location = new System.Drawing.Point(169, 28);
            this.panel_Items.Name = "panel_Items";
            this.panel_Items.Size = new System.Drawing.Size(735, 455);
            this.panel_Items.TabIndex = 37;
            // 
            // label_Raggruppamento
            // 
            this.label_Raggruppamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Raggruppamento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Raggruppamento.Location = new System.Drawing.Point(169, 3);
            this.label_Raggruppamento.Name = "label_Raggruppamento";
            this.label_Raggruppamento.Size = new System.Drawing.Size(735, 23);
            this.label_Raggruppamento.TabIndex = 38;
            this.label_Raggruppamento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(160, 511);
            this.listView1.TabIndex = 36;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Raggruppamento";
            this.columnHeader2.Width = 137;
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Ring";
            this.containerListViewColumnHeader1.Width = 150;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Raggruppamento";
            this.containerListViewColumnHeader2.Width = 150;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Giudice";
            this.containerListViewColumnHeader3.Width = 130;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Raggruppamento";
            this.containerListViewColumnHeader4.Width = 100;
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Razza";
            this.containerListViewColumnHeader5.Width = 150;
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.CustomSortTag = null;
            this.containerListViewColumnHeader6.Tag = null;
            this.containerListViewColumnHeader6.Text = "Sesso";
            this.containerListViewColumnHeader6.Width = 50;
            // 
            // containerListViewColumnHeader7
            // 
            this.containerListViewColumnHeader7.CustomSortTag = null;
            this.containerListViewColumnHeader7.Tag = null;
            this.containerListViewColumnHeader7.Text = "Categoria";
            // 
            // containerListViewColumnHeader9
            // 
            this.containerListViewColumnHeader9.CustomSortTag = null;
            this.containerListViewColumnHeader9.Tag = null;
            this.containerListViewColumnHeader9.Text = "Stampa";
            this.containerListViewColumnHeader9.Width = 70;
            // 
            // containerListViewColumnHeader8
            // 
            this.containerListViewColumnHeader8.CustomSortTag = null;
            this.containerListViewColumnHeader8.Tag = null;
            this.containerListViewColumnHeader8.Text = "Cane";
            this.containerListViewColumnHeader8.Width = 100;
            // 
            // containerListViewColumnHeader10
            // 
            this.containerListViewColumnHeader10.CustomSortTag = null;
            this.containerListViewColumnHeader10.Tag = null;
            this.containerListViewColumnHeader10.Text = "Posizione";
            // 
            // containerListViewColumnHeader11
            // 
            this.containerListViewColumnHeader11.CustomSortTag = null;
            this.containerListViewColumnHeader11.Tag = null;
            this.containerListViewColumnHeader11.Text = "Giudizio";
            // 
            // button_SaveGUI
            // 
            this.button_SaveGUI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_SaveGUI.Location = new System.Drawing.Point(429, 489);
            this.button_SaveGUI.Name = "button_SaveGUI";
            this.button_SaveGUI.Size = new System.Drawing.Size(75, 23);
            this.button_SaveGUI.TabIndex = 39;
            this.button_SaveGUI.Text = "Salva immagini";
            this.button_SaveGUI.UseVisualStyleBackColor = true;
            this.button_SaveGUI.Click += new System.EventHandler(this.button_SaveGUI_Click);
            // 
            // UClassificaGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_SaveGUI);
            this.Controls.Add(this.label_Raggruppamento);
            this.Controls.Add(this.panel_Items);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel_Working);
            this.Controls.Add(this.panel_Options);
            this.Name = "UClassificaGenerator";
            this.Size = new System.Drawing.Size(918, 677);
            this.Load += new System.EventHandler(this.UClassificaGenerator_Load);
            this.panel_Options.ResumeLayout(false);
            this.panel_Options.PerformLayout();
            this.panel_Working.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private System.Windows.Forms.Panel panel_Options;
        private System.Windows.Forms.Button button_FileSelect;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button_SaveOpen;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Panel panel_Working;
        private System.Windows.Forms.Label label_Text;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Utilities.ListViewSelectedChanging listView1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel panel_Items;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader6;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader7;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader9;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader8;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader10;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader11;
        private System.Windows.Forms.Label label_Raggruppamento;
        private System.Windows.Forms.Button button_SaveGUI;
    }
}
