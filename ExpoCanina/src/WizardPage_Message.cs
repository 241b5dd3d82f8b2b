using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina
{
    /// <summary>
    /// Pagina di apertura o di chiusura di un wizard: un titolo e un testo. La prima non ha
    /// Indietro né Fine, l'ultima ha Indietro e Fine e non Avanti.
    /// </summary>
    public class WizardPage_Message : WizardPage
    {
        private readonly bool _Last;
        private Label label_Title;
        private Label label_Text;

        public WizardPage_Message(string name, string title, string text, bool last)
        {
            _Last = last;
            this.label_Title = new Label();
            this.label_Text = new Label();
            this.SuspendLayout();
            this.label_Title.Font = new Font("Times New Roman", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_Title.Location = new Point(11, 0);
            this.label_Title.Size = new Size(760, 23);
            this.label_Title.Text = title;
            this.label_Title.TextAlign = ContentAlignment.MiddleCenter;
            this.label_Text.Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_Text.Location = new Point(40, 60);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(700, 200);
            this.label_Text.Text = text;
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_Text);
            this.Name = name;
            this.Size = new Size(794, 565);
            this.ResumeLayout(false);
        }

        public override void ActivationNotify()
        {
            ButtonAnnullaVisible_EventInvoke(true, this);
            ButtonIndietroVisible_EventInvoke(true, this);
            ButtonAvantiVisible_EventInvoke(true, this);
            ButtonFineVisible_EventInvoke(true, this);
            ButtonIndietroEnabled_EventInvoke(_Last, this);
            ButtonAvantiEnabled_EventInvoke(!_Last, this);
            ButtonFineEnabled_EventInvoke(_Last, this);
        }
    }

    public class WizardPage_FirstGiudici : WizardPage_Message
    {
        public WizardPage_FirstGiudici()
            : base("WizardPage_FirstGiudici", "Giudici",
                   "Inserire i giudici dell'esposizione e assegnare a ciascuno i raggruppamenti che giudica.\r\n\r\nPremere Avanti per continuare.", false)
        {
        }
    }

    public class WizardPage_LastGiudici : WizardPage_Message
    {
        public WizardPage_LastGiudici()
            : base("WizardPage_LastGiudici", "Giudici", "Giudici e raggruppamenti sono salvati.\r\n\r\nPremere Fine per chiudere.", true)
        {
        }
    }

    public class WizardPage_FirstRing : WizardPage_Message
    {
        public WizardPage_FirstRing()
            : base("WizardPage_FirstRing", "Ring",
                   "Inserire i ring dell'esposizione e assegnare a ciascuno i raggruppamenti che vi sono giudicati.\r\n\r\nPremere Avanti per continuare.", false)
        {
        }
    }

    public class WizardPage_LastRing : WizardPage_Message
    {
        public WizardPage_LastRing()
            : base("WizardPage_LastRing", "Ring", "Ring e raggruppamenti sono salvati.\r\n\r\nPremere Fine per chiudere.", true)
        {
        }
    }
}
