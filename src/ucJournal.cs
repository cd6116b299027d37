/*
 * Shows and edits the journal request held in cMain.Journal and lists its records. FillFields
 * copies cMain.Journal into the controls and the list view while LoadSetting is set, so the change
 * events that those assignments raise do not write anything back. After loading, any user edit to
 * the request controls goes through rbAction_CheckedChanged or Request_ValueChanged straight into
 * cMain.Journal. GetJournalTable reads the list view, not cMain.Journal, so the export holds
 * whatever FillFields last put there.
 */
using System;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace AdminTools
{
	/// <summary>
	/// Page of a device event journal (section 7): the request in cMain.Journal (interval or
	/// depth) on a panel docked as JournalPage.SourceAlign says, and the events read.
	/// </summary>
	public partial class ucJournal : UserControl
	{
		// While true, the handlers do not write the controls back into cMain.Journal.
		bool LoadSetting;

		//Конструктор
		public ucJournal()
		{
			InitializeComponent();
			lvJournal.VisibleChanged += ucDataViewer.ShowHeader;
		}

		//Заполнить поля
		public void FillFields(byte FillType)
		{
			Cursor.Current = Cursors.WaitCursor;
			// Set before any control is assigned: setting Checked, Value or SelectedIndex below
			// raises the handlers, which would otherwise store half-loaded values, such as the new
			// StartDT paired with the old EndDT.
			LoadSetting = true;

			chDT.Text = cConst.DT_CAP;
			chDesc.Text = cConst.DESC_CAP;
			itmProperty.Text = cConst.PAGE_PROPERTY_CAP;

			// 0 - request panel on top, 1 - on the left.
			if (cMain.JournalPage.SourceAlign == 1)
			{
				flpRequest.Dock = DockStyle.Left;
				flpRequest.FlowDirection = FlowDirection.TopDown;
				// Stacked top-down on the left, the controls need no break. Docked on top, the
				// break after dtpEndDT starts the depth controls on a second row.
				flpRequest.SetFlowBreak(dtpEndDT, false);
				flpRequest.Width = 170;
			}
			else
			{
				flpRequest.Dock = DockStyle.Top;
				flpRequest.FlowDirection = FlowDirection.LeftToRight;
				flpRequest.SetFlowBreak(dtpEndDT, true);
				flpRequest.Height = 62;
			}

			rbIntervalAction.Checked = cMain.Journal.ExecuteType == 0;
			rbDeepAction.Checked = cMain.Journal.ExecuteType == 1;
			// A stored date below the picker's MinDate, such as a default DateTime, is skipped,
			// and the picker keeps its current value.
			if (cMain.Journal.StartDT >= dtpStartDT.MinDate) dtpStartDT.Value = cMain.Journal.StartDT;
			if (cMain.Journal.EndDT >= dtpEndDT.MinDate) dtpEndDT.Value = cMain.Journal.EndDT;
			cbDeepPeriodType.Items.Clear();
			if (cMain.Journal.PeriodCaptionID != null)
				for (int i = 0; i < cMain.Journal.PeriodCaptionID.Length; i++)
					cbDeepPeriodType.Items.Add(cSetting.GetCaption(2, 0, cMain.Journal.PeriodCaptionID[i]));
			// Items.Clear has already reset the selection, so an index out of range, such as -1,
			// leaves nothing selected.
			if (cMain.Journal.DeepPeriodType >= 0 && cMain.Journal.DeepPeriodType < cbDeepPeriodType.Items.Count)
				cbDeepPeriodType.SelectedIndex = cMain.Journal.DeepPeriodType;
			// Clamped to the control's range of 1 to 9999, because an out-of-range Value throws;
			// for example 0 shows as 1 and 12000 shows as 9999.
			udDeepPeriodCount.Value = Math.Max(udDeepPeriodCount.Minimum, Math.Min(udDeepPeriodCount.Maximum, cMain.Journal.DeepPeriodCount));
			SetEnabled();

			lvJournal.Visible = false;
			lvJournal.BeginUpdate();
			lvJournal.Items.Clear();
			if (cMain.Journal.Record != null)
				for (int i = 0; i < cMain.Journal.Record.Length; i++)
				{
					// The first column is the 1-based position in Record, not a field of the
					// record.
					ListViewItem Lvi = new ListViewItem((i + 1).ToString());
					Lvi.SubItems.Add(cMain.Journal.Record[i].DT.ToString("dd.MM.yyyy HH:mm:ss"));
					Lvi.SubItems.Add(cMain.Journal.Record[i].Description);
					lvJournal.Items.Add(Lvi);
				}
			lvJournal.EndUpdate();
			ucDataViewer.ResizeColumnHeaders(this, lvJournal);

			LoadSetting = false;
			Cursor.Current = Cursors.Default;
		}

		void SetEnabled()
		{
			dtpStartDT.Enabled = rbIntervalAction.Checked;
			dtpEndDT.Enabled = rbIntervalAction.Checked;
			cbDeepPeriodType.Enabled = rbDeepAction.Checked;
			udDeepPeriodCount.Enabled = rbDeepAction.Checked;
		}

		void rbAction_CheckedChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;
			// Both radio buttons raise this on one switch, one unchecking and one checking; both
			// calls store the same value, read from rbDeepAction.
			cMain.Journal.ExecuteType = rbDeepAction.Checked ? 1 : 0;
			SetEnabled();
		}

		void Request_ValueChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;
			// All four values are written whichever control changed, so cMain.Journal matches the
			// whole panel; SelectedIndex is -1 when nothing is selected.
			cMain.Journal.StartDT = dtpStartDT.Value;
			cMain.Journal.EndDT = dtpEndDT.Value;
			cMain.Journal.DeepPeriodType = cbDeepPeriodType.SelectedIndex;
			cMain.Journal.DeepPeriodCount = (int)udDeepPeriodCount.Value;
		}

		void itmProperty_Click(object sender, EventArgs e)
		{
			fMain.ShowPageSetting();
		}

		/// <summary>The events as shown, one row each, under the journal's caption.</summary>
		public DtTable GetJournalTable()
		{
			DtTable Dt = new DtTable();
			Dt.Caption = cMain.JournalPage.Caption ?? "";
			Dt.Theme = TableTheme.LightBlue;
			// Every column is a string named col0, col1 and so on, captioned with the list view's
			// header text.
			for (int i = 0; i < lvJournal.Columns.Count; i++)
				Dt.AddColumnToTable("System.String", "col" + i.ToString(), lvJournal.Columns[i].Text, true);
			for (int i = 0; i < lvJournal.Items.Count; i++)
			{
				System.Data.DataRow DR = Dt.AddNewRow();
				// Each row was filled with one subitem per column, so index j stays within
				// SubItems.
				for (int j = 0; j < lvJournal.Columns.Count; j++)
					DR[j] = lvJournal.Items[i].SubItems[j].Text;
			}
			return Dt;
		}

		// функция выгрузки данных в excel
		public void ExportExcel(XLWorkbook workBook = null)
		{
			ExcelOp.ExportExcel(new DtTable[] { GetJournalTable() }, cConst.ITEM_JOURNAL_CAP, 0, ExcelOp.BookmarkExportTypes.Common, workBook);
		}
	}
}
