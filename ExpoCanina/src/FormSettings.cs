using System;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;

namespace ExpoCanina
{
    /// <summary>
    /// Impostazioni generali: i dati dell'esposizione e il logo, la mostra e l'utente per lo spazio
    /// web, l'account di posta. Salva con SettingsHandler.Save, che conserva il progetto.
    /// </summary>
    public class FormSettings : Form
    {
        private TabControl tabControl1;
        private TextBox textBox_Nome;
        private TextBox textBox_Luogo;
        private DateTimePicker dateTimePicker_Data;
        private TextBox textBox_IntestazioneHeaderDiploma;
        private TextBox textBox_IntestazioneDiploma;
        private PictureBox pictureBox_Logo;
        private Button button_Logo;
        private TextBox textBox_MostraID;
        private TextBox textBox_MostraNome;
        private TextBox textBox_MostraLuogo;
        private DateTimePicker dateTimePicker_MostraData;
        private TextBox textBox_UserName;
        private TextBox textBox_Password;
        private TextBox textBox_UserNome;
        private TextBox textBox_UserCognome;
        private TextBox textBox_EmailSender;
        private TextBox textBox_EmailMail;
        private TextBox textBox_EmailPassword;
        private TextBox textBox_EmailSmtp;
        private Button button_Save;
        private Button button_Close;
        private Label label_Message;
        private OpenFileDialog openFileDialog1;

        public FormSettings()
        {
            InitializeComponent();
            SetGui(Statics.Settings);
        }

        private void SetGui(Settings settings)
        {
            Project project = settings.Project;
            textBox_Nome.Text = project.Esposizione.Nome;
            textBox_Luogo.Text = project.Esposizione.Luogo;
            dateTimePicker_Data.Value = project.Esposizione.DataEsposizione;
            textBox_IntestazioneHeaderDiploma.Text = project.Esposizione.IntestazioneHeaderDiploma;
            textBox_IntestazioneDiploma.Text = project.Esposizione.IntestazioneDiploma;
            pictureBox_Logo.Image = project.Picture;
            textBox_MostraID.Text = project.Mostra.ID;
            textBox_MostraNome.Text = project.Mostra.Nome;
            textBox_MostraLuogo.Text = project.Mostra.Luogo;
            dateTimePicker_MostraData.Value = project.Mostra.Data;
            textBox_UserName.Text = project.User.UserName;
            textBox_Password.Text = project.User.Password;
            textBox_UserNome.Text = project.User.Nome;
            textBox_UserCognome.Text = project.User.Cognome;
            textBox_EmailSender.Text = settings.EmailAccountSender;
            textBox_EmailMail.Text = settings.EmailAccountMail;
            textBox_EmailPassword.Text = settings.EmailAccountPassword;
            textBox_EmailSmtp.Text = settings.EmailAccountSMtpServer;
        }

        private void GetGui(Settings settings)
        {
            Project project = settings.Project;
            project.Esposizione.Nome = textBox_Nome.Text;
            project.Esposizione.Luogo = textBox_Luogo.Text;
            project.Esposizione.DataEsposizione = dateTimePicker_Data.Value;
            project.Esposizione.IntestazioneHeaderDiploma = textBox_IntestazioneHeaderDiploma.Text;
            project.Esposizione.IntestazioneDiploma = textBox_IntestazioneDiploma.Text;
            project.Picture = pictureBox_Logo.Image as Bitmap;
            project.Mostra.ID = textBox_MostraID.Text;
            project.Mostra.Nome = textBox_MostraNome.Text;
            project.Mostra.Luogo = textBox_MostraLuogo.Text;
            project.Mostra.Data = dateTimePicker_MostraData.Value;
            project.User.UserName = textBox_UserName.Text;
            project.User.Password = textBox_Password.Text;
            project.User.Nome = textBox_UserNome.Text;
            project.User.Cognome = textBox_UserCognome.Text;
            settings.EmailAccountSender = textBox_EmailSender.Text;
            settings.EmailAccountMail = textBox_EmailMail.Text;
            settings.EmailAccountPassword = textBox_EmailPassword.Text;
            settings.EmailAccountSMtpServer = textBox_EmailSmtp.Text;
        }

        /// <summary>
        /// Copies the fields into Statics.Settings and saves; the outcome is shown in label_Message.
        /// </summary>
        private void Save()
        {
            GetGui(Statics.Settings);
            label_Message.Text = SettingsHandler.Save() ? "Impostazioni salvate" : "Impossibile salvare le impostazioni";
        }

