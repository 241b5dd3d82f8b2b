using System.Drawing;

namespace ExpoCanina.GraphicWizardUtility
{
    /// <summary>
    /// Immagini del wizard grafico. Le immagini originali mancano: ognuna è un segnaposto vuoto
    /// della misura del pulsante (normale, "d" disabilitato, "s" al passaggio del mouse) o dello
    /// sfondo.
    /// </summary>
    internal static class ResourceGraphicWizard
    {
        private static Bitmap Normal { get { return SatelliteResources.ResourcesGetter.Blank(120, 120, Color.AliceBlue); } }
        private static Bitmap Disabled { get { return SatelliteResources.ResourcesGetter.Blank(120, 120, Color.Gainsboro); } }
        private static Bitmap Over { get { return SatelliteResources.ResourcesGetter.Blank(120, 120, Color.LightSkyBlue); } }

        internal static Bitmap Sfondo { get { return SatelliteResources.ResourcesGetter.Blank(1006, 623, Color.White); } }
        internal static Bitmap _1 { get { return Normal; } }
        internal static Bitmap _1d { get { return Disabled; } }
        internal static Bitmap _1s { get { return Over; } }
        internal static Bitmap _2 { get { return Normal; } }
        internal static Bitmap _2d { get { return Disabled; } }
        internal static Bitmap _2s { get { return Over; } }
        internal static Bitmap _3 { get { return Normal; } }
        internal static Bitmap _3d { get { return Disabled; } }
        internal static Bitmap _3s { get { return Over; } }
        internal static Bitmap _4 { get { return Normal; } }
        internal static Bitmap _4d { get { return Disabled; } }
        internal static Bitmap _4s { get { return Over; } }
        internal static Bitmap _5 { get { return Normal; } }
        internal static Bitmap _5d { get { return Disabled; } }
        internal static Bitmap _5s { get { return Over; } }
        internal static Bitmap _6 { get { return Normal; } }
        internal static Bitmap _6d { get { return Disabled; } }
        internal static Bitmap _6s { get { return Over; } }
        internal static Bitmap _7 { get { return Normal; } }
        internal static Bitmap _7d { get { return Disabled; } }
        internal static Bitmap _7s { get { return Over; } }
        internal static Bitmap _8 { get { return Normal; } }
        internal static Bitmap _8d { get { return Disabled; } }
        internal static Bitmap _8s { get { return Over; } }
        internal static Bitmap _9 { get { return Normal; } }
        internal static Bitmap _9d { get { return Disabled; } }
        internal static Bitmap _9s { get { return Over; } }
        internal static Bitmap _10 { get { return Normal; } }
        internal static Bitmap _10d { get { return Disabled; } }
        internal static Bitmap _10s { get { return Over; } }
        internal static Bitmap _11 { get { return Normal; } }
        internal static Bitmap _11d { get { return Disabled; } }
        internal static Bitmap _11s { get { return Over; } }
        internal static Bitmap _12 { get { return Normal; } }
        internal static Bitmap _12d { get { return Disabled; } }
        internal static Bitmap _12s { get { return Over; } }
    }
}
