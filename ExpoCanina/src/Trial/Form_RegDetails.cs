using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina.Trial
{
    /// <summary>
    /// Mostra i dati di registrazione
    /// </summary>
    public class Form_RegDetails : Form
    {
        private Label label_Details;
        private Button button_Close;

        public Form_RegDetails(SerializableInfos infos)
        {
            InitializeComponent();
            label_Details.Text = "Numero di serie: " + infos.Serial + "\r\n\r\nNome: " + infos.Name + "\r\n\r\nSocietà: " + infos.Society;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label_Details = new Label();
            this.button_Close = new Button();
            this.SuspendLayout();
            this.label_Details.Location = new Point(12, 12);
            this.label_Details.Name = "label_Details";
            this.label_Details.Size = new Size(350, 90);
            this.button_Close.Location = new Point(287, 110);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(75, 23);
            this.button_Close.Text = "Chiudi";
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            this.ClientSize = new Size(375, 145);
            this.Controls.Add(this.label_Details);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_RegDetails";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dati di registrazione";
            this.ResumeLayout(false);
        }
    }
}
