using System.Drawing;

namespace GraphicWizard {

    /// <summary>
    /// Where and how Wizard shows the description of the hovered element; the defaults are those of
    /// its label.
    /// </summary>
    public class Descriptor {
        public Point Location { get; set; } = new Point(4, 367);
        public Size Size { get; set; } = new Size(223, 101);
        public Font TextFont { get; set; } = new Font("Times New Roman", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        public bool Visible { get; set; } = true;
    }
}
