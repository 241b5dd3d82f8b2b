using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina.Trial
{
    /// <summary>
    /// Mostra il numero di serie e chiede nome, società e codice di attivazione; in alternativa
    /// avvia la versione demo. Il controllo del codice spetta a chi gestisce CheckActivationCodeEvent.
    /// </summary>
    public class Form_Registration : Form
    {
        public delegate bool CheckActivationCodeDelegate(string code);
        public delegate void RunTrialDelegate();

        public event CheckActivationCodeDelegate CheckActivationCodeEvent;
        public event RunTrialDelegate RunTrialEvent;

        private Label label_Serial;
        private TextBox textBox_Serial;
        private Label label_Name;
        private TextBox textBox_Name;
        private Label label_Society;
        private TextBox textBox_Society;
        private Label label_Code;
        private TextBox textBox_Code;
        private Button button_Activate;
        private Button button_Trial;

        public Form_Registration(string serial)
        {
            InitializeComponent();
            textBox_Serial.Text = serial;
        }

        public string RegisterName { get { return textBox_Name.Text; } }

        public string RegisterSociety { get { return textBox_Society.Text; } }

        private void button_Activate_Click(object sender, EventArgs e)
        {
            if (CheckActivationCodeEvent != null)
                CheckActivationCodeEvent(textBox_Code.Text.Trim());
        }

        private void button_Trial_Click(object sender, EventArgs e)
        {
            if (RunTrialEvent != null)
                RunTrialEvent();
        }

        private void InitializeComponent()
        {
            this.label_Serial = new Label();
            this.textBox_Serial = new TextBox();
            this.label_Name = new Label();
            this.textBox_Name = new TextBox();
            this.label_Society = new Label();
            this.textBox_Society = new TextBox();
            this.label_Code = new Label();
            this.textBox_Code = new TextBox();
            this.button_Activate = new Button();
            this.button_Trial = new Button();
            this.SuspendLayout();
            this.label_Serial.Location = new Point(12, 15);
            this.label_Serial.Size = new Size(120, 20);
            this.label_Serial.Text = "Numero di serie";
            this.textBox_Serial.Location = new Point(140, 12);
            this.textBox_Serial.Name = "textBox_Serial";
            this.textBox_Serial.ReadOnly = true;
            this.textBox_Serial.Size = new Size(220, 20);
            this.label_Name.Location = new Point(12, 45);
            this.label_Name.Size = new Size(120, 20);
            this.label_Name.Text = "Nome";
            this.textBox_Name.Location = new Point(140, 42);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new Size(220, 20);
            this.label_Society.Location = new Point(12, 75);
            this.label_Society.Size = new Size(120, 20);
            this.label_Society.Text = "Società";
            this.textBox_Society.Location = new Point(140, 72);
            this.textBox_Society.Name = "textBox_Society";
            this.textBox_Society.Size = new Size(220, 20);
            this.label_Code.Location = new Point(12, 105);
            this.label_Code.Size = new Size(120, 20);
            this.label_Code.Text = "Codice di attivazione";
            this.textBox_Code.Location = new Point(140, 102);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new Size(220, 20);
            this.button_Activate.Location = new Point(140, 140);
            this.button_Activate.Name = "button_Activate";
            this.button_Activate.Size = new Size(105, 25);
            this.button_Activate.Text = "Attiva";
            this.button_Activate.Click += new EventHandler(this.button_Activate_Click);
            this.button_Trial.Location = new Point(255, 140);
            this.button_Trial.Name = "button_Trial";
            this.button_Trial.Size = new Size(105, 25);
            this.button_Trial.Text = "Prova (demo)";
            this.button_Trial.Click += new EventHandler(this.button_Trial_Click);
            this.ClientSize = new Size(375, 180);
            this.Controls.AddRange(new Control[] { this.label_Serial, this.textBox_Serial, this.label_Name, this.textBox_Name,
                this.label_Society, this.textBox_Society, this.label_Code, this.textBox_Code, this.button_Activate, this.button_Trial });
            this.AcceptButton = this.button_Activate;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Registration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registrazione Expo Canina";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
