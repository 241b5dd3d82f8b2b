/*
 * Hosts a step-by-step wizard: it shows one WizardPage at a time inside a panel, with Cancel,
 * Previous, Next and Finish buttons around it. Setting PagesObject disposes the old pages and
 * builds new ones through AddPages. Each page reaches the shared data object through the
 * GetFillingObjectReference event. A page can block any button press by returning false from its
 * ButtonXPressed method. It can also redirect Next or Previous to a named page, which is stored in
 * the button's Tag, or change the buttons' state through the events wired in AddNewPage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using EXPOCANINA_DataBaseInterop;
using EXPOCANINA_DataStructures;



namespace ExpoCanina
{
    public class ReportWizardGiudici : System.Windows.Forms.UserControl, IDisposable
    {
        private System.ComponentModel.IContainer components;
        private Panel panel_Container;
        private Button button_Next;
        private Button button_Previous;
        private Button button_Finish;
        private Button button_Cancel;
        /// <summary>
        /// Navigation order: the sequential Next/Previous moves step through this list by index.
        /// </summary>
        private List<WizardPage> WizardPages;
        /// <summary>
        /// Data object shared by every page; pages read it through
        /// wizardPage_GetFillingObjectReference_Event.
        /// </summary>
        private object _PagesObject;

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

        /// <summary>
        /// Lays out a fill-anchored page panel above a bottom row of Cancel, Previous, Next and
        /// Finish, and hooks the four click handlers.
        /// </summary>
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

        public ReportWizardGiudici()
            : base()
        {
            InitializeComponent();
            // The constructor adds no pages, so the wizard stays empty until PagesObject is set or
            // AddNewPage is called.
            this._PagesObject = NewPagesObject();
            this.WizardPages = new List<WizardPage>();
            Initialize();
        }

        private void InitializePages(object wizardobj)
        {
            // The shown page leaves the panel before it is disposed with the rest below.
            panel_Container.Controls.Clear();
            if (this.WizardPages != null)
            {
                foreach (WizardPage page in WizardPages)
                {
                    if (page != null)
                    {
                        page.Dispose();
                    }
                }
                this.WizardPages.Clear();
            }
            else
            {
                this.WizardPages = new List<WizardPage>();
            }
            // A null object leaves the wizard with no pages and an empty panel.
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
            // Runs from the constructor and from Reset, so an override must not depend on fields a
            // derived constructor sets later.
            return new ReportWizardDataGiudici();
        }

        /// <summary>
        /// The pages for the data object; a derived wizard names its own.
        /// </summary>
        protected virtual void AddPages(object wizardobj)
        {
            // Any other object type gets no pages. The order of these calls is the order Next
            // walks through, from the first page to the last page, where Finish is enabled.
            if (wizardobj is ReportWizardDataGiudici)
            {
                AddNewPage(new WizardPage_FirstGiudici());
                AddNewPage(new WizardPage_Giudici());
                AddNewPage(new WizardPage_GiudiceRaggruppamento());
                AddNewPage(new WizardPage_LastGiudici());
            }
        }

        private void Initialize()
        {
            // With no pages, nothing is shown and the buttons keep whatever state they had.
            if (this.WizardPages.Count > 0)
            {
                SetCurrentPage(WizardPages[0]);
            }
        }

        public Object PagesObject
        {
            get { return this._PagesObject; }
            set
            {
                this._PagesObject = value;
                // Every assignment rebuilds the pages, even if the same object is assigned again,
                // so page state is lost.
                this.InitializePages(this._PagesObject);
            }
        }

        public delegate void CancelWizardDelegate();
        public event CancelWizardDelegate CancelWizardEvent;

        public delegate void FinishWizardDelegate();
        public event FinishWizardDelegate FinishWizardEvent;

        public void Reset(bool resetpageobject)
        {
            if (resetpageobject || this._PagesObject == null)
            {
                // Pages keep their handlers, and the handler returns the property each time, so
                // pages see the new object the next time they request it.
                this._PagesObject = NewPagesObject();
            }
            foreach (WizardPage page in this.WizardPages)
            {
                if (page != null)
                {
                    page.Reset();
                }
            }
            // Reset and this jump back to the first page, but the Next/Previous Tag redirects are
            // left as they were.
            if (this.WizardPages.Count > 0)
            {
                SetCurrentPage(WizardPages[0]);
            }
        }

        public virtual void Dispose()
        {
            // The list is emptied before base.Dispose(), so when that calls Dispose(true), the
            // page loop there finds nothing to dispose a second time.
            panel_Container.Controls.Clear();
            foreach (WizardPage page in WizardPages)
            {
                if (page != null)
                {
                    page.Dispose();
                }
            }
            WizardPages.Clear();
            base.Dispose();

        }

        private void button_Cancel_Click(Object sender, EventArgs e)
        {
            WizardPage currentPage = GetCurrentPage();
            // The page can veto. CancelWizardEvent is raised only when it returns true.
            if (!currentPage.ButtonAnnullaPressed())
            {
                return;
            }
            if (CancelWizardEvent != null)
            {
                CancelWizardEvent();
            }
        }

        private void button_Previous_Click(Object sender, EventArgs e)
        {
            int index = GetCurrentPageIndex();
            // -1 means no page is shown, or the shown page is not in WizardPages.
            if (index < 0)
            {
                return;
            }

            WizardPage currentPage = GetCurrentPage();
            if (!currentPage.ButtonPrevPressed())
            {
                return;
            }

            System.Windows.Forms.UserControl newpage = null;

            // With no redirect, the move goes to the previous index. On the first page it goes
            // nowhere.
            if (button_Previous.Tag == null)
            {
                if ((index - 1) >= 0)
                {
                    newpage = WizardPages[index - 1];
                }
            }
            else
            {
                // A Tag naming a page that no longer exists leaves the wizard on the current page.
                string pgName = button_Previous.Tag.ToString();
                WizardPage page = GetPageByName(pgName);
                if (page != null)
                {
                    newpage = page;
                }
            }

            if (newpage != null)
            {
                SetCurrentPage(newpage as WizardPage);
            }
        }

        private void button_Next_Click(Object sender, EventArgs e)
        {
            int index = GetCurrentPageIndex();
            if (index < 0)
            {
                return;
            }

            WizardPage currentPage = GetCurrentPage();
            if (!currentPage.ButtonNextPressed())
            {
                return;
            }

            UserControl newpage = null;

            // Example: with four pages, current index 1 and no Tag, the move goes to
            // WizardPages[2]. At index 3 it goes nowhere.
            if (button_Next.Tag == null)
            {
                if (WizardPages.Count > index + 1)
                {
                    newpage = WizardPages[index + 1];
                }
            }
            else
            {
                // A redirect set by a page stays on the button across later moves until some page
                // raises RestoreNextPage_Event.
                string pgName = button_Next.Tag.ToString();
                WizardPage page = GetPageByName(pgName);
                if (page != null)
                {
                    newpage = page;
                }
            }

            if (newpage != null)
            {
                SetCurrentPage(newpage as WizardPage);
            }
        }
        private void button_Finish_Click(Object sender, EventArgs e)
        {
            WizardPage currentPage = GetCurrentPage();
            // Like the other buttons, the host's event fires only after the page approves.
            if (!currentPage.ButtonFinishPressed())
            {
                return;
            }
            if (FinishWizardEvent != null)
            {
                FinishWizardEvent();
            }
        }
        // EVENTI WizardPage

        private void wizardPage_ButtonAnnullaEnabled_Event(bool enabled, UserControl sender)
        {
            // Through these handlers a page can override the default enabled states that
            // SetCurrentPage sets.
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
            // A page cannot redirect to itself. An unknown name clears the Tag, which returns Next
            // to sequential order.
            if (name != sender.Name)
            {
                button_Next.Tag = GetPageByName(name) != null ? name : null;
            }
        }

        private void wizardPage_ChangePreviousPage_Event(string name, UserControl sender)
        {
            // Same rule as for Next: a self-name is ignored and an unknown name falls back to
            // sequential order.
            if (name != sender.Name)
            {
                button_Previous.Tag = GetPageByName(name) != null ? name : null;
            }
        }

        private void wizardPage_RestoreNextPage_Event(UserControl sender)
        {
            // Restores plain index-based navigation for Next.
            button_Next.Tag = null;
        }

        private void wizardPage_RestorePreviousPage_Event(UserControl sender)
        {
            button_Previous.Tag = null;
        }

        private Object wizardPage_GetFillingObjectReference_Event(UserControl sender)
        {
            // Fornisce il riferimento all'object parent
            return PagesObject;
        }

        public void AddNewPage(WizardPage wizardPage)
        {
            // Null pages are ignored. A non-null page is appended but not shown; Reset or
            // SetCurrentPage must display it.
            if (wizardPage == null)
            {
                return;
            }
            // Adding the same page twice is not checked, so it would subscribe each handler twice
            // and appear twice in the order.
            wizardPage.RestorePreviousPage_Event += new WizardPage.RestorePreviousPage_Delegate(wizardPage_RestorePreviousPage_Event);
            wizardPage.RestoreNextPage_Event += new WizardPage.RestoreNextPage_Delegate(wizardPage_RestoreNextPage_Event);
            wizardPage.GetFillingObjectReference_Event += new WizardPage.GetFillingObjectReference_Delegate(wizardPage_GetFillingObjectReference_Event);
            wizardPage.ChangePreviousPage_Event += new WizardPage.ChangePreviousPage_Delegate(wizardPage_ChangePreviousPage_Event);

            wizardPage.ChangeNextPage_Event += new WizardPage.ChangeNextPage_Delegate(wizardPage_ChangeNextPage_Event);

            wizardPage.ButtonIndietroVisible_Event += new WizardPage.ButtonIndietroVisible_Delegate(wizardPage_ButtonIndietroVisible_Event);
            wizardPage.ButtonIndietroEnabled_Event += new WizardPage.ButtonIndietroEnabled_Delegate(wizardPage_ButtonIndietroEnabled_Event);
            wizardPage.ButtonFineVisible_Event += new WizardPage.ButtonFineVisible_Delegate(wizardPage_ButtonFineVisible_Event);
            wizardPage.ButtonFineEnabled_Event += new WizardPage.ButtonFineEnabled_Delegate(wizardPage_ButtonFineEnabled_Event);
            wizardPage.ButtonAvantiVisible_Event += new WizardPage.ButtonAvantiVisible_Delegate(wizardPage_ButtonAvantiVisible_Event);
            wizardPage.ButtonAvantiEnabled_Event += new WizardPage.ButtonAvantiEnabled_Delegate(wizardPage_ButtonAvantiEnabled_Event);
            wizardPage.ButtonAnnullaVisible_Event += new WizardPage.ButtonAnnullaVisible_Delegate(wizardPage_ButtonAnnullaVisible_Event);
            wizardPage.ButtonAnnullaEnabled_Event += new WizardPage.ButtonAnnullaEnabled_Delegate(wizardPage_ButtonAnnullaEnabled_Event);

            this.WizardPages.Add(wizardPage);
        }

        private WizardPage GetPageByName(string name)
        {
            // Names are compared case-sensitively, and the first match wins when names repeat.
            foreach (WizardPage page in this.WizardPages)
            {
                if (page != null)
                {
                    if (page.Name == name)
                    {
                        return page;
                    }
                }
            }
            return null;
        }

        private WizardPage GetCurrentPage()
        {
            // SetCurrentPage clears the panel before adding, so the panel holds at most one page,
            // found at index 0.
            if (panel_Container.Controls.Count > 0)
            {
                return panel_Container.Controls[0] as WizardPage;
            }
            return null;
        }

        private void SetCurrentPage(WizardPage currentPage)
        {
            // Removes the previous page without disposing it, since it stays in WizardPages for
            // later navigation.
            panel_Container.Controls.Clear();
            if (currentPage != null)
            {
                currentPage.Dock = DockStyle.Fill;
                panel_Container.Controls.Add(currentPage);
                int index = GetCurrentPageIndex();

                // Example with four pages: index 0 disables Previous and Finish and enables Next.
                // Index 3 enables Previous and Finish and disables Next.
                if (index == 0)
                {
                    button_Previous.Enabled = false;
                }
                else
                {
                    button_Previous.Enabled = true;
                }

                if (index < WizardPages.Count - 1)
                {
                    button_Next.Enabled = true;
                }
                else
                {
                    button_Next.Enabled = false;
                }

                if (index == WizardPages.Count - 1)
                {
                    button_Finish.Enabled = true;
                }
                else
                {
                    button_Finish.Enabled = false;
                }

                // This runs after the defaults above, so any button state the page sets here is
                // kept.
                currentPage.ActivationNotify();
            }
        }

        private int GetCurrentPageIndex()
        {
            WizardPage curpage = this.GetCurrentPage();
            if (curpage == null)
            {
                return -1;
            }

            int i = 0;
            // Matching is by reference and runs a linear scan, so the cost grows with the number
            // of pages.
            foreach (WizardPage p in this.WizardPages)
            {
                if (p == curpage)
                {
                    return i;
                }
                i++;
            }
            return -1;
        }
    }
}
