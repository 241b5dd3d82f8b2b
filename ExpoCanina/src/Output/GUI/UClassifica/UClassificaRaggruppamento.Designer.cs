namespace ExpoCanina.Output.GUI.UClassifica
{
    partial class UClassificaRaggruppamento
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uClassificaImageObject_Raggruppamento = new ExpoCanina.Output.GUI.UClassifica.UClassificaImageObject();
            this.uClassificaImageObject_1R = new ExpoCanina.Output.GUI.UClassifica.UClassificaImageObject();
            this.uClassificaImageObject_2R = new ExpoCanina.Output.GUI.UClassifica.UClassificaImageObject();
            this.uClassificaImageObject_3R = new ExpoCanina.Output.GUI.UClassifica.UClassificaImageObject();
            this.SuspendLayout();
            // 
            // uClassificaImageObject_Raggruppamento
            // 
            this.uClassificaImageObject_Raggruppamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uClassificaImageObject_Raggruppamento.Location = new System.Drawing.Point(3, 3);
            this.uClassificaImageObject_Raggruppamento.Name = "uClassificaImageObject_BIS";
            this.uClassificaImageObject_Raggruppamento.Size = new System.Drawing.Size(512, 278);
            this.uClassificaImageObject_Raggruppamento.TabIndex = 0;
            // 
            // uClassificaImageObject_1R
            // 
            this.uClassificaImageObject_1R.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uClassificaImageObject_1R.Location = new System.Drawing.Point(3, 287);
            this.uClassificaImageObject_1R.Name = "uClassificaImageObject_1R";
            this.uClassificaImageObject_1R.Size = new System.Drawing.Size(512, 278);
            this.uClassificaImageObject_1R.TabIndex = 1;
            // 
            // uClassificaImageObject_2R
            // 
            this.uClassificaImageObject_2R.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uClassificaImageObject_2R.Location = new System.Drawing.Point(3, 571);
            this.uClassificaImageObject_2R.Name = "uClassificaImageObject_2R";
            this.uClassificaImageObject_2R.Size = new System.Drawing.Size(512, 278);
            this.uClassificaImageObject_2R.TabIndex = 2;
            // 
            // uClassificaImageObject_3R
            // 
            this.uClassificaImageObject_3R.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uClassificaImageObject_3R.Location = new System.Drawing.Point(3, 855);
            this.uClassificaImageObject_3R.Name = "uClassificaImageObject_3R";
            this.uClassificaImageObject_3R.Size = new System.Drawing.Size(512, 278);
            this.uClassificaImageObject_3R.TabIndex = 3;
            // 
            // UClassificaRaggruppamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uClassificaImageObject_3R);
            this.Controls.Add(this.uClassificaImageObject_2R);
            this.Controls.Add(this.uClassificaImageObject_1R);
            this.Controls.Add(this.uClassificaImageObject_Raggruppamento);
            this.Name = "UClassificaRaggruppamento";
            this.Size = new System.Drawing.Size(518, 1164);
            this.ResumeLayout(false);

        }

        #endregion

        private UClassificaImageObject uClassificaImageObject_Raggruppamento;
        private UClassificaImageObject uClassificaImageObject_1R;
        private UClassificaImageObject uClassificaImageObject_2R;
        private UClassificaImageObject uClassificaImageObject_3R;
    }
}
