/*
 * A user control with four picture editors for a grouping's ranking: one for the grouping and one
 * each for its first, second and third placed dogs. SetGui loads a ClassificaItem into the editors
 * and keeps a reference to it. GetGui writes the edited pictures back into that same object and
 * returns it.
 */
using System.Windows.Forms;

namespace ExpoCanina.Output.GUI.UClassifica
{
    public partial class UClassificaRaggruppamento : UserControl
    {
        public UClassificaRaggruppamento()
        {
            InitializeComponent();

            uClassificaImageObject_Raggruppamento.SetText("Raggruppamento");
            uClassificaImageObject_1R.SetText("Primo");
            uClassificaImageObject_2R.SetText("Secondo");
            uClassificaImageObject_3R.SetText("Terzo");
        }

        EXPOCANINA_DataStructures.ClassificaItem ci = null;
        /// <summary>
        /// A rank with no entry has its editor disabled and its label cut to the bare rank name.
        /// For example, with Primo set and Secondo null, the first label reads "Primo &lt;dog&gt;
        /// di: &lt;owner name&gt; &lt;owner surname&gt;" and the second shows a disabled "Secondo".
        /// </summary>
        public void SetGui(EXPOCANINA_DataStructures.ClassificaItem item)
        {
            if (item != null)
            {
                uClassificaImageObject_Raggruppamento.Enabled = true;
                uClassificaImageObject_1R.Enabled = (item.Primo != null);
                uClassificaImageObject_2R.Enabled = (item.Secondo != null);
                uClassificaImageObject_3R.Enabled = (item.Terzo != null);

                uClassificaImageObject_1R.SetText((item.Primo != null) ? "Primo " + item.Primo.Cane.Nome + " di: " + item.Primo.Cane.Proprietario.Nome + " " + item.Primo.Cane.Proprietario.Cognome : "Primo");
                uClassificaImageObject_2R.SetText((item.Secondo != null) ? "Secondo " + item.Secondo.Cane.Nome + " di: " + item.Secondo.Cane.Proprietario.Nome + " " + item.Secondo.Cane.Proprietario.Cognome : "Secondo");
                uClassificaImageObject_3R.SetText((item.Terzo != null) ? "Terzo " + item.Terzo.Cane.Nome + " di: " + item.Terzo.Cane.Proprietario.Nome + " " + item.Terzo.Cane.Proprietario.Cognome : "Terzo");

                itemID = item.ID;

                uClassificaImageObject_Raggruppamento.SetGui(item.PictureRaggruppamento);
                uClassificaImageObject_1R.SetGui(item.PicturePrimo);
                uClassificaImageObject_2R.SetGui(item.PictureSecondo);
                uClassificaImageObject_3R.SetGui(item.PictureTerzo);
            }

            // A null item leaves the editors showing their previous values but still clears the
            // stored reference, so GetGui then returns null.
            ci = item;
        }

        public EXPOCANINA_DataStructures.ClassificaItem GetGui()
        {
            if (ci == null)
                return null;

            // GetGui changes the object passed to SetGui, not a copy, so the caller's item gets
            // the new pictures.
            ci.PictureRaggruppamento = uClassificaImageObject_Raggruppamento.GetGui();
            ci.PicturePrimo = uClassificaImageObject_1R.GetGui();
            ci.PictureSecondo = uClassificaImageObject_2R.GetGui();
            ci.PictureTerzo = uClassificaImageObject_3R.GetGui();

            return ci;
        }


        string itemID = "";
    }
}
