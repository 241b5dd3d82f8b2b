using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utilities;
using EXPOCANINA_DataStructures;

namespace ExpoCanina
{
    /// <summary>
    /// Shows one WizardPage at a time inside panel_Container. The page on screen is always the
    /// panel's only child, and every page shares the object exposed by PagesObject. Its own pages
    /// are those of the entries (owner, dog, entry); a derived wizard names others in AddPages.
    /// </summary>
    public class ReportWizard : UserControl
    {
        /// <summary>
        /// The events carry no arguments. The host reads the result from PagesObject.
        /// </summary>
        public delegate void CancelWizardDelegate();
        public delegate void FinishWizardDelegate();

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The host disposes its children through here; the pages not shown are not children.
            if (disposing && WizardPages != null)
                foreach (WizardPage page in WizardPages) page.Dispose();
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "

        private Panel panel_Container;
        private Button button_Next;
        private Button button_Previous;
        private Button button_Finish;
        private Button button_Cancel;

        private void InitializeComponent()
        {
            this.panel_Container = new System.Windows.Forms.Panel();

            this.button_Next = new System.Windows.Forms.Button();
            this.button_Previous = new System.Windows.Forms.Button();
            this.button_Finish = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel_Container
            // 
            this.panel_Container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Container.Location = new System.Drawing.Point(3, 3);
            this.panel_Container.Name = "panel_Container";
            this.panel_Container.Size = new System.Drawing.Size(794, 565);
            this.panel_Container.TabIndex = 0;
            // 
            // button_Next
            // 
            this.button_Next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Next.Location = new System.Drawing.Point(641, 574);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(75, 23);
            this.button_Next.TabIndex = 2;
            this.button_Next.Text = "Avanti";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // button_Previous
            // 
            this.button_Previous.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Previous.Location = new System.Drawing.Point(84, 574);
            this.button_Previous.Name = "button_Previous";
            this.button_Previous.Size = new System.Drawing.Size(75, 23);
            this.button_Previous.TabIndex = 3;
            this.button_Previous.Text = "Indietro";
            this.button_Previous.UseVisualStyleBackColor = true;
            this.button_Previous.Click += new System.EventHandler(this.button_Previous_Click);
            // 
            // button_Finish
            // 
            this.button_Finish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Finish.Location = new System.Drawing.Point(722, 574);
            this.button_Finish.Name = "button_Finish";
            this.button_Finish.Size = new System.Drawing.Size(75, 23);
            this.button_Finish.TabIndex = 4;
            this.button_Finish.Text = "Fine";
            this.button_Finish.UseVisualStyleBackColor = true;
            this.button_Finish.Click += new System.EventHandler(this.button_Finish_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Cancel.Location = new System.Drawing.Point(3, 574);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Annulla";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ReportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Finish);
            this.Controls.Add(this.button_Previous);
            this.Controls.Add(this.button_Next);
            this.Controls.Add(this.panel_Container);
            this.Name = "ReportWizard";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }

        #endregion

        public ReportWizard()
        {
            InitializeComponent();

            // The backing field is set directly so that InitializePages does not run here. The
            // list therefore stays empty and no page appears until PagesObject is assigned.
            _PagesObject = NewPagesObject();

            WizardPages = new List<WizardPage>();

            Initialize();
        }

        private void InitializePages(object wizardobj)
        {
            // The shown page is detached before the pages are disposed, so the panel never keeps a
            // disposed child.
            panel_Container.Controls.Clear();

            //disposizione del container delle pagine wizard...
            if (WizardPages != null)
            {
                foreach (WizardPage wp in WizardPages)
                {
                    if (wp != null)
                    {
                        wp.Dispose();
                    }
                }
                WizardPages.Clear();
            }
            else
            {
                WizardPages = new List<WizardPage>();
            }

            if (wizardobj != null)
            {
                AddPages(wizardobj);
            }

            Initialize();

        }
        /// <summary>
        /// The data object the wizard starts with
        /// </summary>
        protected virtual object NewPagesObject()
        {
            return new ReportWizardData();
        }

        /// <summary>
        /// Pages are built only for a ReportWizardData. Any other object leaves the list empty
        /// and the panel blank.
        /// </summary>
        protected virtual void AddPages(object wizardobj)
        {
            if (wizardobj is ReportWizardData)
            {
                AddNewPage(new WizardPage_Proprietari());
                AddNewPage(new WizardPage_Cani());
                AddNewPage(new WizardPage_Iscrizioni());
            }
        }

        private void Initialize()
        {
            if (WizardPages.Count > 0)
            {
                SetCurrentPage(WizardPages[0]);
            }
        }
        public object PagesObject
        {
            get
            {
                return _PagesObject;
            }
            set
            {
                _PagesObject = value;
                // Any assignment, even of the same object, disposes the existing pages and builds
                // new ones. Whatever state the pages held is lost.
                InitializePages(_PagesObject);
            }
        }

        private object _PagesObject;

        public event CancelWizardDelegate CancelWizardEvent;
        public event FinishWizardDelegate FinishWizardEvent;
        public void Reset(bool resetpageobject)
        {
            // The data object is replaced without rebuilding the pages. Pages that ask for it
            // through GetFillingObjectReference receive the new one.
            if (resetpageobject || _PagesObject == null)
            {
                _PagesObject = NewPagesObject();
            }

            //reset delle pagine
            foreach (WizardPage wp in WizardPages)
            {
                if (wp != null)
                {
                    wp.Reset();
                }
            }

            if (WizardPages.Count > 0)
            {
                SetCurrentPage(WizardPages[0]);
            }
        }
        public virtual void Dispose()
        {
            //disposing of the objects...
            panel_Container.Controls.Clear();

            //disposizione del container delle pagine wizard...
            foreach (WizardPage wp in WizardPages)
            {
                if (wp != null)
                {
                    wp.Dispose();
                }
            }
            WizardPages.Clear();

            //base..
            base.Dispose();
        }
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            WizardPage wpage = GetCurrentPage();
            // The page can block cancelling by returning false.
            if (!wpage.ButtonAnnullaPressed()) { return; }

            if (CancelWizardEvent != null)
            {
                CancelWizardEvent();
            }
        }
        private void button_Previous_Click(object sender, EventArgs e)
        {
            int pageindex = GetCurrentPageIndex();
            if (pageindex < 0) { return; }

            WizardPage currentpage = GetCurrentPage();
            if (!currentpage.ButtonPrevPressed()) { return; }

            WizardPage newpage = null;
            // Tag holds a page name set by ChangePreviousPage. When it is null, the previous page
            // in list order is used.
            if (button_Previous.Tag == null)
            {
                //condizione di esistenza della pagina precedente...
                if (pageindex - 1 >= 0)
                {
                    newpage = WizardPages[pageindex - 1];
                }
            }
            else
            {
                //setto la pagina come da file configurazione...
                string pagename = button_Previous.Tag.ToString();
                WizardPage pagechosen = GetPageByName(pagename);
                // If no page has that name, the wizard stays on the current page.
                if (pagechosen != null)
                {
                    newpage = pagechosen;
                }
            }

            if (newpage != null)
            {
                SetCurrentPage(newpage);
            }
        }
        private void button_Next_Click(object sender, EventArgs e)
        {
            int pageindex = GetCurrentPageIndex();
            if (pageindex < 0) { return; }

            WizardPage currentpage = GetCurrentPage();
            // The page can veto the move by returning false. Tag is read after this call, so a
            // redirect the page raises inside it applies to this click.
            if (!currentpage.ButtonNextPressed()) { return; }

            WizardPage newpage = null;
            if (button_Next.Tag == null)
            {
                //condizione di esistenza della pagina successiva...
                if (WizardPages.Count > (pageindex + 1))
                {
                    newpage = WizardPages[pageindex + 1];
                }
            }
            else
            {
                //setto la pagina come da file configurazione...
                string pagename = button_Next.Tag.ToString();
                WizardPage pagechosen = GetPageByName(pagename);
                if (pagechosen != null)
                {
                    newpage = pagechosen;
                }
            }

            if (newpage != null)
            {
                SetCurrentPage(newpage);
            }
        }
        private void button_Finish_Click(object sender, EventArgs e)
        {
            WizardPage wpage = GetCurrentPage();
            // The page can block finishing by returning false.
            if (!wpage.ButtonFinishPressed()) { return; }

            if (FinishWizardEvent != null)
            {
                FinishWizardEvent();
            }
        }

