/*
 * Shows the items of cMain.Info in a two-column list with a state image and a description, and
 * lets the user mark or unmark them. FillFields localizes captions, optionally rebuilds the list
 * items, then copies State and Description into them by index, so list item i must always
 * correspond to cMain.Info.Items[i]. Clicks on the state icon and the context-menu commands change
 * State in cMain.Info.Items, refresh the icon and set cMain.Info.Save. LoadInfo is true while
 * FillFields runs and blocks the click and properties actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
  public class ucInformation:UserControl
  {
    // Indicator that the information is being loaded
    private bool    LoadInfo;

    private IContainer components;
    public ListView lvInfo;
    private ColumnHeader chName;
    private ContextMenuStrip cmInfo;
    private ToolStripMenuItem itmSelect;
    private ToolStripMenuItem itmUnSelect;
    private ToolStripSeparator itmSeparator;
    private ToolStripMenuItem itmSelectAll;
    private ToolStripMenuItem itmUnSelectAll;
    private ToolStripMenuItem itmSelectRevert;
    private ImageList imgState;
    private ColumnHeader chDesc;
    private ToolStripSeparator itmSeparator1;
    private ToolStripMenuItem itmProperty;

    // Constructor.
    public ucInformation()
    {
      InitializeComponent();
      // FillFields hides and then shows the list, so this handler fires twice per fill.
      lvInfo.VisibleChanged += ucDataViewer.ShowHeader;
    }

        #region Filling in the fields forms
        /// <summary>
        /// To fill field
        /// </summary>
        /// <param name="FillType">0 - refill, 1 - add elements, 2 - clear elements and fill</param>
        public void FillFields(byte FillType)
        {
            // To set a method session (first step)
            LoadInfo = true;
            // To set the wait cursor
            Cursor.Current = Cursors.WaitCursor;

            // Fill in the properties of the tab page
            lvInfo.Columns[0].Text = cConst.NAME_CAP;
            lvInfo.Columns[1].Text = cConst.DESC_CAP;
            itmSelect.Text = cConst.SELECT_CAP;
            itmUnSelect.Text = cConst.UNSELECT_CAP;
            itmSelectAll.Text = cConst.SELECT_ALL_CAP;
            itmUnSelectAll.Text = cConst.UNSELECT_ALL_CAP;
            itmSelectRevert.Text = cConst.REVERT_ALL_CAP;
            itmProperty.Text = cConst.PAGE_PROPERTY_CAP;
            itmSelect.ToolTipText = cConst.SELECT_CAP;
            itmUnSelect.ToolTipText = cConst.UNSELECT_CAP;
            itmSelectAll.ToolTipText = cConst.SELECT_ALL_CAP;
            itmUnSelectAll.ToolTipText = cConst.UNSELECT_ALL_CAP;
            itmSelectRevert.ToolTipText = cConst.REVERT_ALL_CAP;
            itmProperty.ToolTipText = cConst.PAGE_PROPERTY_CAP;

            // To hide the information list
            lvInfo.Visible = false;
            // Check the need for the creation of items
            ListViewItem Lvi = null;
            // With FillType 0 the existing items are reused, so the list must already hold at
            // least cMain.Info.Items.Length items, each with a second subitem; otherwise the
            // indexing below throws.
            if (FillType != 0)
            {
                // To clear the list items / create
                lvInfo.Items.Clear();
                for (int i = 0; i < cMain.Info.Items.Length; i++)
                {
                    Lvi = new ListViewItem();
                    Lvi.Text = cSetting.GetCaption(2, 0, cMain.Info.Items[i].CaptionID);
                    Lvi.SubItems.Add("");
                    lvInfo.Items.Add(Lvi);
                }
            }
            // To fill in the list items
            for (int i = 0; i < cMain.Info.Items.Length; i++)
            {
                // State is used directly as an index into imgState, so it must stay within 0 to 2.
                lvInfo.Items[i].StateImageIndex = (int)cMain.Info.Items[i].State;
                lvInfo.Items[i].SubItems[1].Text = cMain.Info.Items[i].Description;
            }
            // Check the need for a simple view of the information list
            if (FillType == 2)
            {
                lvInfo.View = View.List;
                itmSeparator1.Visible = false;
                itmProperty.Visible = false;
            }
            // Set the width of the cells
            ResizeColumnHeaders(lvInfo);
            // Show list of information
            lvInfo.Visible = true;
            Cursor.Current = Cursors.Default;
            LoadInfo = false;
        }

        /// <summary>
        /// Set the width of the cells
        /// </summary>
        /// <param name="listView">The list</param>
        private void ResizeColumnHeaders(ListView listView)
        {
            // Each column gets the width of its widest text, header or cell, plus 15; the first
            // column also adds the state image width. Example: a header of 40, cells of 70 and 55
            // and a 16-pixel image give 86 + 15 = 101. Items with too few subitems are skipped for
            // that column.
            int i, j;
            double W, WI;

            // Create a graphics object to measure the text
            Graphics g = Graphics.FromHwnd(this.Handle);

            // Set the size of each column
            for (i = 0; i < listView.Columns.Count; i++)
            {
                W = 0;
                // If a name column is not empty, it gets its size
                if (listView.Columns[i].Text != "")
                    W = g.MeasureString(listView.Columns[i].Text, listView.Font).Width;
                for (j = 0; j < listView.Items.Count; j++)
                {
                    WI = 0;
                    if (listView.Items[j].SubItems.Count > i)
                    {
                        // If the name element is not empty, it then receives his size
                        if (listView.Items[j].SubItems[i].Text != "")
                            WI = g.MeasureString(listView.Items[j].SubItems[i].Text, listView.Font).Width;
                        if (i == 0)
                            WI += imgState.ImageSize.Width;
                        if (WI > W) W = WI;
                    }
                }
                // Add a margin to compensate for the calculation error
                W += 15;
                listView.Columns[i].Width = (int)W;
            }
        }
        #endregion
        #region Context menu
        /// <summary>
        /// Selecting a line
        /// </summary>
        private void itmSelect_Click(object sender, EventArgs e)
        {
            // Select the line
            int i;
            // One handler serves every menu command, and sender picks the action: Select and
            // UnSelect change only selected rows, the All commands change every row, and Revert
            // sets any state other than 1, including 2, to 1, and state 1 to 0. Save is set even
            // when no row changed.
            for (i = 0; i < lvInfo.Items.Count; i++)
            {
                if (sender == itmSelect && lvInfo.Items[i].Selected)
                {
                    cMain.Info.Items[i].State = 1;
                    lvInfo.Items[i].StateImageIndex = (int)cMain.Info.Items[i].State;
                }
                if (sender == itmUnSelect && lvInfo.Items[i].Selected)
                {
                    cMain.Info.Items[i].State = 0;
                    lvInfo.Items[i].StateImageIndex = (int)cMain.Info.Items[i].State;
                }
                if (sender == itmSelectAll)
                {
                    cMain.Info.Items[i].State = 1;
                    lvInfo.Items[i].StateImageIndex = (int)cMain.Info.Items[i].State;
                }
                if (sender == itmUnSelectAll)
                {
                    cMain.Info.Items[i].State = 0;
                    lvInfo.Items[i].StateImageIndex = (int)cMain.Info.Items[i].State;
                }
                if (sender == itmSelectRevert)
                {
                    if (cMain.Info.Items[i].State != 1)
                    {
                        cMain.Info.Items[i].State = 1;
                    }
                    else
                    {
                        cMain.Info.Items[i].State = 0;
                    }
                    lvInfo.Items[i].StateImageIndex = (int)cMain.Info.Items[i].State;
                }
            }
            //  To set the status of the page is changed
            cMain.Info.Save = true;
        }
        #endregion

        #region Actions in form
        /// <summary>
        /// To select a line list
        /// </summary>
        private void lvInfo_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem LI = null;

            // Left clicks are ignored while FillFields is running.
            if (!LoadInfo && e.Button == MouseButtons.Left)
            {
                // One click marks or unmarks at the set point
                if (e.X <= imgState.ImageSize.Width + 3)
                {
                    LI = this.lvInfo.GetItemAt(e.X, e.Y);
                    if (LI != null)
                    {
                        // Same toggle rule as the Revert command: state 1 becomes 0 and every
                        // other state becomes 1.
                        if (cMain.Info.Items[LI.Index].State != 1)
                        {
                            cMain.Info.Items[LI.Index].State = 1;
                        }
                        else
                        {
                            cMain.Info.Items[LI.Index].State = 0;
                        }
                        LI.StateImageIndex = (int)cMain.Info.Items[LI.Index].State;
                        cMain.Info.Save = true;
                    }
                }
            }
        }

        /// <summary>
        /// Properties
        /// </summary>
        private void itmProperty_Click(object sender, EventArgs e)
        {
            if(!LoadInfo)
                fMain.ShowPageSetting();
        }

        /// <summary>
        /// Opening the context menu in a list of information
        /// </summary>
        private void cmInfo_Opening(object sender, CancelEventArgs e)
        {
            // Commands that act on the selection, and their separator, appear only when some row
            // is selected; the items hidden by FillType 2 stay hidden.
            itmSelect.Visible = lvInfo.SelectedItems.Count > 0;
            itmUnSelect.Visible = lvInfo.SelectedItems.Count > 0;
            itmSeparator.Visible = lvInfo.SelectedItems.Count > 0;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every menu command except itmProperty is routed to itmSelect_Click, and the order of
        /// imgState images is what the State values index into.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucInformation));
            lvInfo = new ListView();
            chName = new ColumnHeader();
            chDesc = new ColumnHeader();
            cmInfo = new ContextMenuStrip(components);
            itmSelect = new ToolStripMenuItem();
            itmUnSelect = new ToolStripMenuItem();
            itmSeparator = new ToolStripSeparator();
            itmSelectAll = new ToolStripMenuItem();
            itmUnSelectAll = new ToolStripMenuItem();
            itmSelectRevert = new ToolStripMenuItem();
            itmSeparator1 = new ToolStripSeparator();
            itmProperty = new ToolStripMenuItem();
            imgState = new ImageList(components);
            cmInfo.SuspendLayout();
            SuspendLayout();
            // lvInfo
            lvInfo.BackColor = SystemColors.Window;
            lvInfo.Columns.AddRange(new ColumnHeader[] { chName, chDesc });
            lvInfo.ContextMenuStrip = cmInfo;
            lvInfo.Dock = DockStyle.Fill;
            lvInfo.Font = new Font("Tahoma", 8.25F);
            lvInfo.FullRowSelect = true;
            lvInfo.GridLines = true;
            lvInfo.Location = new Point(0, 0);
            lvInfo.Name = "lvInfo";
            lvInfo.Size = new Size(589, 431);
            lvInfo.StateImageList = imgState;
            lvInfo.TabIndex = 3;
            lvInfo.UseCompatibleStateImageBehavior = false;
            lvInfo.View = View.Details;
            lvInfo.Visible = false;
            lvInfo.MouseClick += new MouseEventHandler(lvInfo_MouseClick);
            // chName
            chName.Text = "Название";
            chName.Width = 120;
            // chDesc
            chDesc.Text = "Описание";
            chDesc.Width = 120;
            // cmInfo
            cmInfo.Items.AddRange(new ToolStripItem[] { itmSelect, itmUnSelect, itmSeparator, itmSelectAll, itmUnSelectAll, itmSelectRevert, itmSeparator1, itmProperty });
            cmInfo.Name = "cmInfo";
            cmInfo.Size = new Size(261, 170);
            cmInfo.Opening += new CancelEventHandler(cmInfo_Opening);
            // itmSelect
            itmSelect.Name = "itmSelect";
            itmSelect.ShortcutKeys = Keys.Control | Keys.O;
            itmSelect.Size = new Size(260, 22);
            itmSelect.Text = "Выделить";
            itmSelect.Click += new EventHandler(itmSelect_Click);
            // itmUnSelect
            itmUnSelect.Name = "itmUnSelect";
            itmUnSelect.ShortcutKeys = Keys.Control | Keys.B;
            itmUnSelect.Size = new Size(260, 22);
            itmUnSelect.Text = "Отменить выделение";
            itmUnSelect.Click += new EventHandler(itmSelect_Click);
            // itmSeparator
            itmSeparator.Name = "itmSeparator";
            itmSeparator.Size = new Size(257, 6);
            itmSeparator.Click += new EventHandler(itmSelect_Click);
            // itmSelectAll
            itmSelectAll.Name = "itmSelectAll";
            itmSelectAll.ShortcutKeys = Keys.Control | Keys.A;
            itmSelectAll.Size = new Size(260, 22);
            itmSelectAll.Text = "Выделить все";
            itmSelectAll.Click += new EventHandler(itmSelect_Click);
            // itmUnSelectAll
            itmUnSelectAll.Name = "itmUnSelectAll";
            itmUnSelectAll.ShortcutKeys = Keys.Control | Keys.D;
            itmUnSelectAll.Size = new Size(260, 22);
            itmUnSelectAll.Text = "Отменить выделение всех";
            itmUnSelectAll.Click += new EventHandler(itmSelect_Click);
            // itmSelectRevert
            itmSelectRevert.Name = "itmSelectRevert";
            itmSelectRevert.ShortcutKeys = Keys.Control | Keys.T;
            itmSelectRevert.Size = new Size(260, 22);
            itmSelectRevert.Text = "Обратить выделение всех";
            itmSelectRevert.Click += new EventHandler(itmSelect_Click);
            // itmSeparator1
            itmSeparator1.Name = "itmSeparator1";
            itmSeparator1.Size = new Size(257, 6);
            // itmProperty
            itmProperty.Name = "itmProperty";
            itmProperty.ShortcutKeys = Keys.Control | Keys.P;
            itmProperty.Size = new Size(260, 22);
            itmProperty.Text = "Свойства закладки";
            itmProperty.ToolTipText = "Свойства закладки";
            itmProperty.Click += new EventHandler(itmProperty_Click);
            // imgState
            imgState.ImageStream = (ImageListStreamer)resources.GetObject("imgState.ImageStream");
            imgState.TransparentColor = Color.Transparent;
            imgState.Images.SetKeyName(0, "S_None(RW).bmp");
            imgState.Images.SetKeyName(1, "S_On(RW).bmp");
            imgState.Images.SetKeyName(2, "S_Done(RW).bmp");
            // ucInformation
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            BackColor = SystemColors.Control;
            Controls.Add(lvInfo);
            Font = new Font("Tahoma", 8.25F);
            Name = "ucInformation";
            Size = new Size(589, 431);
            cmInfo.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
