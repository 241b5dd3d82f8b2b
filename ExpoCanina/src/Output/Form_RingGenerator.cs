using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina.Output
{
    /// <summary>
    /// Salva il prospetto dei ring nel file RTF scelto e ne mostra l'esito, come i generatori delle
    /// schede e delle classifiche.
    /// </summary>
    public class Form_RingGenerator : Form
    {
        private Label label2;
        private TextBox textBox1;
        private Button button_FileSelect;
        private Button button_Save;
        private Button button_SaveOpen;
        private Label label_Text;
        private SaveFileDialog saveFileDialog1;

        public Form_RingGenerator()
        {
            InitializeComponent();
        }

        private void SelectFile()
        {
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            saveFileDialog1.Title = "Seleziona il file per il salvataggio del documento";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                textBox1.Text = saveFileDialog1.FileName;
        }

        /// <summary>
        /// Generates the document into the chosen file (asking for one when the box is empty) and
        /// opens it in Word when asked; the outcome is shown in label_Text.
        /// </summary>
        private bool GenerateReport(bool openProgram)
        {
            if (textBox1.Text == String.Empty)
                SelectFile();
            if (textBox1.Text == String.Empty)
                return false;
            bool ok;
            try
            {
                ok = ProspettoRingGenerator.SaveFile(textBox1.Text, ProspettoRingGenerator.GeneraProspettoRing());
            }
            catch
            {
                ok = false;
            }
            label_Text.Text = ok ? "Generazione documento completata" : "Errore durante la generazione del documento";
            if (ok && openProgram)
            {
                try
                {
                    Process.Start("WINWORD.EXE", "\"" + textBox1.Text + "\"");
                }
                catch
                {
                    MessageBox.Show("Winword non trovato", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            return ok;
        }

        private void button_FileSelect_Click(object sender, EventArgs e)
        {
            SelectFile();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            GenerateReport(false);
        }

        private void button_SaveOpen_Click(object sender, EventArgs e)
        {
            GenerateReport(true);
        }

        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.textBox1 = new TextBox();
            this.button_FileSelect = new Button();
            this.button_Save = new Button();
            this.button_SaveOpen = new Button();
            this.label_Text = new Label();
            this.saveFileDialog1 = new SaveFileDialog();
            this.SuspendLayout();
            this.label2.Location = new Point(12, 18);
            this.label2.Size = new Size(90, 20);
            this.label2.Text = "File (RTF)";
            this.textBox1.Location = new Point(105, 15);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(330, 20);
            this.button_FileSelect.Location = new Point(440, 13);
            this.button_FileSelect.Name = "button_FileSelect";
            this.button_FileSelect.Size = new Size(25, 23);
            this.button_FileSelect.Text = "...";
            this.button_FileSelect.Click += new EventHandler(this.button_FileSelect_Click);
            this.button_Save.Location = new Point(105, 50);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new Size(110, 23);
            this.button_Save.Text = "Salva";
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.button_SaveOpen.Location = new Point(225, 50);
            this.button_SaveOpen.Name = "button_SaveOpen";
            this.button_SaveOpen.Size = new Size(110, 23);
            this.button_SaveOpen.Text = "Salva e apri";
            this.button_SaveOpen.Click += new EventHandler(this.button_SaveOpen_Click);
            this.label_Text.Location = new Point(12, 90);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(453, 20);
            this.saveFileDialog1.Filter = "RTF (*.rtf)|*.rtf";
            this.ClientSize = new Size(480, 125);
            this.Controls.AddRange(new Control[] { this.label2, this.textBox1, this.button_FileSelect, this.button_Save,
                this.button_SaveOpen, this.label_Text });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_RingGenerator";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Prospetto ring";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
