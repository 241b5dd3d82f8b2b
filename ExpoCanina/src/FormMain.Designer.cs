namespace ExpoCanina
{
    partial class FormMain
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
            GraphicWizard.Descriptor descriptor1 = new GraphicWizard.Descriptor();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancellaDatiMostraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diplomiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrazioneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualizzaDatiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainGraphicWizard1 = new GraphicWizard.Wizard();
            this.gestioneArchiviERecoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 653);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1011, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.registrazioneToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1011, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem,
            this.cancellaDatiMostraToolStripMenuItem,
            this.diplomiToolStripMenuItem,
            this.gestioneArchiviERecoverToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.toolsToolStripMenuItem.Text = "&Opzioni";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.optionsToolStripMenuItem.Text = "&Impostazioni";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // cancellaDatiMostraToolStripMenuItem
            // 
            this.cancellaDatiMostraToolStripMenuItem.Name = "cancellaDatiMostraToolStripMenuItem";
            this.cancellaDatiMostraToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.cancellaDatiMostraToolStripMenuItem.Text = "Cancella dati Mostra";
            this.cancellaDatiMostraToolStripMenuItem.Click += new System.EventHandler(this.cancellaDatiMostraToolStripMenuItem_Click);
            // 
            // diplomiToolStripMenuItem
            // 
            this.diplomiToolStripMenuItem.Name = "diplomiToolStripMenuItem";
            this.diplomiToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.diplomiToolStripMenuItem.Text = "Diplomi";
            this.diplomiToolStripMenuItem.Visible = false;
            this.diplomiToolStripMenuItem.Click += new System.EventHandler(this.diplomiToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // registrazioneToolStripMenuItem
            // 
            this.registrazioneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visualizzaDatiToolStripMenuItem,
            this.registraToolStripMenuItem});
            this.registrazioneToolStripMenuItem.Name = "registrazioneToolStripMenuItem";
            this.registrazioneToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
            this.registrazioneToolStripMenuItem.Text = "Registrazione";
            // 
            // visualizzaDatiToolStripMenuItem
            // 
            this.visualizzaDatiToolStripMenuItem.Name = "visualizzaDatiToolStripMenuItem";
            this.visualizzaDatiToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.visualizzaDatiToolStripMenuItem.Text = "Visualizza dati";
            this.visualizzaDatiToolStripMenuItem.Click += new System.EventHandler(this.visualizzaDatiToolStripMenuItem_Click);
            // 
            // registraToolStripMenuItem
            // 
            this.registraToolStripMenuItem.Name = "registraToolStripMenuItem";
            this.registraToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.registraToolStripMenuItem.Text = "Registra";
            this.registraToolStripMenuItem.Click += new System.EventHandler(this.registraToolStripMenuItem_Click);
            // 
            // MainGraphicWizard1
            // 
            this.MainGraphicWizard1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainGraphicWizard1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MainGraphicWizard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            descriptor1.Location = new System.Drawing.Point(30, 30);
            descriptor1.Size = new System.Drawing.Size(300, 200);
            descriptor1.TextFont = new System.Drawing.Font("Times New Roman", 8F);
            descriptor1.Visible = true;
            this.MainGraphicWizard1.Descriptor = descriptor1;
            this.MainGraphicWizard1.Location = new System.Drawing.Point(0, 27);
            this.MainGraphicWizard1.Name = "MainGraphicWizard1";
            this.MainGraphicWizard1.Size = new System.Drawing.Size(1006, 623);
            this.MainGraphicWizard1.TabIndex = 9;
            this.MainGraphicWizard1.WizardElements = ((System.Collections.Generic.List<GraphicWizard.GraphicWizardElement>)(resources.GetObject("MainGraphicWizard1.WizardElements")));
            this.MainGraphicWizard1.Load += new System.EventHandler(this.MainGraphicWizard1_Load);
            // 
            // gestioneArchiviERecoverToolStripMenuItem
            // 
            this.gestioneArchiviERecoverToolStripMenuItem.Name = "gestioneArchiviERecoverToolStripMenuItem";
            this.gestioneArchiviERecoverToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.gestioneArchiviERecoverToolStripMenuItem.Text = "Gestione archivi e recover";
            this.gestioneArchiviERecoverToolStripMenuItem.Click += new System.EventHandler(this.gestioneArchiviERecoverToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1011, 675);
            this.Controls.Add(this.MainGraphicWizard1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1021, 707);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1021, 707);
            this.Name = "FormMain";
            this.Text = "Expo Canina";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private GraphicWizard.Wizard MainGraphicWizard1;
        private System.Windows.Forms.ToolStripMenuItem cancellaDatiMostraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diplomiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registrazioneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem visualizzaDatiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gestioneArchiviERecoverToolStripMenuItem;
    }
}
