using System.Drawing;
using System.Windows.Forms;

namespace ExpoCanina.Output.GUI.UClassifica
{
    /// <summary>
    /// Il Best in Show, con la sua immagine: la controparte di UClassificaRaggruppamento.
    /// </summary>
    public class UClassificaBIS : UserControl
    {
        private UClassificaImageObject uClassificaImageObject_BIS;

        /// <summary>
        /// Holds the item last given to SetGui; GetGui writes the picture back into it.
        /// </summary>
        EXPOCANINA_DataStructures.ClassificaItem ci = null;

        public UClassificaBIS()
        {
            this.uClassificaImageObject_BIS = new UClassificaImageObject();
            this.SuspendLayout();
            this.uClassificaImageObject_BIS.Location = new Point(3, 3);
            this.uClassificaImageObject_BIS.Name = "uClassificaImageObject_BestInShow";
            this.uClassificaImageObject_BIS.Size = new Size(512, 278);
            this.Controls.Add(this.uClassificaImageObject_BIS);
            this.Name = "UClassificaBIS";
            this.Size = new Size(520, 290);
            this.ResumeLayout(false);
            uClassificaImageObject_BIS.SetText("Best in Show");
        }

        /// <summary>
        /// A null item (no entry placed BIS) leaves the picture disabled, and GetGui then returns null.
        /// </summary>
        public void SetGui(EXPOCANINA_DataStructures.ClassificaItem item)
        {
            uClassificaImageObject_BIS.Enabled = (item != null && item.Primo != null);
            if (item != null && item.Primo != null)
            {
                uClassificaImageObject_BIS.SetText("Best in Show " + item.Primo.Cane.Nome + " di: " + item.Primo.Cane.Proprietario.Nome + " " + item.Primo.Cane.Proprietario.Cognome);
                uClassificaImageObject_BIS.SetGui(item.PicturePrimo);
            }
            ci = item;
        }

        public EXPOCANINA_DataStructures.ClassificaItem GetGui()
        {
            if (ci == null)
                return null;
            ci.PicturePrimo = uClassificaImageObject_BIS.GetGui();
            return ci;
        }
    }
}
