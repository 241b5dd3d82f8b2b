/*
 * Lets the user gather registrations (Iscrizione) into groups (Gruppo). The left list shows every
 * registration returned by IscrizioniHandler.GetIscrizioniGruppi and colours it red when some
 * group from GruppiHandler.GetGruppi already holds its ID, green otherwise. The right tree shows
 * each group with its registrations as child rows. Four buttons create, extend, delete or shrink
 * groups through GruppiHandler, and each one then calls UGruppi_Load to rebuild both views. Which
 * buttons are enabled depends on the selection in both views, and the green row colour is what
 * marks a registration as free to be grouped.
 */
namespace ExpoCanina.GUI
{
    #region Namespace

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using EXPOCANINA_DataBaseInterop;

    using EXPOCANINA_DataStructures;

    using RTFLibrary;

    using Utilities;
    using System.Drawing;

    #endregion Namespace

    /// <summary>
    /// Both views keep their domain objects in item Tags, and the handlers read the selection back
    /// from those Tags instead of holding their own state.
    /// </summary>
    public class UGruppi : UserControl
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        #region Controls

        /// <summary>
        /// Flat list of registrations. Each row's Tag holds its Iscrizione, and its BackColor (red
        /// or green) is read later as the "already grouped" flag.
        /// </summary>
        private ListView listView_Items;
        private ColumnHeader columnHeader1;
        private Panel panel1;
        private Button button_Inserisci;
        private Label label5;
        private TextBox textBox_Proprietario;
        private Button button_Delete;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private TextBox textBox_Cane;
        private Label label1;
        /// <summary>
        /// Tree of groups. Top-level items carry a Gruppo in their Tag and child items carry an
        /// Iscrizione, which is how the handlers tell a group row from a member row.
        /// </summary>
        private Utilities.TreeListViewCtrl.ContainerListView containerListView1;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private Utilities.TreeListViewCtrl.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private Button button_InsertGruppoSel;
        private Button button_DeleteIscrizione;

        #endregion Controls

        #region Constructor

        public UGruppi()
        {
            this.InitializeComponent();
        }

