namespace ExpoCanina.GUI
{
    partial class UPrimaVotazione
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
            this.containerListView1 = new Utilities.TreeListViewCtrl.ContainerListView();
            this.containerListViewColumnHeader1 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader8 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader9 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader10 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader11 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader12 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader13 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.button_Salva = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel_Working = new System.Windows.Forms.Panel();
            this.label_Text = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.containerListViewColumnHeader14 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.panel_Working.SuspendLayout();
            this.SuspendLayout();
            // 
            // containerListView1
            // 
            this.containerListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.containerListView1.Columns.AddRange(new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader4,
            this.containerListViewColumnHeader14,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader5,
            this.containerListViewColumnHeader6,
            this.containerListViewColumnHeader7,
            this.containerListViewColumnHeader8,
            this.containerListViewColumnHeader9,
            this.containerListViewColumnHeader10,
            this.containerListViewColumnHeader11,
            this.containerListViewColumnHeader12,
            this.containerListViewColumnHeader13});
            this.containerListView1.DefaultItemHeight = 20;
            this.containerListView1.GridLines = Utilities.TreeListViewCtrl.GridLines.Both;
            this.containerListView1.Location = new System.Drawing.Point(3, 3);
            this.containerListView1.Name = "containerListView1";
            this.containerListView1.ShowPlusMinus = true;
            this.containerListView1.ShowRootTreeLines = true;
            this.containerListView1.ShowTreeLines = true;
            this.containerListView1.Size = new System.Drawing.Size(1003, 397);
            this.containerListView1.TabIndex = 31;
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Giudice";
            this.containerListViewColumnHeader1.Width = 80;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Raggruppamento";
            this.containerListViewColumnHeader2.Width = 80;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.DisplayIndex = 2;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Razza";
            this.containerListViewColumnHeader4.Width = 100;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 4;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Categoria";
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.DisplayIndex = 5;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Cane";
            this.containerListViewColumnHeader5.Width = 100;
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.CustomSortTag = null;
            this.containerListViewColumnHeader6.DisplayIndex = 6;
            this.containerListViewColumnHeader6.Tag = null;
            this.containerListViewColumnHeader6.Text = "Posizione";
            this.containerListViewColumnHeader6.Width = 110;
            // 
            // containerListViewColumnHeader7
            // 
            this.containerListViewColumnHeader7.CustomSortTag = null;
            this.containerListViewColumnHeader7.DisplayIndex = 7;
            this.containerListViewColumnHeader7.Tag = null;
            this.containerListViewColumnHeader7.Text = "Giudizio";
            this.containerListViewColumnHeader7.Width = 110;
            // 
            // containerListViewColumnHeader8
            // 
            this.containerListViewColumnHeader8.CustomSortTag = null;
            this.containerListViewColumnHeader8.DisplayIndex = 8;
            this.containerListViewColumnHeader8.Tag = null;
            this.containerListViewColumnHeader8.Text = "CACIB";
            this.containerListViewColumnHeader8.Width = 60;
            // 
            // containerListViewColumnHeader9
            // 
            this.containerListViewColumnHeader9.CustomSortTag = null;
            this.containerListViewColumnHeader9.DisplayIndex = 9;
            this.containerListViewColumnHeader9.Tag = null;
            this.containerListViewColumnHeader9.Text = "CACIB R.";
            this.containerListViewColumnHeader9.Width = 60;
            // 
            // containerListViewColumnHeader10
            // 
            this.containerListViewColumnHeader10.CustomSortTag = null;
            this.containerListViewColumnHeader10.DisplayIndex = 10;
            this.containerListViewColumnHeader10.Tag = null;
            this.containerListViewColumnHeader10.Text = "CAC";
            this.containerListViewColumnHeader10.Width = 60;
            // 
            // containerListViewColumnHeader11
            // 
            this.containerListViewColumnHeader11.CustomSortTag = null;
            this.containerListViewColumnHeader11.DisplayIndex = 11;
            this.containerListViewColumnHeader11.Tag = null;
            this.containerListViewColumnHeader11.Text = "CAC R.";
            this.containerListViewColumnHeader11.Width = 60;
            // 
            // containerListViewColumnHeader12
            // 
            this.containerListViewColumnHeader12.CustomSortTag = null;
            this.containerListViewColumnHeader12.DisplayIndex = 12;
            this.containerListViewColumnHeader12.Tag = null;
            this.containerListViewColumnHeader12.Text = "BOB";
            this.containerListViewColumnHeader12.Width = 60;
            // 
            // containerListViewColumnHeader13
            // 
            this.containerListViewColumnHeader13.CustomSortTag = null;
            this.containerListViewColumnHeader13.DisplayIndex = 13;
            this.containerListViewColumnHeader13.Tag = null;
            this.containerListViewColumnHeader13.Text = "Testo Giudizio";
            this.containerListViewColumnHeader13.Width = 500;
            // 
            // button_Salva
            // 
            this.button_Salva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Salva.Location = new System.Drawing.Point(914, 445);
            this.button_Salva.Name = "button_Salva";
            this.button_Salva.Size = new System.Drawing.Size(75, 23);
            this.button_Salva.TabIndex = 32;
            this.button_Salva.Text = "Salva";
            this.button_Salva.UseVisualStyleBackColor = true;
            this.button_Salva.Click += new System.EventHandler(this.button_Salva_Click);
            // 
            // panel_Working
            // 
            this.panel_Working.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Working.Controls.Add(this.label_Text);
            this.panel_Working.Controls.Add(this.progressBar1);
            this.panel_Working.Location = new System.Drawing.Point(3, 406);
            this.panel_Working.Name = "panel_Working";
            this.panel_Working.Size = new System.Drawing.Size(905, 65);
            this.panel_Working.TabIndex = 36;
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
            this.progressBar1.Size = new System.Drawing.Size(905, 23);
            this.progressBar1.TabIndex = 3;
            // 
            // containerListViewColumnHeader14
            // 
            this.containerListViewColumnHeader14.CustomSortTag = null;
            this.containerListViewColumnHeader14.DisplayIndex = 3;
            this.containerListViewColumnHeader14.Tag = null;
            this.containerListViewColumnHeader14.Text = "Sesso";
            this.containerListViewColumnHeader14.Width = 50;
            // 
            // UPrimaVotazione
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Working);
            this.Controls.Add(this.button_Salva);
            this.Controls.Add(this.containerListView1);
            this.Name = "UPrimaVotazione";
            this.Size = new System.Drawing.Size(1009, 482);
            this.Load += new System.EventHandler(this.UPrimaVotazione_Load);
            this.panel_Working.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Utilities.TreeListViewCtrl.ContainerListView containerListView1;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader6;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader7;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader8;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader9;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader10;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader11;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader12;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader13;
        private System.Windows.Forms.Button button_Salva;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel panel_Working;
        private System.Windows.Forms.Label label_Text;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader14;
    }
}
