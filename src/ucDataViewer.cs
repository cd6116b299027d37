using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
	/// <summary>
	/// Table of the measured data in cMain.Data.Record, with the legend of the seven state bits.
	/// </summary>
	public partial class ucDataViewer : UserControl
	{
		// Colour of each state bit; a bit that is not set is drawn white.
		static readonly Color[] StateBitColor = { Color.Red, Color.Orange, Color.Yellow, Color.LimeGreen, Color.Cyan, Color.CornflowerBlue, Color.Violet };

		public string LoadDataErrDesc = "";
		public bool LoadDataErrFl;

		// Column (DT in rows) or row (DT in columns) that holds the states; -1 if none.
		int StateColumn = -1;
		int StateRow = -1;

		//Конструктор
		public ucDataViewer()
		{
			InitializeComponent();
			lvData.VisibleChanged += ShowHeader;
		}

		/// <summary>Colour of state bit Bit for the state value State.</summary>
		public static Color GetStatusColor(int State, int Bit)
		{
			if (((State >> Bit) & 1) != 0) return StateBitColor[Bit];
			return Color.White;
		}

		/// <summary>
		/// Channel indexes (MC * TariffCount + tariff) of the checked channels and tariffs, in the
		/// order the table and the graph show them, with their captions.
		/// </summary>
		public static List<int> GetShownChannels(List<string> Captions)
		{
			List<int> Result = new List<int>();
			for (int J = 0; J < cMain.Data.MCCount; J++)
				for (int M = 0; M < cMain.Data.TariffCount; M++)
					if (cMain.Data.MC[J].Checked && cMain.Data.Tariff[M].Checked)
					{
						Result.Add(J * cMain.Data.TariffCount + M);
						if (Captions == null) continue;
						if (cMain.Data.TariffCount == 1)
							Captions.Add(cSetting.GetCaption(2, 0, cMain.Data.MC[J].CaptionID));
						else
							Captions.Add(cSetting.GetCaption(2, 0, cMain.Data.MC[J].CaptionID) + " (" + cSetting.GetCaption(2, 0, cMain.Data.Tariff[M].CaptionID) + ")");
					}
			return Result;
		}

		//Заполнить таблицу в раскладке страницы (DataPage.FillType)
		public void FillFields(byte FillType)
		{
			int i, j;
			Label[] Bits = { lbStateBit0, lbStateBit1, lbStateBit2, lbStateBit3, lbStateBit4, lbStateBit5, lbStateBit6 };

			LoadDataErrFl = false;
			LoadDataErrDesc = "";

			lbStateCap.Text = cConst.STATE_CAP;
			for (i = 0; i < Bits.Length; i++)
			{
				Bits[i].BackColor = StateBitColor[i];
				if (cMain.Data.StateCaptionID != null && i < cMain.Data.StateCaptionID.Length)
					Bits[i].Text = cSetting.GetCaption(2, 0, cMain.Data.StateCaptionID[i]);
				else
					Bits[i].Text = i.ToString();
			}
			flpState.Visible = cMain.DataPage.ShowState;

			List<string> Captions = new List<string>();
			List<int> Channels = GetShownChannels(Captions);
			cMain.DATA_RECORD[] Records = cMain.Data.Record ?? new cMain.DATA_RECORD[0];
			bool FixDT = false;
			for (i = 0; i < Records.Length; i++)
				if (Records[i].FixDT != DateTime.MinValue) FixDT = true;
			// The page's layout: 0 - DT in rows, 1 - DT in columns, 2 - whichever gives fewer columns.
			bool DTInRows = FillType == 0 || (FillType == 2 && Records.Length >= Channels.Count);

			lvData.BeginUpdate();
			lvData.Items.Clear();
			lvData.Columns.Clear();
			StateColumn = -1;
			StateRow = -1;
			try
			{
				if (DTInRows)
				{
					lvData.Columns.Add(cConst.DT_CAP);
					if (FixDT) lvData.Columns.Add(cConst.FIX_DT_CAP);
					for (j = 0; j < Captions.Count; j++) lvData.Columns.Add(Captions[j]);
					if (cMain.DataPage.ShowState)
						StateColumn = lvData.Columns.Add(cConst.STATE_CAP).Index;
					for (i = 0; i < Records.Length; i++)
					{
						ListViewItem Lvi = new ListViewItem(DTToString(Records[i].DT));
						if (FixDT) Lvi.SubItems.Add(DTToString(Records[i].FixDT));
						for (j = 0; j < Channels.Count; j++) Lvi.SubItems.Add(ValueToString(Records[i], Channels[j]));
						if (StateColumn >= 0) Lvi.SubItems.Add(Records[i].State.ToString());
						lvData.Items.Add(Lvi);
					}
				}
				else
				{
					lvData.Columns.Add(cConst.DT_CAP);
					for (i = 0; i < Records.Length; i++) lvData.Columns.Add(DTToString(Records[i].DT));
					if (FixDT)
					{
						ListViewItem Lvi = lvData.Items.Add(cConst.FIX_DT_CAP);
						for (i = 0; i < Records.Length; i++) Lvi.SubItems.Add(DTToString(Records[i].FixDT));
					}
					for (j = 0; j < Channels.Count; j++)
					{
						ListViewItem Lvi = lvData.Items.Add(Captions[j]);
						for (i = 0; i < Records.Length; i++) Lvi.SubItems.Add(ValueToString(Records[i], Channels[j]));
					}
					if (cMain.DataPage.ShowState)
					{
						ListViewItem Lvi = lvData.Items.Add(cConst.STATE_CAP);
						StateRow = Lvi.Index;
						for (i = 0; i < Records.Length; i++) Lvi.SubItems.Add(Records[i].State.ToString());
					}
				}
			}
			catch (OutOfMemoryException)
			{
				lvData.Items.Clear();
				LoadDataErrFl = true;
				LoadDataErrDesc = cConst.ERR_OUT_OF_MEMORY_READ_MEAS_DATA_CAP;
			}
			lvData.EndUpdate();
			ResizeColumnHeaders(this, lvData, StateColumn);
		}

		/// <summary>
		/// Sizes each column to its widest text, as ucInformation does. A list hidden while it fills
		/// is shown here, after the owner has a handle, so that Mono lays out its header (ShowHeader).
		/// </summary>
		public static void ResizeColumnHeaders(Control Owner, ListView List, int FixedColumn = -1)
		{
			using (Graphics G = Graphics.FromHwnd(Owner.Handle))
				for (int i = 0; i < List.Columns.Count; i++)
				{
					float W = G.MeasureString(List.Columns[i].Text, List.Font).Width;
					if (i != FixedColumn)
						foreach (ListViewItem Lvi in List.Items)
							if (Lvi.SubItems.Count > i)
								W = Math.Max(W, G.MeasureString(Lvi.SubItems[i].Text, Lvi.Font).Width);
					List.Columns[i].Width = (int)W + 15;
				}
			List.Visible = true;
		}

		/// <summary>
		/// A page list's VisibleChanged handler: Mono leaves the header of a list filled or shown
		/// while its page is hidden or disabled (fMain hides the work area while it refills a page)
		/// blank until the list is laid out again, which ending an update does once it is shown.
		/// </summary>
		public static void ShowHeader(object sender, EventArgs e)
		{
			ListView List = (ListView)sender;
			if (!List.Visible) return;
			List.BeginUpdate();
			List.EndUpdate();
		}

		static string DTToString(DateTime DT)
		{
			if (DT == DateTime.MinValue) return "----------";
			return DT.ToString("dd.MM.yyyy HH:mm:ss");
		}

		// A value without a reading is shown as "----------", the mark ExcelData keeps as text.
		static string ValueToString(cMain.DATA_RECORD Record, int Channel)
		{
			if (Record.Value == null || Channel >= Record.Value.Length || double.IsNaN(Record.Value[Channel])) return "----------";
			try
			{
				return Record.Value[Channel].ToString(cMain.DataPage.ValueFormat);
			}
			catch (FormatException)
			{
				return Record.Value[Channel].ToString();
			}
		}

		void lvData_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			e.DrawDefault = true;
		}

		void lvData_DrawItem(object sender, DrawListViewItemEventArgs e)
		{
		}

		// A state cell is drawn as seven colour boxes, one per bit, as in the legend.
		void lvData_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
		{
			int State;
			bool IsState = (e.ColumnIndex == StateColumn) || (e.ItemIndex == StateRow && e.ColumnIndex > 0);
			if (!IsState || !int.TryParse(e.SubItem.Text, out State))
			{
				e.DrawDefault = true;
				return;
			}
			e.DrawBackground();
			int W = Math.Max(2, (e.Bounds.Width - 4) / 7);
			for (int k = 0; k < 7; k++)
			{
				Rectangle R = new Rectangle(e.Bounds.Left + 2 + k * W, e.Bounds.Top + 2, W - 1, e.Bounds.Height - 4);
				using (SolidBrush B = new SolidBrush(GetStatusColor(State, k))) e.Graphics.FillRectangle(B, R);
				e.Graphics.DrawRectangle(Pens.Gray, R);
			}
		}
	}
}
