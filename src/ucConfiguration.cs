/*
 * Shows the configuration groups found in cMain.Config.Group, one ucConfigGroup each, either
 * stacked in a panel with splitters and a hand-built vertical scrollbar, or as pages of a tab
 * control when cMain.ConfigPage.FillType is 1. FillFields rebuilds these containers and then lets
 * each group fill its own values. The Resize handler sizes the groups and creates the scrollbar.
 * The scroll offset and the active tab are kept in shared cMain state. Context-menu commands, view
 * changes and the import wizard are passed on to every group, and the LoadSetting flag mutes the
 * event handlers while a fill is running.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace AdminTools
{
	/// <summary>
	/// Only one of pnlConfig and tcConfig is non-null after a rebuild, and every method checks both
	/// to decide how to reach the groups.
	/// </summary>
	public class ucConfiguration : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ContextMenuStrip cmSelect;
		private System.Windows.Forms.ToolStripMenuItem itmSelectAll;
		private System.Windows.Forms.ToolStripMenuItem itmUnSelectAll;
		private System.Windows.Forms.ToolStripMenuItem itmSelectRevert;
		private System.Windows.Forms.ToolStripSeparator itmSeparator1;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		public System.Windows.Forms.ToolStripMenuItem itmLoadConfig;
		public System.Windows.Forms.ToolStripMenuItem itmSaveConfig;
		private System.Windows.Forms.ToolStripSeparator itmSeparator2;
		private System.Windows.Forms.ToolStripMenuItem itmProperty;
		private Panel pnlConfig;
		private VScrollBar vScrollBar;
		/// <summary>
		/// True only while FillFields runs; SaveScrollData, the tab-change handler and
		/// itmProperty_Click do nothing while it is set.
		/// </summary>
		private bool LoadSetting;
		private TabControl tcConfig;
		/// <summary>
		/// Refilled on each rebuild with the groups in creation order, so its index matches the
		/// group index in cMain.Config.Group.
		/// </summary>
		public List<ucConfigGroup> ListGroups;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ucConfiguration()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			ListGroups = new List<ucConfigGroup>();
		}

		~ucConfiguration()
		{
			ListGroups.Clear();
			ListGroups = null;
		}

		/// <summary>
		/// FillType 0 keeps the existing groups and only reloads their values, 2 also hides the
		/// page-properties item, and any nonzero value rebuilds all containers first. tsAction may
		/// be null; when given, it is searched for the item whose string Tag converts to 7.
		/// </summary>
		public void FillFields(byte FillType, ToolStrip tsAction)
		{
			// –азобратьс€ с кнопкой импорта в экселевского файла
			int idx, i = -1;
			ucConfigGroup GroupDet = null;
			if (tsAction != null)
			{
				for (idx = 0; idx < tsAction.Items.Count; idx++)
				{
					if (tsAction.Items[idx].Tag != null && tsAction.Items[idx].Tag.GetType() == typeof(System.String)
						&& Convert.ToInt32((System.String)(tsAction.Items[idx].Tag)) == 7)
					{
						// i remembers the position of that item so the later loops can show it
						// again; -1 means no such item was found.
						i = idx;
						tsAction.Items[idx].Visible = false;
						// The found item and the one after it are hidden as a pair, and they come
						// back only if some group sets ShowImportButtom.
						tsAction.Items[idx + 1].Visible = false;
						break;
					}
				}
			}

			// Set before the rebuild, so that assigning SelectedIndex and the layout steps below
			// do not write back into shared settings.
			LoadSetting = true;
			#region Is Reports
			if (FillType == 2)
			{
				itmSeparator2.Visible = false;
				itmProperty.Visible = false;
			}
			#endregion
			#region Is Fill
			if (FillType != 0)
			{
				// ”становить сосяние меню свойств
				itmSelectAll.Text = cConst.SELECT_PAGE_CAP;
				itmSelectAll.ToolTipText = itmSelectAll.Text;
				itmUnSelectAll.Text = cConst.UNSELECT_PAGE_CAP;
				itmUnSelectAll.ToolTipText = itmUnSelectAll.Text;
				itmSelectRevert.Text = cConst.REVERT_PAGE_CAP;
				itmSelectRevert.ToolTipText = itmSelectRevert.Text;

				itmLoadConfig.Text = cConst.FILELOAD_CONFIG_CAP;
				itmLoadConfig.ToolTipText = itmLoadConfig.Text;
				itmSaveConfig.Text = cConst.FILESAVE_CONFIG_CAP;
				itmSaveConfig.ToolTipText = itmSaveConfig.Text;

				itmProperty.Text = cConst.PAGE_PROPERTY_CAP;
				itmProperty.ToolTipText = itmProperty.Text;

				#region Ќовые элементы
				// The old containers are disposed and the control list is emptied, so a rebuild
				// never leaves stale groups or an old scrollbar on screen.
				if (pnlConfig != null) pnlConfig.Dispose();
				if (tcConfig != null) tcConfig.Dispose();
				this.Controls.Clear();

				pnlConfig = null;
				tcConfig = null;
				ListGroups.Clear();

				// ConfigPage.FillType 1 selects tab pages; any other value selects the stacked
				// panel.
				if (cMain.ConfigPage.FillType != 1)
				{
					pnlConfig = new Panel(); pnlConfig.Parent = this;
					for (int idx1 = 0; idx1 < cMain.Config.Group.Length; idx1++)
					{
						// —оздать панель
						GroupDet = new ucConfigGroup();
						GroupDet.Caption = cSetting.GetCaption(2, 0, cMain.Config.Group[idx1].CaptionID);
						// Each top-docked control brought to the front docks below the ones before
						// it. Groups therefore appear in order, each followed by a 3-pixel
						// splitter, and pnlConfig.Controls ends up holding two controls per group.
						GroupDet.Dock = DockStyle.Top; GroupDet.TabIndex = idx1; GroupDet.Parent = pnlConfig; GroupDet.GroupID = idx1;
						// Ќазначить панель регул€тору
						GroupDet.Show(); GroupDet.BringToFront(); ListGroups.Add(GroupDet);
						// —оздать и назначить регул€тор
						Splitter s1 = new Splitter();
						s1.Dock = DockStyle.Top; s1.MinSize = 30; s1.Height = 3; s1.Parent = pnlConfig;
						//сделать последним созданный регул€тор
						s1.Show(); s1.BringToFront();
					}
					pnlConfig.Show();
				}
				else
				{
					// создать страиницы
					tcConfig = new TabControl();
					tcConfig.Dock = DockStyle.Fill; tcConfig.Parent = this;
					for (int idx1 = 0; idx1 < cMain.Config.Group.Length; idx1++)
					{
						// —оздать панель
						GroupDet = new ucConfigGroup();
						GroupDet.Caption = cSetting.GetCaption(2, 0, cMain.Config.Group[idx1].CaptionID);
						tcConfig.TabPages.Add(GroupDet.Caption);
						GroupDet.Dock = DockStyle.Fill; GroupDet.TabIndex = idx1;
						GroupDet.Parent = tcConfig.TabPages[idx1] as TabPage; GroupDet.GroupID = idx1;
						// ќтобразить панель
						GroupDet.Show(); GroupDet.BringToFront(); ListGroups.Add(GroupDet);
					}
					// The handler is attached before SelectedIndex is restored, but LoadSetting
					// stops it from storing the value during this fill.
					tcConfig.SelectedIndexChanged += tcConfig_SelectedIndexChanged;
					tcConfig.SelectedIndex = cMain.ConfigPage.ActiveGroup;
					tcConfig.Show();
				}
				#endregion
			}
			#endregion
			#region Is Load value
			if (pnlConfig != null)
			{
				// ѕроверить код грпппы на соответствие
				for (idx = 0; idx < pnlConfig.Controls.Count; idx++)
				{
					// HasChildren is the test used to skip the splitters, which hold no child
					// controls.
					if (pnlConfig.Controls[idx].HasChildren)
					{
						((ucConfigGroup)(pnlConfig.Controls[idx])).FillFields(FillType);
						// A single group asking for the import button is enough to show the pair
						// again.
						if (((ucConfigGroup)(pnlConfig.Controls[idx])).ShowImportButtom && i != -1)
						{
							tsAction.Items[i + 1].Visible =
							tsAction.Items[i].Visible = true;
						}
					}
				}
				// Heights and the scrollbar can only be computed after every group has its data,
				// so the resize logic runs last.
				ucConfiguration_Resize(this, null);
			}
			if (tcConfig != null)
			{
				// tcConfig.Controls holds the TabPages, and each page's first control is its
				// group.
				for (idx = 0; idx < tcConfig.Controls.Count; idx++)
				{
					((ucConfigGroup)(tcConfig.Controls[idx].Controls[0])).FillFields(FillType);
					if (((ucConfigGroup)(tcConfig.Controls[idx].Controls[0])).ShowImportButtom && i != -1)
					{
						tsAction.Items[i + 1].Visible =
						tsAction.Items[i].Visible = true;
					}
				}
			}
			#endregion
			// Mono lays the strip out anew only when told to; an item shown again may else belong
			// to neither the strip nor its overflow.
			if (i != -1) tsAction.PerformLayout();
			// Cleared only at the very end; an exception above would leave the handlers muted.
			LoadSetting = false;
		}

		/// <summary>
		/// Tells each group to restore its own scroll state, reaching groups inside tab pages
		/// through the page's first control.
		/// </summary>
		public void LoadControlScrollData()
		{
			Control.ControlCollection cc = null;
			if (pnlConfig != null)
			{
				cc = pnlConfig.Controls;
			}
			else if (tcConfig != null)
			{
				cc = tcConfig.Controls;
			}
			if(cc == null) return;

			for (int idx = 0; cc != null && idx < cc.Count; idx++)
			{
				if (cc[idx] is TabPage && cc[idx].Controls[0] is ucConfigGroup tabGroup)
				{
					tabGroup.LoadScrollData();
					continue;
				}
				if (cc[idx].GetType() != typeof(ucConfigGroup)) continue;
				((ucConfigGroup)(cc[idx])).LoadScrollData();
			}
		}

		/// <summary>
		/// Keeps the panel offset in cMain.Config.ScrollPos, storing 0 when no scrollbar exists,
		/// and does nothing during a fill.
		/// </summary>
		private void SaveScrollData()
		{
			if (LoadSetting == true) return;
			if (vScrollBar == null)
			{
				cMain.Config.ScrollPos = 0;
				return;
			}
			cMain.Config.ScrollPos = vScrollBar.Value;
		}

		/// <summary>
		/// Applies the saved offset only if it still fits the current range. For example, ScrollPos
		/// 120 with Maximum 300 sets the thumb to 120 and moves the panel to Top -120.
		/// </summary>
		private void LoadScrollData()
		{
			if (vScrollBar == null || pnlConfig == null) return;
			if (vScrollBar.Maximum < cMain.Config.ScrollPos) return;
			vScrollBar.Value = cMain.Config.ScrollPos;
			pnlConfig.Top = -cMain.Config.ScrollPos;

		}

		/// <summary>
		/// Passes the view type to every group; ViewType 0 also hides the separator and the load
		/// and save items.
		/// </summary>
		public void ChangeViewType(byte ViewType)
		{
			if (pnlConfig != null)
			{
				// ѕроверить код грпппы на соответствие
				for (int idx = 0; idx < pnlConfig.Controls.Count; idx++)
				{
					if (pnlConfig.Controls[idx].HasChildren)
					{
						((ucConfigGroup)(pnlConfig.Controls[idx])).ChangeViewType(ViewType);
					}
				}
			}
			if (tcConfig != null)
			{
				for (int idx = 0; idx < tcConfig.Controls.Count; idx++)
				{
					((ucConfigGroup)(tcConfig.Controls[idx].Controls[0])).ChangeViewType(ViewType);
				}
			}
			itmSeparator1.Visible = !(ViewType == 0);
			itmLoadConfig.Visible = !(ViewType == 0);
			itmSaveConfig.Visible = !(ViewType == 0);
		}

		/// <summary>
		/// Values 0, 1 and 2 reuse the menu handler by passing the matching menu item as the
		/// sender; any other value does nothing.
		/// </summary>
		public void ChangeSelection(byte SelectType)
		{
			switch (SelectType)
			{
				case 0:
					itmSelectAll_Click(itmSelectAll, null);
					break;
				case 1:
					itmSelectAll_Click(itmUnSelectAll, null);
					break;
				case 2:
					itmSelectAll_Click(itmSelectRevert, null);
					break;
			}
		}

		#region Events
		/// <summary>
		/// Runs on every resize and after each panel fill, and always disposes the old scrollbar
		/// and builds a new one.
		/// </summary>
		private void ucConfiguration_Resize(object sender, System.EventArgs e)
		{
			if (vScrollBar != null)
			{
				vScrollBar.Dispose();
				vScrollBar = null;
			}
			if(pnlConfig == null) return;
			// ¬ычислить размер панели
			pnlConfig.Height = 0;
			for (int idx = 0; idx < pnlConfig.Controls.Count; idx++)
			{
				if (pnlConfig.Controls[idx].HasChildren)
				{
					// Group height is (parameters + 4) × RowHeight + RowHeight / 2. For example, 6
					// parameters at RowHeight 20 give 10 × 20 + 10 = 210, and the cap below limits
					// this to the client height minus 3.
					if (cMain.Config.Group.Length != 0)
						pnlConfig.Controls[idx].Height = 
							(cMain.Config.Group[((ucConfigGroup)(pnlConfig.Controls[idx])).GroupID].Parameter.Length + 4) * ((ucConfigGroup)(pnlConfig.Controls[idx])).RowHeight +
							            ((ucConfigGroup)(pnlConfig.Controls[idx])).RowHeight / 2;
					if (pnlConfig.Controls[idx].Height > this.ClientSize.Height - 3)
						pnlConfig.Controls[idx].Height = this.ClientSize.Height - 3;
				}
				// Splitters are added to the total too, so the sum includes 3 pixels per group.
				pnlConfig.Height = pnlConfig.Height + pnlConfig.Controls[idx].Height;
			}
			pnlConfig.Top = 0; pnlConfig.Left = 0;
			if (pnlConfig.Height > this.ClientSize.Height)
			{
				// ”становить вертикальный сколбар
				vScrollBar = new VScrollBar();
				vScrollBar.Parent = this; vScrollBar.Dock = DockStyle.Right;
				// Maximum starts as the number of pixels hidden below the view.
				vScrollBar.Minimum = 0; vScrollBar.Maximum = pnlConfig.Height - this.ClientSize.Height;
				// Count / 2 - 1 is the group count minus one, because the panel holds a group and
				// a splitter for each. For example, 3 groups with 600 hidden pixels give
				// LargeChange 300, SmallChange 30 and a final Maximum of 900.
				vScrollBar.LargeChange = vScrollBar.Maximum / (pnlConfig.Controls.Count / 2 - 1);
				vScrollBar.SmallChange = vScrollBar.LargeChange / 10;
				// A user can only scroll to Maximum - LargeChange + 1, so LargeChange is added to
				// let the thumb reach the full hidden height.
				vScrollBar.Maximum = vScrollBar.Maximum + vScrollBar.LargeChange;
				vScrollBar.Scroll += vScrollBar_Scroll;
				vScrollBar.Show();

				pnlConfig.Width = this.ClientSize.Width - vScrollBar.Width;
			}
			else
			{
				pnlConfig.Height = this.ClientSize.Height;
				pnlConfig.Width = this.ClientSize.Width;
			}

			// The panel height is doubled only after the scrollbar range has been taken from the
			// undoubled value.
			pnlConfig.Height = pnlConfig.Height + pnlConfig.Height;
			// Reapplies the stored offset to the new scrollbar.
			LoadScrollData();
		}

		/// <summary>
		/// Shared by the three selection items; the sender picks mode 0 (select), 1 (unselect) or 2
		/// (invert) for every group.
		/// </summary>
		private void itmSelectAll_Click(object sender, System.EventArgs e)
		{
			if (pnlConfig != null)
			{
				for (int i = 0; i < pnlConfig.Controls.Count; i++)
				{
					if (pnlConfig.Controls[i].HasChildren == true)
					{
						if (sender == itmSelectAll) ((ucConfigGroup)(pnlConfig.Controls[i])).ChangeSelection(0);
						if (sender == itmUnSelectAll) ((ucConfigGroup)(pnlConfig.Controls[i])).ChangeSelection(1);
						if (sender == itmSelectRevert) ((ucConfigGroup)(pnlConfig.Controls[i])).ChangeSelection(2);
					}
				}
			}
			if (tcConfig != null)
			{
				for (int i = 0; i < tcConfig.Controls.Count; i++)
				{
					if (sender == itmSelectAll) ((ucConfigGroup)(tcConfig.Controls[i].Controls[0])).ChangeSelection(0);
					if (sender == itmUnSelectAll) ((ucConfigGroup)(tcConfig.Controls[i].Controls[0])).ChangeSelection(1);
					if (sender == itmSelectRevert) ((ucConfigGroup)(tcConfig.Controls[i].Controls[0])).ChangeSelection(2);
				}
			}
		}

		/// <summary>
		/// Stores the chosen tab so a later rebuild reopens the same page.
		/// </summary>
		void tcConfig_SelectedIndexChanged(object sender, System.EventArgs  e)
		{
			if(LoadSetting == false)
				cMain.ConfigPage.ActiveGroup = ((TabControl)sender).SelectedIndex;
		}

		/// <summary>
		/// Shared by the load and save items, with the sender picking the branch. The filter is
		/// built from two constants, replacing the one set by the designer.
		/// </summary>
		public void itmLoadConfig_Click(object sender, System.EventArgs e)
		{
			#region »мпотр конфигурации
			if (sender == itmLoadConfig)
			{
				openFileDialog.Multiselect = false;
				openFileDialog.Filter = cConst.CONFIG_FILE_FILTER_CAP + " " + cConst.CONFIG_FILE_FILTER;
				openFileDialog.DefaultExt = "*.dss";
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					if (cMain.LoadUserConfigFromFile(openFileDialog.FileName) == false)
					{
						MessageBox.Show(cConst.FILE_LOAD_CONFIG_ERR_CAP, cConst.ERROR_CAPTION,
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
					else FillFields(0, null);
				}
			}
			#endregion
			#region ЁкспорТ конфигурации
			if (sender == itmSaveConfig)
			{
				saveFileDialog.Filter = cConst.CONFIG_FILE_FILTER_CAP + " " + cConst.CONFIG_FILE_FILTER;
				saveFileDialog.DefaultExt  = "*.dss";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					if (cMain.SaveUserConfigToFile(saveFileDialog.FileName) == false)
					{
						MessageBox.Show(cConst.FILE_SAVE_CONFIG_ERR_CAP, cConst.ERROR_CAPTION,
							MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					}
				}
			}
			#endregion
		}

		void itmProperty_Click(object sender, System.EventArgs e)
		{
			// Ignored while a fill is running; otherwise it opens the page settings.
			if (LoadSetting == true) return;
			fMain.ShowPageSetting();
		}

		void vScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			if(pnlConfig == null) return;
			// The panel is moved up by the new thumb value, so value 150 puts its top at -150, and
			// the offset is then saved.
			pnlConfig.Top = -(e.NewValue);
			SaveScrollData();
		}
		#endregion
		#region Import Excell file
		/// <summary>
		/// Gives the wizard the groups currently on screen. Unless the dialog returns Cancel, every
		/// group reloads its values and the panel layout is recomputed.
		/// </summary>
		public void RunImportWizard()
		{
			fCofigImportExcell FImportWizard = new fCofigImportExcell();
			List<ucConfigGroup> GroupList = new List<ucConfigGroup>();

			#region ѕодготовка.Ёлеменгы управлени€
			// –азобратьс€ с контрол€ми
			if (pnlConfig != null)
			{
				for (int i = 0; i < pnlConfig.Controls.Count; i++)
				{
					// The exact type check leaves out the splitters.
					if (pnlConfig.Controls[i].GetType() == typeof(ucConfigGroup))
					{
						GroupList.Add((ucConfigGroup)(pnlConfig.Controls[i]));
					}
				}
			}
			if (tcConfig != null)
			{
				for (int i = 0; i < tcConfig.Controls.Count; i++)
				{
					if (tcConfig.Controls[i].Controls[0].GetType() == typeof(ucConfigGroup))
					{
						GroupList.Add(tcConfig.Controls[i].Controls[0] as ucConfigGroup);
					}
				}
			}
			FImportWizard.FillFields(GroupList);
			// Any result other than Cancel counts as accepted.
			if (FImportWizard.ShowDialog(this) != DialogResult.Cancel)
			{
				if (pnlConfig != null)
				{
					for (int i = 0; i < pnlConfig.Controls.Count; i++)
					{
						if (pnlConfig.Controls[i].HasChildren == true)
						{
							((ucConfigGroup)(pnlConfig.Controls[i])).FillFields(0);
						}
					}
					ucConfiguration_Resize(this, null);
				}
				if (tcConfig != null)
				{
					for (int i = 0; i < tcConfig.Controls.Count; i++)
					{
						((ucConfigGroup)(tcConfig.Controls[i].Controls[0])).FillFields(0);
					}
				}
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Disposes the designer's component container, which owns the context menu, and then the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer setup. The three selection items share itmSelectAll_Click, load and save share
		/// itmLoadConfig_Click, and the menu becomes this control's context menu with Resize hooked
		/// to the layout handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.itmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.itmUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.itmSelectRevert = new System.Windows.Forms.ToolStripMenuItem();
			this.itmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.itmLoadConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.itmSaveConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.itmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.itmProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.cmSelect.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmSelect
			// 
			this.cmSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itmSelectAll,
            this.itmUnSelectAll,
            this.itmSelectRevert,
            this.itmSeparator1,
            this.itmLoadConfig,
            this.itmSaveConfig,
            this.itmSeparator2,
            this.itmProperty});
			this.cmSelect.Name = "cmInfo";
			this.cmSelect.Size = new System.Drawing.Size(343, 148);
			// 
			// itmSelectAll
			// 
			this.itmSelectAll.Name = "itmSelectAll";
			this.itmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.A)));
			this.itmSelectAll.Size = new System.Drawing.Size(342, 22);
			this.itmSelectAll.Text = "Выделить всю страницу";
			this.itmSelectAll.ToolTipText = "Выделить всю страницу";
			this.itmSelectAll.Click += new System.EventHandler(this.itmSelectAll_Click);
			// 
			// itmUnSelectAll
			// 
			this.itmUnSelectAll.Name = "itmUnSelectAll";
			this.itmUnSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.D)));
			this.itmUnSelectAll.Size = new System.Drawing.Size(342, 22);
			this.itmUnSelectAll.Text = "Отменить выделение всей страницы";
			this.itmUnSelectAll.ToolTipText = "Отменить выделение всей страницы";
			this.itmUnSelectAll.Click += new System.EventHandler(this.itmSelectAll_Click);
			// 
			// itmSelectRevert
			// 
			this.itmSelectRevert.Name = "itmSelectRevert";
			this.itmSelectRevert.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
            | System.Windows.Forms.Keys.T)));
			this.itmSelectRevert.Size = new System.Drawing.Size(342, 22);
			this.itmSelectRevert.Text = "Обратить выделение всей страницы";
			this.itmSelectRevert.ToolTipText = "Обратить выделение всей страницы";
			this.itmSelectRevert.Click += new System.EventHandler(this.itmSelectAll_Click);
			// 
			// itmSeparator1
			// 
			this.itmSeparator1.Name = "itmSeparator1";
			this.itmSeparator1.Size = new System.Drawing.Size(339, 6);
			// 
			// itmLoadConfig
			// 
			this.itmLoadConfig.Name = "itmLoadConfig";
			this.itmLoadConfig.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F12)));
			this.itmLoadConfig.Size = new System.Drawing.Size(342, 22);
			this.itmLoadConfig.Text = "Загрузить конфигурацию из файла";
			this.itmLoadConfig.ToolTipText = "Загрузить конфигурацию из файла";
			this.itmLoadConfig.Click += new System.EventHandler(this.itmLoadConfig_Click);
			// 
			// itmSaveConfig
			// 
			this.itmSaveConfig.Name = "itmSaveConfig";
			this.itmSaveConfig.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F12)));
			this.itmSaveConfig.Size = new System.Drawing.Size(342, 22);
			this.itmSaveConfig.Text = "Сохранить конфигурацию в файл";
			this.itmSaveConfig.ToolTipText = "Сохранить конфигурацию в файл";
			this.itmSaveConfig.Click += new System.EventHandler(this.itmLoadConfig_Click);
			// 
			// itmSeparator2
			// 
			this.itmSeparator2.Name = "itmSeparator2";
			this.itmSeparator2.Size = new System.Drawing.Size(339, 6);
			// 
			// itmProperty
			// 
			this.itmProperty.Name = "itmProperty";
			this.itmProperty.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.itmProperty.Size = new System.Drawing.Size(342, 22);
			this.itmProperty.Text = "Свойства закладки";
			this.itmProperty.ToolTipText = "Свойства закладки";
			this.itmProperty.Click += new System.EventHandler(this.itmProperty_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.dss";
			this.openFileDialog.Filter = "Файлы конфигурации (*.dss)|*.dss";
			this.openFileDialog.RestoreDirectory = true;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.dss";
			this.saveFileDialog.Filter = "Файлы конфигурации (*.dss)|*.dss";
			this.saveFileDialog.RestoreDirectory = true;
			// 
			// ucConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.cmSelect;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.Name = "ucConfiguration";
			this.Size = new System.Drawing.Size(589, 431);
			this.Resize += new System.EventHandler(this.ucConfiguration_Resize);
			this.cmSelect.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
