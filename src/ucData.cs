/*
 * Loads the data request from cMain.Data into the controls, then writes each user change back into
 * cMain.Data. LoadSetting is true while the controls are being filled, so the change handlers skip
 * the values being loaded. Checking a channel or tariff rebuilds three things through FillValues:
 * the value table (cDataView), the channel table for Excel, and the graph. The graph is painted
 * from cMain.Data.Record over the channels that ucDataViewer.GetShownChannels picks from the same
 * check marks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
	/// <summary>
	/// Page of the measured data (section 6): the request in cMain.Data (interval or depth, value
	/// type, period, measuring channels and tariffs), the table of the values and their graph.
	/// </summary>
	public partial class ucData : UserControl
	{
		// While true, the handlers do not write the controls back into cMain.Data.
		bool LoadSetting;

		// The checked measuring channels, as ExcelData exports them.
		public DtTable DtMeasChannels = new DtTable();

		//Конструктор
		public ucData()
		{
			InitializeComponent();
			// The value table gets this page's context menu, whose item opens the page properties.
			cDataView.lvData.ContextMenuStrip = cmData;
		}

		//Заполнить поля
		public void FillFields(byte FillType)
		{
			int i;
			Cursor.Current = Cursors.WaitCursor;
			// Setting Checked, Value or SelectedIndex below raises the change handlers, which must
			// not write the loaded values back.
			LoadSetting = true;

			tpTable.Text = cConst.TABLE_VIEW_CAP;
			tpGraphic.Text = cConst.GRAPHIC_CAP;
			// The lists show no header; this caption names the channels' column in Excel.
			lvMeasChannels.Columns[0].Text = cConst.MEAS_CHANNELS;
			itmProperty.Text = cConst.PAGE_PROPERTY_CAP;

			rbIntervalAction.Checked = cMain.Data.ExecuteType == 0;
			rbDeepAction.Checked = cMain.Data.ExecuteType == 1;
			SetDT(dtpStartDT, cMain.Data.StartDT);
			SetDT(dtpEndDT, cMain.Data.EndDT);
			// Both period combos take their captions from the same PeriodCaptionID list.
			FillCaptions(cbDeepPeriodType, cMain.Data.PeriodCaptionID, cMain.Data.DeepPeriodType);
			FillCaptions(cbPeriodType, cMain.Data.PeriodCaptionID, cMain.Data.PeriodType);
			FillCaptions(cbValueType, cMain.Data.ValueCaptionID, cMain.Data.ValueType);
			SetCount(udDeepPeriodCount, cMain.Data.DeepPeriodCount);
			SetCount(udPeriodCount, cMain.Data.PeriodCount);
			SetEnabled();

			lvMeasChannels.Items.Clear();
			for (i = 0; i < cMain.Data.MCCount; i++)
			{
				ListViewItem Lvi = new ListViewItem(cSetting.GetCaption(2, 0, cMain.Data.MC[i].CaptionID));
				Lvi.Checked = cMain.Data.MC[i].Checked;
				lvMeasChannels.Items.Add(Lvi);
			}
			// Item j of lvTariff is tariff j, as ExcelData expects.
			lvTariff.Items.Clear();
			for (i = 0; i < cMain.Data.TariffCount; i++)
			{
				ListViewItem Lvi = new ListViewItem(cSetting.GetCaption(2, 0, cMain.Data.Tariff[i].CaptionID));
				Lvi.Checked = cMain.Data.Tariff[i].Checked;
				lvTariff.Items.Add(Lvi);
			}

			FillValues();
			LoadSetting = false;
			Cursor.Current = Cursors.Default;
		}

		// The table, the channel table for Excel and the graph follow the checked channels.
		void FillValues()
		{
			cDataView.FillFields(cMain.DataPage.FillType);
			// The rows are cleared first so that repeated calls do not pile up channel rows.
			DtMeasChannels.Dt.Rows.Clear();
			ExcelData.PrepairMeasChannelsTable(DtMeasChannels, lvMeasChannels);
			for (int i = 0; i < lvMeasChannels.Items.Count; i++)
				if (lvMeasChannels.Items[i].Checked)
					DtMeasChannels.AddNewRow()[0] = lvMeasChannels.Items[i].Text;
			pnlGraphic.Invalidate();
		}

		static void FillCaptions(ComboBox Cb, int[] CaptionID, int Index)
		{
			Cb.Items.Clear();
			if (CaptionID != null)
				for (int i = 0; i < CaptionID.Length; i++) Cb.Items.Add(cSetting.GetCaption(2, 0, CaptionID[i]));
			// Clear leaves SelectedIndex at -1, so an index outside the list leaves the combo with
			// no selection.
			if (Index >= 0 && Index < Cb.Items.Count) Cb.SelectedIndex = Index;
		}

		// A date outside the picker's range (an empty structure) leaves the picker as it is.
		static void SetDT(DateTimePicker Dtp, DateTime DT)
		{
			if (DT >= Dtp.MinDate && DT <= Dtp.MaxDate) Dtp.Value = DT;
		}

		static void SetCount(NumericUpDown Ud, int Count)
		{
			// Clamped to the control's range: with Minimum 1 and Maximum 100, a Count of 0 gives 1
			// and a Count of 250 gives 100.
			Ud.Value = Math.Max(Ud.Minimum, Math.Min(Ud.Maximum, Count));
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
			// Both radio buttons raise this event on a switch, and each run derives the value from
			// rbDeepAction, so the result is the same whichever fires last: 1 for depth, 0 for
			// interval.
			cMain.Data.ExecuteType = rbDeepAction.Checked ? 1 : 0;
			SetEnabled();
		}

		void dtp_ValueChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;
			// Both dates are stored whichever picker changed, which keeps the pair consistent.
			cMain.Data.StartDT = dtpStartDT.Value;
			cMain.Data.EndDT = dtpEndDT.Value;
		}

		void cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;
			if (sender == cbDeepPeriodType) cMain.Data.DeepPeriodType = cbDeepPeriodType.SelectedIndex;
			if (sender == cbPeriodType) cMain.Data.PeriodType = cbPeriodType.SelectedIndex;
			if (sender == cbValueType) cMain.Data.ValueType = cbValueType.SelectedIndex;
		}

		void ud_ValueChanged(object sender, EventArgs e)
		{
			if (LoadSetting) return;
			cMain.Data.DeepPeriodCount = (int)udDeepPeriodCount.Value;
			cMain.Data.PeriodCount = (int)udPeriodCount.Value;
		}

		void lv_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			if (LoadSetting) return;
			// The item index equals the channel or tariff index, because FillFields adds the items
			// in array order.
			if (sender == lvMeasChannels) cMain.Data.MC[e.Item.Index].Checked = e.Item.Checked;
			if (sender == lvTariff) cMain.Data.Tariff[e.Item.Index].Checked = e.Item.Checked;
			FillValues();
		}

		void itmProperty_Click(object sender, EventArgs e)
		{
			fMain.ShowPageSetting();
		}

		void pnlGraphic_Resize(object sender, EventArgs e)
		{
			pnlGraphic.Invalidate();
		}

		// One line per shown channel, in the page's graph colour; x is the record, y the value.
		void pnlGraphic_Paint(object sender, PaintEventArgs e)
		{
			cMain.DATA_RECORD[] Records = cMain.Data.Record;
			if (Records == null || Records.Length == 0) return;
			List<int> Channels = ucDataViewer.GetShownChannels(null);
			// One minimum and maximum over all shown channels, so every line shares one vertical
			// scale.
			double Min = double.MaxValue, Max = double.MinValue;
			foreach (cMain.DATA_RECORD Record in Records)
				foreach (int Channel in Channels)
					if (Record.Value != null && Channel < Record.Value.Length && !double.IsNaN(Record.Value[Channel]))
					{
						Min = Math.Min(Min, Record.Value[Channel]);
						Max = Math.Max(Max, Record.Value[Channel]);
					}
			// Min is still above Max only when no shown channel has a readable value.
			if (Min > Max) return;
			// A flat series would divide by zero; for all values 5, the range becomes 5..6 and the
			// line lies on the bottom edge.
			if (Max == Min) Max = Min + 1;
			Rectangle R = pnlGraphic.ClientRectangle;
			// Leaves a 10-pixel margin inside the panel.
			R.Inflate(-10, -10);
			e.Graphics.DrawRectangle(Pens.Gray, R);
			foreach (int Channel in Channels)
			{
				Color C = Color.Black;
				// A channel beyond the colour array stays black.
				if (cMain.DataPage.GraphicColor != null && Channel < cMain.DataPage.GraphicColor.Length)
					C = Color.FromArgb(cMain.DataPage.GraphicColor[Channel]);
				using (Pen P = new Pen(C, 2))
				{
					PointF? Prev = null;
					for (int i = 0; i < Records.Length; i++)
					{
						// A missing value breaks the line, and the next point starts a new
						// segment.
						if (Records[i].Value == null || Channel >= Records[i].Value.Length || double.IsNaN(Records[i].Value[Channel]))
						{
							Prev = null;
							continue;
						}
						// With 5 records and a width of 400, record 2 sits at Left + 400*2/4 =
						// Left + 200. A single record sits at the left edge.
						float X = R.Left + (Records.Length == 1 ? 0 : R.Width * i / (float)(Records.Length - 1));
						// With Min 0, Max 10 and a height of 200, a value of 5 is drawn at Bottom
						// - 100.
						float Y = R.Bottom - (float)((Records[i].Value[Channel] - Min) / (Max - Min) * R.Height);
						PointF Pt = new PointF(X, Y);
						if (Prev != null) e.Graphics.DrawLine(P, Prev.Value, Pt);
						else e.Graphics.FillEllipse(P.Brush, X - 2, Y - 2, 4, 4);
						Prev = Pt;
					}
				}
			}
		}
	}
}
