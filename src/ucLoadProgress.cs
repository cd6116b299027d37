using System;
using System.Windows.Forms;

namespace AdminTools
{
	/// <summary>
	/// The progress strip shown over the main window while pages load and export
	/// (cMain.CreateProgressDlg ... CloseProgressDlg); Stop asks the running job to end.
	/// </summary>
	public partial class ucLoadProgress : UserControl
	{
		// позиция в единицах полосы
		double Position;
		// шаг полосы на один вызов AddSteps(1)
		double Step = 1;

		//Конструктор
		public ucLoadProgress()
		{
			InitializeComponent();
			btnStop.Text = cConst.STOP_CAP;
		}

		//Нажата кнопка Стоп
		public bool Stop { get; private set; }

		//Заголовок выполняемого действия
		public string Caption
		{
			get { return lbCaption.Text; }
			set { lbCaption.Text = value; lbCaption.Refresh(); }
		}

		//Диапазон полосы и число шагов до её заполнения
		public void SetRange(double Maximum, double Steps)
		{
			pbProgress.Maximum = Math.Max(1, (int)Math.Ceiling(Maximum));
			Step = Steps > 0 ? pbProgress.Maximum / Steps : 0;
			Position = 0;
			pbProgress.Value = 0;
		}

		//Продвинуть полосу на Value шагов (или установить при Absolute)
		public void AddSteps(int Value, bool Absolute)
		{
			Position = (Absolute ? 0 : Position) + Value * Step;
			pbProgress.Value = Math.Max(0, Math.Min(pbProgress.Maximum, (int)Math.Round(Position)));
			pbProgress.Refresh();
		}

		void btnStop_Click(object sender, EventArgs e)
		{
			Stop = true;
			btnStop.Enabled = false;
		}
	}
}
