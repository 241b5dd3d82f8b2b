using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina.About
{
    /// <summary>
    /// Informazioni sul programma
    /// </summary>
    public class Form_About : Form
    {
        private Label label_Info;
        private Button button_Close;

        public Form_About()
        {
            InitializeComponent();
            label_Info.Text = "Expo Canina\r\n\r\nGestione di esposizioni canine: iscrizioni, giudici, ring, coppie e gruppi, "
                + "schede di giudizio, votazioni, diplomi, classifiche e spazio web.\r\n\r\nVersione "
                + typeof(Form_About).Assembly.GetName().Version;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.label_Info = new Label();
            this.button_Close = new Button();
            this.SuspendLayout();
            this.label_Info.Location = new Point(12, 12);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new Size(350, 100);
            this.button_Close.Location = new Point(287, 120);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(75, 23);
            this.button_Close.Text = "Chiudi";
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            this.ClientSize = new Size(375, 155);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About Expo Canina";
            this.ResumeLayout(false);
        }
    }
}
