/*
 * Shows a set of clickable image buttons, one per GraphicWizardElement, plus a label that shows
 * the description of the element under the mouse. RefreshWizard(list) only stores the list, so the
 * parameterless RefreshWizard must be called afterwards to build or reuse the buttons and style
 * them. Each button is matched to its element by Id through the control's Tag. Hovering swaps in
 * the over image and fills the label, and clicking raises MouseClickEvent with the element's Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphicWizard {

    public class Wizard : UserControl {
        private IContainer components = null;
        private Label label_Descriptor;
        /// <summary>
        /// Drives RefreshWizard; if it is set to null, refresh builds no buttons but still updates
        /// the label.
        /// </summary>
        private List<GraphicWizardElement> _WizardElements;
        /// <summary>
        /// RefreshWizard copies its Location, Size, TextFont and Visible onto label_Descriptor.
        /// </summary>
        private Descriptor _Descriptor = null;
        /// <summary>
        /// Backing delegate for MouseClickEvent; it stays null until a handler is added, and
        /// gwec_Click checks it first.
        /// </summary>
        private MouseClickDelegate _MouseClickEvent = null;

        #region public properties

        public List<GraphicWizardElement> WizardElements { get { return _WizardElements; } set { _WizardElements = value; } }

        public Descriptor Descriptor { get { return _Descriptor; } set { _Descriptor = value; } }

        #endregion

        #region events

        /// <summary>
        /// Handlers receive the Id of the clicked element, not the button control.
        /// </summary>
        public delegate void MouseClickDelegate(int id);

        public event MouseClickDelegate MouseClickEvent { add { _MouseClickEvent += value; } remove { _MouseClickEvent -= value; } }

        #endregion events

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label_Descriptor = new Label();
            this.SuspendLayout();
            // 
            // label_Descriptor
            // 
            this.label_Descriptor.BackColor = Color.Transparent;
            this.label_Descriptor.Font = new Font("Times New Roman", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_Descriptor.Location = new Point(4, 367);
            this.label_Descriptor.Name = "label_Descriptor";
            this.label_Descriptor.Size = new Size(223, 101);
            this.label_Descriptor.TabIndex = 0;
            this.label_Descriptor.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Wizard
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.label_Descriptor);
            this.Name = "Wizard";
            this.Size = new Size(685, 479);
            this.ResumeLayout(false);
        }

        public Wizard() {
            InitializeComponent();
            _WizardElements = new List<GraphicWizardElement>();
            Descriptor = new Descriptor();
        }


        /// <summary>
        /// Only replaces the list; nothing on screen changes until RefreshWizard() is called.
        /// </summary>
        public void RefreshWizard(List<GraphicWizardElement> elements) {
            WizardElements = elements;
        }

        public void RefreshWizard() {
             // Layout is suspended and the control hidden while every child is updated, so
             // intermediate states are not shown; both are restored at the end.
             this.SuspendLayout();
            this.Visible = false;
            if (_WizardElements != null) {
                for (int i = 0; i < _WizardElements.Count; i++) {
                    GraphicWizardElement graphicElement = _WizardElements[i];
                    // Reusing buttons by Id means a second refresh updates the existing buttons
                    // instead of adding new ones. Buttons whose element is no longer in the list
                    // remain in Controls.
                    GraphicWizardElementControl gwec = FindGraphicWizardElementControl(graphicElement);
                    if (gwec == null) {
                        gwec = CreateAndAddNewControl();
                    }
                    gwec.SuspendLayout();
                    gwec.Name = graphicElement.Name;
                    gwec.Location = graphicElement.Location;
                    gwec.Text = graphicElement.Text;
                    // With no normal image the button starts at 50x50; otherwise it takes the
                    // image size, so a 120x80 image gives 120x80. AutoSize, set below, may then
                    // resize it.
                    if (graphicElement.NormalImage == null) { gwec.Size = new Size(50, 50); } else { gwec.Size = graphicElement.NormalImage.Size; }
                    gwec.TextImageRelation = TextImageRelation.Overlay;
                    gwec.Enabled = graphicElement.Enabled;

                    // Enabled elements use NormalImage; disabled ones prefer DisabledImage and
                    // fall back to NormalImage. If no image applies, the button keeps whatever
                    // Image it already had.
                    if (graphicElement.Enabled) {
                        if (graphicElement.NormalImage != null) { gwec.Image = graphicElement.NormalImage; }
                    } else if (graphicElement.DisabledImage != null) { gwec.Image = graphicElement.DisabledImage; } else if (graphicElement.NormalImage != null) { gwec.Image = graphicElement.NormalImage; }

                    gwec.AutoSize = true;
                    gwec.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                    gwec.BackColor = Color.Transparent;
                    gwec.Cursor = Cursors.Hand;
                    gwec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    gwec.FlatAppearance.BorderSize = 0;
                    gwec.ForeColor = Color.Black;
                    gwec.ImageAlign = ContentAlignment.BottomCenter;
                    gwec.TextAlign = ContentAlignment.TopCenter;
                    // The hover, click and lookup code all rely on this Tag to find the element
                    // behind a button.
                    gwec.Tag = graphicElement;

                    gwec.ResumeLayout();
                }
            }

            label_Descriptor.Location = _Descriptor.Location;
            label_Descriptor.Size = _Descriptor.Size;
            label_Descriptor.Font = _Descriptor.TextFont;
            label_Descriptor.Visible = _Descriptor.Visible;

            this.ResumeLayout();
            this.Visible = true;
        }

        /// <summary>
        /// Evenement survenant lors lorsque le pointeur de la souris quitte l'élément.
        /// </summary>
        void gwec_MouseLeave(object sender, EventArgs e) {
            GraphicWizardElementControl gwec = sender as GraphicWizardElementControl;
            if (gwec == null) {
                return;
            }

            GraphicWizardElement element = gwec.Tag as GraphicWizardElement;
            if (element == null) {
                return;
            }

            // On réinitialise la zone de texte servant pour la description.
            label_Descriptor.Text = string.Empty;

            // Restores the normal image only where gwec_MouseEnter swapped in the over image, so
            // disabled buttons keep their disabled image.
            if (element.OverImage != null &&
                element.Enabled) {
                gwec.Image = element.NormalImage;
            }

        }

        /// <summary>
        /// Evenement survenant lors du survol de l'élément par la souris.
        /// </summary>
        void gwec_MouseEnter(object sender, EventArgs e) {
            GraphicWizardElementControl gwec = sender as GraphicWizardElementControl;
            if (gwec == null) {
                return;
            }

            GraphicWizardElement element = gwec.Tag as GraphicWizardElement;
            if (element == null) {
                return;
            }

            label_Descriptor.Text = element.Description;

            if (element.OverImage != null &&
                element.Enabled) {
                gwec.Image = element.OverImage;
            }

        }

        /// <summary>
        /// Evenement survenant lors du click sur l'image.
        /// </summary>
        void gwec_Click(object sender, EventArgs e) {
             // Nothing is done unless at least one handler is subscribed.
             if(_MouseClickEvent != null) {
                GraphicWizardElementControl gwec = sender as GraphicWizardElementControl;
                if (gwec == null) {
                    return;
                }
                GraphicWizardElement element = gwec.Tag as GraphicWizardElement;
                if (element == null) {
                    return;
                }

               _MouseClickEvent(element.Id);
             }
        }

        /// <summary>
        /// Retourne un GraphicWizardElementControl associé à l'element.
        /// </summary>
        private GraphicWizardElementControl FindGraphicWizardElementControl(GraphicWizardElement element) {
            // Scans every child control, skipping the label and any control without a
            // GraphicWizardElement tag. It returns the first button whose element has the same Id,
            // so elements sharing an Id share one button.
            foreach (Control c in this.Controls) {
                GraphicWizardElementControl gwec = c as GraphicWizardElementControl;
                if (gwec != null) {
                    GraphicWizardElement el = gwec.Tag as GraphicWizardElement;
                    if (el != null && element.Id == el.Id) {
                        return gwec;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Créé un nouveau GraphicWizardElementControl.
        /// </summary>
        private GraphicWizardElementControl CreateAndAddNewControl() {
            // Handlers are attached only here, so a reused button never gets a second
            // subscription.
            GraphicWizardElementControl gwec = new GraphicWizardElementControl(); 
            // ajout des events
            gwec.Click += new EventHandler(gwec_Click);
            gwec.MouseEnter += new EventHandler(gwec_MouseEnter);
            gwec.MouseLeave += new EventHandler(gwec_MouseLeave);
            // et ajout à la collection
            this.Controls.Add(gwec);
            return gwec;
        }
    }
}