        private void wizardPage_ButtonAnnullaEnabled_Event(bool enabled, UserControl sender)
        {
            button_Cancel.Enabled = enabled;
        }        
        private void wizardPage_ButtonAnnullaVisible_Event(bool visible, UserControl sender)
        {
            button_Cancel.Visible = visible;
        }
        private void wizardPage_ButtonAvantiEnabled_Event(bool enabled, UserControl sender)
        {
            button_Next.Enabled = enabled;
        }
        private void wizardPage_ButtonAvantiVisible_Event(bool visible, UserControl sender)
        {
            button_Next.Visible = visible;
        }
        private void wizardPage_ButtonFineEnabled_Event(bool enabled, UserControl sender)
        {
            button_Finish.Enabled = enabled;
        }
        private void wizardPage_ButtonFineVisible_Event(bool visible, UserControl sender)
        {
            button_Finish.Visible = visible;
        }
        private void wizardPage_ButtonIndietroEnabled_Event(bool enabled, UserControl sender)
        {
            button_Previous.Enabled = enabled;
        }
        private void wizardPage_ButtonIndietroVisible_Event(bool visible, UserControl sender)
        {
            button_Previous.Visible = visible;
        }

        private void wizardPage_ChangeNextPage_Event(string name, UserControl sender)
        {
            // A page cannot redirect to itself. An unknown name sets Tag back to null, which
            // restores list order. Tag survives later page changes until a Restore event clears
            // it.
            if (name != sender.Name)
                button_Next.Tag = GetPageByName(name) != null ? name : null;
        }
        private void wizardPage_ChangePreviousPage_Event(string name, UserControl sender)
        {
            if (name != sender.Name)
                button_Previous.Tag = GetPageByName(name) != null ? name : null;
        }
        private void wizardPage_RestoreNextPage_Event(UserControl sender)
        {
            button_Next.Tag = null;
        }
        private void wizardPage_RestorePreviousPage_Event(UserControl sender)
        {
            button_Previous.Tag = null;
        }

