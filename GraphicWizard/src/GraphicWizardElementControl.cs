using System.Windows.Forms;

namespace GraphicWizard {

    /// <summary>
    /// The picture button of one element; Wizard creates and styles it.
    /// </summary>
    public class GraphicWizardElementControl : Button {
    }
}