        private void button_Logo_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                using (Image image = Image.FromFile(openFileDialog1.FileName))
                    pictureBox_Logo.Image = new Bitmap(image);
                label_Message.Text = "";
            }
            catch
            {
                label_Message.Text = "Impossibile caricare l'immagine";
            }
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private static T Field<T>(TabPage page, string label, T control, int row) where T : Control
        {
            page.Controls.Add(new Label { Text = label, Location = new Point(10, 18 + row * 30), Size = new Size(170, 20) });
            control.Location = new Point(185, 15 + row * 30);
            control.Size = new Size(300, 20);
            page.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new TabControl();
            TabPage tabEsposizione = new TabPage("Esposizione");
            TabPage tabWeb = new TabPage("Spazio web");
            TabPage tabEmail = new TabPage("Posta");
            this.SuspendLayout();
            this.textBox_Nome = Field(tabEsposizione, "Nome", new TextBox { Name = "textBox_Nome" }, 0);
            this.textBox_Luogo = Field(tabEsposizione, "Luogo", new TextBox { Name = "textBox_Luogo" }, 1);
            this.dateTimePicker_Data = Field(tabEsposizione, "Data", new DateTimePicker { Name = "dateTimePicker_Data" }, 2);
            this.textBox_IntestazioneHeaderDiploma = Field(tabEsposizione, "Intestazione pagine", new TextBox { Name = "textBox_IntestazioneHeaderDiploma" }, 3);
            this.textBox_IntestazioneDiploma = Field(tabEsposizione, "Intestazione diplomi", new TextBox { Name = "textBox_IntestazioneDiploma" }, 4);
            this.pictureBox_Logo = Field(tabEsposizione, "Logo", new PictureBox { Name = "pictureBox_Logo" }, 5);
            this.pictureBox_Logo.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_Logo.Size = new Size(200, 120);
            this.pictureBox_Logo.SizeMode = PictureBoxSizeMode.Zoom;
            this.button_Logo = new Button { Text = "Sfoglia...", Location = new Point(395, 165), Size = new Size(90, 23), Name = "button_Logo" };
            this.button_Logo.Click += new EventHandler(this.button_Logo_Click);
            tabEsposizione.Controls.Add(this.button_Logo);
            this.textBox_MostraID = Field(tabWeb, "Codice mostra", new TextBox { Name = "textBox_MostraID" }, 0);
            this.textBox_MostraNome = Field(tabWeb, "Nome mostra", new TextBox { Name = "textBox_MostraNome" }, 1);
            this.textBox_MostraLuogo = Field(tabWeb, "Luogo mostra", new TextBox { Name = "textBox_MostraLuogo" }, 2);
            this.dateTimePicker_MostraData = Field(tabWeb, "Data mostra", new DateTimePicker { Name = "dateTimePicker_MostraData" }, 3);
            this.textBox_UserName = Field(tabWeb, "Utente", new TextBox { Name = "textBox_UserName" }, 4);
            this.textBox_Password = Field(tabWeb, "Password", new TextBox { Name = "textBox_Password", UseSystemPasswordChar = true }, 5);
            this.textBox_UserNome = Field(tabWeb, "Nome", new TextBox { Name = "textBox_UserNome" }, 6);
            this.textBox_UserCognome = Field(tabWeb, "Cognome", new TextBox { Name = "textBox_UserCognome" }, 7);
            this.textBox_EmailSender = Field(tabEmail, "Mittente", new TextBox { Name = "textBox_EmailSender" }, 0);
            this.textBox_EmailMail = Field(tabEmail, "Indirizzo", new TextBox { Name = "textBox_EmailMail" }, 1);
            this.textBox_EmailPassword = Field(tabEmail, "Password", new TextBox { Name = "textBox_EmailPassword", UseSystemPasswordChar = true }, 2);
            this.textBox_EmailSmtp = Field(tabEmail, "Server SMTP", new TextBox { Name = "textBox_EmailSmtp" }, 3);
            this.tabControl1.Controls.AddRange(new Control[] { tabEsposizione, tabWeb, tabEmail });
            this.tabControl1.Location = new Point(5, 5);
            this.tabControl1.Size = new Size(510, 330);
            this.button_Save = new Button { Text = "Salva", Location = new Point(355, 345), Size = new Size(75, 23), Name = "button_Save" };
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.button_Close = new Button { Text = "Chiudi", Location = new Point(440, 345), Size = new Size(75, 23), Name = "button_Close" };
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            this.label_Message = new Label { Location = new Point(5, 350), Size = new Size(340, 20), Name = "label_Message" };
            this.openFileDialog1 = new OpenFileDialog { Filter = "Immagini|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
            this.ClientSize = new Size(520, 375);
            this.Controls.AddRange(new Control[] { this.tabControl1, this.button_Save, this.button_Close, this.label_Message });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Impostazioni";
            this.ResumeLayout(false);
        }
    }
}