        /// <summary>
        /// Pages ask for the shared object through this callback, so they always get whatever
        /// PagesObject holds at the time of the call.
        /// </summary>
        private object wizardPage_GetFillingObjectReference_Event(UserControl sender)
        {
            return PagesObject;
        }

        /// <summary>
        /// A null page is ignored. A page added here is not shown until navigation reaches it.
        /// </summary>
        public void AddNewPage(WizardPage wizardPage)
        {
            if (wizardPage == null)
            {
                return;
            }

            wizardPage.RestorePreviousPage_Event += new WizardPage.RestorePreviousPage_Delegate(wizardPage_RestorePreviousPage_Event);
            wizardPage.RestoreNextPage_Event += new WizardPage.RestoreNextPage_Delegate(wizardPage_RestoreNextPage_Event);
            wizardPage.GetFillingObjectReference_Event += new WizardPage.GetFillingObjectReference_Delegate(wizardPage_GetFillingObjectReference_Event);
            wizardPage.ChangePreviousPage_Event += new WizardPage.ChangePreviousPage_Delegate(wizardPage_ChangePreviousPage_Event);
            wizardPage.ChangeNextPage_Event += new WizardPage.ChangeNextPage_Delegate(wizardPage_ChangeNextPage_Event);
            wizardPage.ButtonIndietroVisible_Event += new WizardPage.ButtonIndietroVisible_Delegate(wizardPage_ButtonIndietroVisible_Event);
            wizardPage.ButtonIndietroEnabled_Event += new WizardPage.ButtonIndietroEnabled_Delegate(wizardPage_ButtonIndietroEnabled_Event);
            wizardPage.ButtonFineVisible_Event += new WizardPage.ButtonFineVisible_Delegate(wizardPage_ButtonFineVisible_Event);
            wizardPage.ButtonFineEnabled_Event += new WizardPage.PushButtonFineEnabled_Delegate(wizardPage_ButtonFineEnabled_Event);
            wizardPage.ButtonAvantiVisible_Event += new WizardPage.ButtonAvantiVisible_Delegate(wizardPage_ButtonAvantiVisible_Event);
            wizardPage.ButtonAvantiEnabled_Event += new WizardPage.PushButtonAvantiEnabled_Delegate(wizardPage_ButtonAvantiEnabled_Event);
            wizardPage.ButtonAnnullaVisible_Event += new WizardPage.ButtonAnnullaVisible_Delegate(wizardPage_ButtonAnnullaVisible_Event);
            wizardPage.ButtonAnnullaEnabled_Event += new WizardPage.ButtonAnnullaEnabled_Delegate(wizardPage_ButtonAnnullaEnabled_Event);

            WizardPages.Add(wizardPage);
        }

