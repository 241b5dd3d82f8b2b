using System.Drawing;

namespace SatelliteResources
{
    /// <summary>
    /// Modelli dei diplomi e delle schede e immagini delle medaglie. Le immagini originali mancano:
    /// ognuna è un segnaposto vuoto della misura su cui disegnano i generatori.
    /// </summary>
    public static class ResourcesGetter
    {
        internal static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
                g.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
            }
            return bmp;
        }

        /// <summary>Diploma: testo fino a x 4900 e y 2000 circa, orizzontale</summary>
        public static Bitmap GetDiploma() { return Blank(5000, 3536, Color.White); }

        /// <summary>Medaglie, disegnate a un terzo della misura</summary>
        public static Bitmap GetPrimo() { return Blank(900, 900, Color.Gold); }
        public static Bitmap GetSecondo() { return Blank(900, 900, Color.Silver); }
        public static Bitmap GetTerzo() { return Blank(900, 900, Color.Peru); }

        /// <summary>Scheda di giudizio: testo fino a x 4900 e y 900 circa</summary>
        public static Bitmap GetLocaleLarge() { return Blank(5000, 1000, Color.White); }
    }
}