        #endregion Constructor

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout and wires the Load, both selection-changed events and the four button
        /// Click events.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView_Items = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.panel1 = new Panel();
            this.button_Delete = new Button();
            this.textBox_Proprietario = new TextBox();
            this.button_Inserisci = new Button();
            this.label5 = new Label();
            this.textBox_Cane = new TextBox();
            this.label1 = new Label();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.containerListView1 = new Utilities.TreeListViewCtrl.ContainerListView();
            this.containerListViewColumnHeader1 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader();
            this.button_InsertGruppoSel = new Button();
            this.button_DeleteIscrizione = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView_Items
            // 
            this.listView_Items.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.listView_Items.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3});
            this.listView_Items.FullRowSelect = true;
            this.listView_Items.GridLines = true;
            this.listView_Items.Location = new Point(3, 3);
            this.listView_Items.Name = "listView_Items";
            this.listView_Items.Size = new Size(335, 476);
            this.listView_Items.TabIndex = 25;
            this.listView_Items.UseCompatibleStateImageBehavior = false;
            this.listView_Items.View = View.Details;
            this.listView_Items.SelectedIndexChanged += new EventHandler(this.listView_Items_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Progressivo";
            this.columnHeader1.Width = 70;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.button_DeleteIscrizione);
            this.panel1.Controls.Add(this.button_InsertGruppoSel);
            this.panel1.Controls.Add(this.containerListView1);
            this.panel1.Controls.Add(this.textBox_Cane);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.button_Delete);
            this.panel1.Controls.Add(this.textBox_Proprietario);
            this.panel1.Controls.Add(this.button_Inserisci);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new Point(344, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(429, 476);
            this.panel1.TabIndex = 24;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new Point(210, 423);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new Size(209, 23);
            this.button_Delete.TabIndex = 27;
            this.button_Delete.Text = "Elimina gruppo";
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new EventHandler(this.button_Delete_Click);
            // 
            // textBox_Proprietario
            // 
            this.textBox_Proprietario.Location = new Point(110, 41);
            this.textBox_Proprietario.Name = "textBox_Proprietario";
            this.textBox_Proprietario.ReadOnly = true;
            this.textBox_Proprietario.Size = new Size(287, 20);
            this.textBox_Proprietario.TabIndex = 23;
            // 
            // button_Inserisci
            // 
            this.button_Inserisci.Location = new Point(13, 423);
            this.button_Inserisci.Name = "button_Inserisci";
            this.button_Inserisci.Size = new Size(164, 23);
            this.button_Inserisci.TabIndex = 22;
            this.button_Inserisci.Text = "Inserisci in nuovo gruppo";
            this.button_Inserisci.UseVisualStyleBackColor = true;
            this.button_Inserisci.Click += new EventHandler(this.button_Inserisci_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(19, 44);
            this.label5.Name = "label5";
            this.label5.Size = new Size(60, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Proprietario";
            // 
            // textBox_Cane
            // 
            this.textBox_Cane.Location = new Point(110, 15);
            this.textBox_Cane.Name = "textBox_Cane";
            this.textBox_Cane.ReadOnly = true;
            this.textBox_Cane.Size = new Size(287, 20);
            this.textBox_Cane.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(19, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Cane";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Cane";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Proprietario";
            this.columnHeader3.Width = 120;
            // 
            // containerListView1
            // 
            this.containerListView1.Columns.AddRange(new Utilities.TreeListViewCtrl.ContainerListViewColumnHeader[] {
                this.containerListViewColumnHeader1,
                this.containerListViewColumnHeader2,
                this.containerListViewColumnHeader3,
                this.containerListViewColumnHeader4});
            this.containerListView1.DefaultItemHeight = 20;
            this.containerListView1.GridLines = Utilities.TreeListViewCtrl.GridLines.Both;
            this.containerListView1.Location = new Point(13, 77);
            this.containerListView1.Name = "containerListView1";
            this.containerListView1.ShowPlusMinus = true;
            this.containerListView1.ShowRootTreeLines = true;
            this.containerListView1.ShowTreeLines = true;
            this.containerListView1.Size = new Size(406, 340);
            this.containerListView1.TabIndex = 30;
            this.containerListView1.SelectedItemsChanged += new EventHandler(this.containerListView1_SelectedItemsChanged);
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "ID gruppo";
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Progr. iscr.";
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Cane";
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.DisplayIndex = 3;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Proprietario";
            // 
            // button_InsertGruppoSel
            // 
            this.button_InsertGruppoSel.Location = new Point(13, 450);
            this.button_InsertGruppoSel.Name = "button_InsertGruppoSel";
            this.button_InsertGruppoSel.Size = new Size(164, 23);
            this.button_InsertGruppoSel.TabIndex = 31;
            this.button_InsertGruppoSel.Text = "Inserisci in gruppo selezionato";
            this.button_InsertGruppoSel.UseVisualStyleBackColor = true;
            this.button_InsertGruppoSel.Click += new EventHandler(this.button_InsertGruppoSel_Click);
            // 
            // button_DeleteIscrizione
            // 
            this.button_DeleteIscrizione.Location = new Point(210, 450);
            this.button_DeleteIscrizione.Name = "button_DeleteIscrizione";
            this.button_DeleteIscrizione.Size = new Size(209, 23);
            this.button_DeleteIscrizione.TabIndex = 32;
            this.button_DeleteIscrizione.Text = "Elimina iscrizione selezionata da gruppo";
            this.button_DeleteIscrizione.UseVisualStyleBackColor = true;
            this.button_DeleteIscrizione.Click += new EventHandler(this.button_DeleteIscrizione_Click);
            // 
            // UGruppi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.listView_Items);
            this.Controls.Add(this.panel1);
            this.Name = "UGruppi";
            this.Size = new Size(781, 482);
            this.Load += new EventHandler(this.UGruppi_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region Control Handlers

        /// <summary>
        /// Also serves as the refresh after every button action. The reload replaces all items, so
        /// all buttons start disabled until a new selection runs EnableButtons.
        /// </summary>
        private void UGruppi_Load(object sender, EventArgs e)
        {
            this.button_Inserisci.Enabled = false;
            this.button_Delete.Enabled = false;
            this.button_InsertGruppoSel.Enabled = false;
            this.button_DeleteIscrizione.Enabled = false;
            // Any exception from LoadList is swallowed, so a failed load leaves the views empty or
            // partly filled with no message.
            try
            {
                this.LoadList();
            }
            catch
            {                
            }
        }

        #endregion Control Handlers

        #region Methods

        /// <summary>
        /// Load the entire list
        /// </summary>
        private void LoadList()
        {
            this.listView_Items.Items.Clear();
            // The group list is fetched once and used twice: to colour the registration rows and
            // to build the tree.
            List<Gruppo> _gruppi = GruppiHandler.GetGruppi();

            var iscrizioni = IscrizioniHandler.GetIscrizioniGruppi();
            if (iscrizioni != null)
            {
                foreach (var i in iscrizioni)
                {
                    ListViewItem lwi = new ListViewItem();
                    lwi.Text = i.Progressivo;
                    lwi.Tag = i;

                    lwi.SubItems.Add(i.Cane.Nome);
                    lwi.SubItems.Add(i.Cane.Proprietario.Nome + " " + i.Cane.Proprietario.Cognome);
                    listView_Items.Items.Add(lwi);

                    // Linear search by ID across every group's members. For example, if the
                    // matching ID is in the second group, the inner break stops that group's loop
                    // and the outer break stops the group loop. The cost is groups × members for
                    // each row.
                    bool found = false;
                    foreach (Gruppo _gruppo in _gruppi)
                    {
                        foreach (Iscrizione _i in _gruppo.Iscrizioni)
                        {
                            if (_i.ID == i.ID)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (found)
                        {
                            break;
                        }

                    }

                    // Button handlers and EnableButtons compare BackColor against Color.Green, so
                    // changing these colours changes which rows can be grouped.
                    if (found)
                    {
                        lwi.BackColor = Color.Red;
                    }
                    else
                    {
                        lwi.BackColor = Color.Green;
                    }
                }
            }
            // The tree is rebuilt from the same _gruppi so the two views agree on membership.
            containerListView1.Items.Clear();

            foreach (var gruppo in _gruppi)
            {
                Utilities.TreeListViewCtrl.ContainerListViewItem itemParent = new Utilities.TreeListViewCtrl.ContainerListViewItem();

                itemParent.Tag = gruppo;
                itemParent.Height = 24;
                itemParent.SubItems.Clear();
                // The four sub-items line up with the tree's four column headers. A parent row
                // shows only the group ID; a child row leaves the first column empty.
                itemParent.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(0));
                itemParent.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(1));
                itemParent.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(3));
                itemParent.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(4));
                itemParent.SubItems[0].Text = gruppo.ID;
                itemParent.SubItems[1].Text = "";
                itemParent.SubItems[2].Text = "";

                // A group with zero or one registration is highlighted red; a group holding a
                // single dog shows red, and one with two shows the default colour.
                if (gruppo.Iscrizioni.Count <= 1)
                {
                    itemParent.BackColor = Color.Red;
                }

                containerListView1.Items.Add(itemParent);

                foreach (Iscrizione _i in gruppo.Iscrizioni)
                    {
                        Utilities.TreeListViewCtrl.ContainerListViewItem itemChild = new Utilities.TreeListViewCtrl.ContainerListViewItem();

                        // The Iscrizione Tag lets button_DeleteIscrizione_Click and EnableButtons
                        // recognise a member row.
                        itemChild.Tag = _i;

                        itemChild.Height = 16;
                        itemChild.SubItems.Clear();
                        itemChild.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(0));
                        itemChild.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(1));
                        itemChild.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(3));
                        itemChild.SubItems.Add(new Utilities.TreeListViewCtrl.ContainerListViewSubItem(4));
                        
                        itemChild.SubItems[0].Text = "";
                        itemChild.SubItems[1].Text = _i.Progressivo;
                        itemChild.SubItems[2].Text = _i.Cane.Nome;
                        itemChild.SubItems[3].Text = _i.Cane.Proprietario.Nome + " " + _i.Cane.Proprietario.Cognome;

                        itemParent.Items.Add(itemChild);
                    }

                // Expanded so every member is visible without clicking.
                itemParent.Expand();
            }

        }

        /// <summary>
        /// Validate the iscrizione
        /// </summary>
        /// <returns></returns>
        private bool ValidateInputs()
        {

            // Always returns true, so the checks that call it never block an action.
            return true;
            
        }

        #endregion Methods

        /// <summary>
        /// Builds a new Gruppo from the selected green rows only. Red rows are skipped silently,
        /// nothing is saved if no green row was selected, and the view reloads either way.
        /// </summary>
        private void button_Inserisci_Click(object sender, EventArgs e)
        {
            if (this.ValidateInputs())
            {
                if (listView_Items.SelectedItems.Count >= 1)
                {
                    
                    Gruppo _gruppo = new Gruppo();
                    _gruppo.Iscrizioni = new List<Iscrizione>();

                    foreach (ListViewItem lwi in listView_Items.SelectedItems)
                    {
                        if (lwi.BackColor == Color.Green)
                        {
                            var i = lwi.Tag as Iscrizione;
                            _gruppo.Iscrizioni.Add(i);
                        }
                    }
                    
                    if (_gruppo.Iscrizioni.Count > 0)
                    {
                         GruppiHandler.Insert(_gruppo);
                    }
                    
                    UGruppi_Load(null, null);
                }
            }
        }

        /// <summary>
        /// Adds the selected green rows to the Gruppo tagged on the selected tree item, appending
        /// to that object's Iscrizioni list in place. The whole group is then passed to
        /// GruppiHandler.Insert, the same call used for a new group. Nothing happens when the
        /// selected tree item is a member row, because its Tag is not a Gruppo.
        /// </summary>
        private void button_InsertGruppoSel_Click(object sender, EventArgs e)
        {
            if (containerListView1.SelectedItems.Count == 1)
            {
                Gruppo _gruppo = containerListView1.SelectedItems[0].Tag as Gruppo;
                if (_gruppo != null)
                {
                    if (this.ValidateInputs())
                    {
                        if (listView_Items.SelectedItems.Count >= 1)
                        {
                      
                            foreach (ListViewItem lwi in listView_Items.SelectedItems)
                            {
                                if (lwi.BackColor == Color.Green)
                                {
                                    var i = lwi.Tag as Iscrizione;
                                    _gruppo.Iscrizioni.Add(i);
                                }

                            }

                            // The selected group normally already has members, so this saves it
                            // whenever it holds any registrations after the additions.
                            if (_gruppo.Iscrizioni.Count > 0)
                            {
                                GruppiHandler.Insert(_gruppo);
                            }
                   
                            UGruppi_Load(null, null);
                        }
                    }
                }
                }
            }

        /// <summary>
        /// Deletes the group selected in the tree. If a member row is selected instead, the cast
        /// yields null and nothing is deleted, but the view still reloads.
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (this.ValidateInputs())
            {
                if (containerListView1.SelectedItems.Count == 1)
                {
                    Gruppo gruppo = containerListView1.SelectedItems[0].Tag as Gruppo;
                    if (gruppo != null)
                    {
                        GruppiHandler.Delete(gruppo);
                    }

                    UGruppi_Load(null, null);
                }
            }
        }

        /// <summary>
        /// Removes the selected member row from its parent group. A match is searched by ID in the
        /// parent's list rather than removing the Tag object directly. If members remain, the group
        /// is saved again with Insert; otherwise it is deleted. For example, a group of two keeps
        /// one member and is saved, while a group of one is removed.
        /// </summary>
        private void button_DeleteIscrizione_Click(object sender, EventArgs e)
        {
            if (containerListView1.SelectedItems.Count == 1)
            {
                Iscrizione iscr = containerListView1.SelectedItems[0].Tag as Iscrizione;
                if (iscr != null)
                {
                    Iscrizione iscrFound = null;
                    // A member row's ParentItem is the group row whose Tag holds the Gruppo.
                    Gruppo gruppo = containerListView1.SelectedItems[0].ParentItem.Tag as Gruppo;
                    if (gruppo != null)
                    {
                        foreach (Iscrizione i in gruppo.Iscrizioni)
                        {
                            if (i.ID == iscr.ID)
                            {
                                iscrFound = i;
                                break;
                            }
                        }
                        if (iscrFound != null)
                        {
                            gruppo.Iscrizioni.Remove(iscrFound);
                            if (gruppo.Iscrizioni.Count > 0)
                            {
                                GruppiHandler.Insert(gruppo);
                            }
                            else
                            {
                                GruppiHandler.Delete(gruppo);
                            }
                        }

                    }
                }
                // Reload runs whenever exactly one tree item is selected, even when nothing was
                // removed.
                UGruppi_Load(null, null);
            }
        }

        /// <summary>
        /// Both selection events route to EnableButtons, which recomputes every button from the
        /// current state of both views.
        /// </summary>
        private void listView_Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableButtons();
        }

        /// <summary>
        /// Fills the read-only text boxes with the dog name and the owner's name and surname.
        /// </summary>
        private void SetGui(Iscrizione iscrizione)
        {
            this.textBox_Cane.Text = iscrizione.Cane.Nome;
            this.textBox_Proprietario.Text = iscrizione.Cane.Proprietario.Nome + " " + iscrizione.Cane.Proprietario.Cognome;
        }

        private void containerListView1_SelectedItemsChanged(object sender, EventArgs e)
        {
            this.EnableButtons();
        }

        /// <summary>
        /// Clears all four buttons and then enables each one only if its rule holds. Inserisci
        /// needs the first selected list row to be green. Delete needs a group row selected in the
        /// tree. InsertGruppoSel needs a group row plus a green first list row. DeleteIscrizione
        /// needs a member row selected.
        /// </summary>
        private void EnableButtons()
        {
            this.button_Inserisci.Enabled = false;
            this.button_Delete.Enabled = false;
            this.button_InsertGruppoSel.Enabled = false;
            this.button_DeleteIscrizione.Enabled = false;
            if (listView_Items.SelectedItems.Count >= 1)
            {
                // Only the first selected row drives the text boxes and the colour check. The
                // click handlers still filter every selected row by colour.
                Iscrizione _iscrizione = listView_Items.SelectedItems[0].Tag as Iscrizione;
                this.SetGui(_iscrizione);
                if (listView_Items.SelectedItems[0].BackColor == Color.Green)
                {
                    this.button_Inserisci.Enabled = true;
                }
            }
            if (this.containerListView1.SelectedItems.Count == 1)
            {
                Gruppo _gruppo = containerListView1.SelectedItems[0].Tag as Gruppo;
                if (_gruppo != null)
                {
                    this.button_Delete.Enabled = true;
                    Gruppo _gruppo_ParentItem = (containerListView1.SelectedItems[0].Tag as Gruppo);
                    if (_gruppo_ParentItem != null)
                    {
                        if (listView_Items.SelectedItems.Count >= 1)
                        {
                            Iscrizione _iscrizione = listView_Items.SelectedItems[0].Tag as Iscrizione;
                            if (listView_Items.SelectedItems[0].BackColor == Color.Green)
                            {
                                this.button_InsertGruppoSel.Enabled = true;
                            }
                        }
                    }

                }
                // A member row has an Iscrizione Tag, so this enables removal only when a child
                // row is selected.
                Iscrizione _iscrizione_ParentItem = (containerListView1.SelectedItems[0].Tag as Iscrizione);
                if (_iscrizione_ParentItem != null)
                {
                    this.button_DeleteIscrizione.Enabled = true;
                }

               
            }
        }
    }
}
