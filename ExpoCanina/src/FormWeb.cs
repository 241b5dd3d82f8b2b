using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;
using EXPOCANINA_Web;

namespace ExpoCanina
{
    /// <summary>
    /// Spazio web: le operazioni di WS_Interface sull'utente e sulla mostra delle impostazioni.
    /// L'esito di ogni operazione è mostrato nell'elenco dei messaggi.
    /// </summary>
    public class FormWeb : Form
    {
        private Button button_CreaUtente;
        private Button button_ModificaUtente;
        private Button button_CancellaUtente;
        private Button button_CreaMostra;
        private Button button_AggiornaDati;
        private Button button_CancellaMostra;
        private Button button_Indirizzo;
        private ListBox listBox_Messages;

        public FormWeb()
        {
            InitializeComponent();
        }

        private static Project Project { get { return Statics.Settings.Project; } }

        private WSOperationResult Show(WSOperationResult result)
        {
            listBox_Messages.Items.Add((result.OperationSuccess ? "OK: " : "Errore: ") + result.Message
                + (result.ResultObj != null ? " " + result.ResultObj : ""));
            return result;
        }

        /// <summary>
        /// Sends the show's data file in chunks of the service's buffer size, the last one marked
        /// complete.
        /// </summary>
        private WSOperationResult AggiornaDatiMostra()
        {
            WSOperationResult buffer = WS_Interface.GetBufferDatiMostra();
            if (!buffer.OperationSuccess)
                return Show(buffer);
            int size = Convert.ToInt32(buffer.ResultObj);
            byte[] data = File.ReadAllBytes(Statics.Settings.ConnectionFileName);
            WSOperationResult result = null;
            long offset = 0;
            do
            {
                byte[] chunk = new byte[Math.Min(size, data.Length - offset)];
                Array.Copy(data, offset, chunk, 0, chunk.Length);
                bool complete = offset + chunk.Length >= data.Length;
                result = WS_Interface.AggiornaDatiMostra(Project.User, Project.Mostra, chunk, offset, complete);
                offset += chunk.Length;
            } while (result.OperationSuccess && offset < data.Length);
            return Show(result);
        }

        private WSOperationResult CreaUtente() { return Show(WS_Interface.CreaUtente(Project.User)); }
        private WSOperationResult ModificaUtente() { return Show(WS_Interface.ModificaUtente(Project.User)); }
        private WSOperationResult CancellaUtente() { return Show(WS_Interface.CancellaUtente(Project.User)); }
        private WSOperationResult CreaMostra() { return Show(WS_Interface.CreaMostra(Project.User, Project.Mostra)); }
        private WSOperationResult CancellaMostra() { return Show(WS_Interface.CancellaMostra(Project.User, Project.Mostra)); }
        private WSOperationResult Indirizzo() { return Show(WS_Interface.GetMostraBaseHTTPAddress(Project.Mostra)); }

        private Button NewButton(string text, int row, int column, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(10 + column * 170, 10 + row * 30), Size = new Size(160, 23) };
            button.Click += click;
            this.Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.button_CreaUtente = NewButton("Crea utente", 0, 0, delegate { CreaUtente(); });
            this.button_ModificaUtente = NewButton("Modifica utente", 0, 1, delegate { ModificaUtente(); });
            this.button_CancellaUtente = NewButton("Cancella utente", 0, 2, delegate { CancellaUtente(); });
            this.button_CreaMostra = NewButton("Crea mostra", 1, 0, delegate { CreaMostra(); });
            this.button_AggiornaDati = NewButton("Invia dati mostra", 1, 1, delegate { AggiornaDatiMostra(); });
            this.button_CancellaMostra = NewButton("Cancella mostra", 1, 2, delegate { CancellaMostra(); });
            this.button_Indirizzo = NewButton("Indirizzo mostra", 2, 0, delegate { Indirizzo(); });
            this.listBox_Messages = new ListBox { Location = new Point(10, 110), Size = new Size(500, 160), Name = "listBox_Messages" };
            this.Controls.Add(this.listBox_Messages);
            this.ClientSize = new Size(520, 280);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWeb";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Spazio web";
            this.ResumeLayout(false);
        }
    }
}
