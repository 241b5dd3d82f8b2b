using System.Windows.Forms;

namespace ExpoCanina
{
    /// <summary>
    /// Finestra di dialogo che ospita un solo controllo, grande quanto il controllo
    /// </summary>
    public class FormHost : Form
    {
        protected void Host(Control control, string title)
        {
            this.SuspendLayout();
            this.ClientSize = control.Size;
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
            this.MinimizeBox = false;
            this.Name = GetType().Name;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
            this.ResumeLayout(false);
        }
    }
}