        private List<WizardPage> WizardPages;
        /// <summary>
        /// The first page with a matching Name wins, so pages with the same Name cannot be reached
        /// after the first one.
        /// </summary>
        private WizardPage GetPageByName(string name)
        {
            foreach (WizardPage wp in WizardPages)
            {
                if (wp != null && wp.Name == name)
                {
                    return wp;
                }
            }
            return null;
        }
        private WizardPage GetCurrentPage()
        {
            if (panel_Container.Controls.Count > 0)
            {
                // SetCurrentPage clears the panel before adding, so Controls[0] is the current
                // page.
                return panel_Container.Controls[0] as WizardPage;
            }
            return null;
        }
        private void SetCurrentPage(WizardPage wzpg)
        {
            // Clear detaches the previous page without disposing it. The page stays in WizardPages
            // and is shown again later.
            panel_Container.Controls.Clear();

            if (wzpg != null)
            {
                wzpg.Dock = DockStyle.Fill;
                panel_Container.Controls.Add(wzpg);

                // This must follow the Add, because the index is read from the panel's child.
                int pageindex = GetCurrentPageIndex();
                if (pageindex == 0)
                {
                    button_Previous.Enabled = false;
                }
                else
                {
                    button_Previous.Enabled = true;
                }

                // With 4 pages, index 0 gets Back off and Next on, and index 3 gets Next off and
                // Finish on. With 1 page, only Finish is enabled.
                if (pageindex < (WizardPages.Count - 1))
                {
                    button_Next.Enabled = true;
                }
                else
                {
                    button_Next.Enabled = false;
                }

                if (pageindex == (WizardPages.Count - 1))
                {
                    button_Finish.Enabled = true;
                }
                else
                {
                    button_Finish.Enabled = false;
                }

                // This runs after the default button states are set, so the page can override them
                // through its button events.
                wzpg.ActivationNotify();
            }
        }
        private int GetCurrentPageIndex()
        {
            WizardPage wpcurrent = GetCurrentPage();
            if (wpcurrent == null)
            {
                return -1;
            }

            int i = 0;
            // Pages are matched by reference. The result is -1 when the shown page is not in the
            // list.
            foreach (WizardPage pag in WizardPages)
            {
                if (pag == wpcurrent)
                {
                    return i;
                }
                i++;
            }

            return -1;
        }
    }
}
