using System;
using System.Drawing;

namespace GraphicWizard {

    /// <summary>
    /// One step of the wizard: the picture button that Wizard builds from it, and the description
    /// shown while the pointer is over it.
    /// </summary>
    [Serializable]
    public class GraphicWizardElement {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public Point Location { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public Image NormalImage { get; set; }
        public Image DisabledImage { get; set; }
        public Image OverImage { get; set; }
    }
}
