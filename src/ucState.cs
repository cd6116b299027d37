using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace AdminTools
{
	public partial class ucState : UserControl
	{
		// флаг загрузки
		bool LoadSetting;

		//Панель групп состояния
		Panel pnlState;
		//Вертикальный скроллинг
		VScrollBar vScrollBar;
		//Вкладки последнего уровня
		TabControl tcState;
		//Список вкладок уровня группы
		public List<ucStateGroup> GroupList;
		
		//Конструктор без параметров
		public ucState()
		{
			GroupList = new List<ucStateGroup>();

			InitializeComponent();
		}
		
		//Деструктор
		~ucState()
		{
			//Очистка списка вкладок
			GroupList.Clear();
			GroupList = null;
		}
		
		//Заполнить поля
		public void FillFields(byte FillType)
		{
			int i;
			ucStateGroup ucStateGroup = null;
			
			// While true, tab changes made during the rebuild are not saved to ActiveGroup, and
			// the properties dialog is not opened.
			LoadSetting = true;

			//Удаление панели подменю на панели с устройствами
			if (FillType == (byte)cConst.TabFillType.REQUEST_RESPONSE_SEND)
			{		
				// Send mode hides the separator and the page-properties item.
				itmSeparator.Visible = false;
				itmProperty.Visible = false;
			}
			//Дополнительное заполнение
			if (FillType != (byte)cConst.TabFillType.REQUEST_RESPONSE_RECEIVE)
			{
				//Заполнить заголовки
				itmSelectAll.Text = cConst.SELECT_PAGE_CAP;
				itmUnSelectAll.Text = cConst.UNSELECT_PAGE_CAP;
				itmSelectRevert.Text = cConst.REVERT_PAGE_CAP;
				itmProperty.Text = cConst.PAGE_PROPERTY_CAP;
				//Заполнить подсказки
				itmSelectAll.ToolTipText = cConst.SELECT_PAGE_CAP;
				itmUnSelectAll.ToolTipText = cConst.UNSELECT_PAGE_CAP;
				itmSelectRevert.ToolTipText = cConst.REVERT_PAGE_CAP;
				itmProperty.ToolTipText = cConst.PAGE_PROPERTY_CAP;
				
				//Удаление буфера страницы
				if (pnlState != null) pnlState.Dispose();
				if (tcState != null) tcState.Dispose();
				Controls.Clear();
				// Only a fill type other than RECEIVE rebuilds the layout and GroupList from
				// cMain.State.Group. RECEIVE only refills the existing groups below.
				pnlState = null;
				tcState = null;
				GroupList.Clear();
								
				//Создание панели старшего уровня
				if (cMain.StatePage.FillType != (byte)cConst.UcStateGroupFillType.TAB_CONTROL)
				{
					//Создание панели для групп состояния
					pnlState = new Panel();
					pnlState.Parent = this;

					//Создание групп в панели состояния
					for (i = 0; i < cMain.State.Group.Length; i++)
					{
						//Добавление группы
						ucStateGroup = new ucStateGroup();
						ucStateGroup.Dock = DockStyle.Top;
						ucStateGroup.TabIndex = i;
						ucStateGroup.Parent = pnlState;
						ucStateGroup.GroupID = i;
						ucStateGroup.Show();
						// With Dock Top, a control brought to front docks below the earlier ones.
						// Groups therefore appear in creation order, each followed by its
						// splitter.
						ucStateGroup.BringToFront();
						
						//Добавление в список встроенных вкладок
						GroupList.Add(ucStateGroup);
						
						//Добавление разделителя к следующей группе
						Splitter scGroup = new Splitter();
						scGroup.Dock = DockStyle.Top;
						scGroup.MinSize = 30;
						scGroup.Height = 3;
						scGroup.Parent = pnlState;
						scGroup.Show();
						scGroup.BringToFront();
					}
					
					pnlState.Show();
				}
				//Создание вкладок для групп
				else
				{
					//Создание вкладок
					tcState = new TabControl();
					tcState.Dock = DockStyle.Fill;
					tcState.Parent = this;
					for (i = 0; i < cMain.State.Group.Length; i++)
					{
						// All tabs are created before any group, so TabPages[i] exists when group
						// i is attached.
						tcState.TabPages.Add(cSetting.GetCaption((byte)cConst.TabType.STATE, 0, cMain.State.Group[i].CaptionID));
					}
					//Добавление групп в созданные вкладки
					for (i = 0; i < cMain.State.Group.Length; i++)
					{
						ucStateGroup = new ucStateGroup();
						ucStateGroup.Dock = DockStyle.Fill;
						ucStateGroup.TabIndex = i;
						ucStateGroup.Parent = tcState.TabPages[i];
						ucStateGroup.GroupID = i;
						ucStateGroup.Show();
						ucStateGroup.BringToFront();
						
						//Добавление в список встроенных вкладок
						GroupList.Add(ucStateGroup);
					}
			
					//Добавление событий
					tcState.SelectedIndexChanged += new EventHandler(tcState_SelectedIndexChanged);
					//Запись активной группы
					tcState.SelectedIndex = cMain.StatePage.ActiveGroup;
					//Показ вкладок
					tcState.Show();
					
				}
			}
			
			//Заполнить список встроенных вкладок
			for (i = 0; i < GroupList.Count; i++)
			{
				// This runs for every fill type, including RECEIVE.
				GroupList[i].FillFields(FillType);
			}
			
			//Пересчитать размер по панели
			if (pnlState != null)
			{
				// Only the panel layout needs manual sizing. In the tab layout, groups fill their
				// pages.
				ucState_Resize(this, null);
			}
			
			LoadSetting = false;
		}

		//Изменение выделения
		public void ChangeSelection(byte SelectType)
		{
			// 0 selects all, 1 clears the selection and 2 inverts it. Other values do nothing.
			switch(SelectType)
			{
				//Выделить все
				case 0:
					itmSelectAll_Click(itmSelectAll, null);
					break;

				//Снять выделение со всех
				case 1:
					itmSelectAll_Click(itmUnSelectAll, null);
					break;

				//Обратить выделение со всех
				case 2:
					itmSelectAll_Click(itmSelectRevert, null);
					break;

				default:
					break;
			}
		}
		
		//Изменить размер относительно панели
		void ucState_Resize(object sender, EventArgs e)
		{
			int i;
			
			//Уничтожить вертикальный скроллинг
			if (vScrollBar != null)
			{
				// The scrollbar is recreated on every resize, so the old one is disposed first.
				vScrollBar.Dispose();
				vScrollBar = null;
			}

			//Изменить размеры групп относительно панели
			if (pnlState != null)
			{
				// Height is reset and rebuilt as the sum of the group and splitter heights.
				pnlState.Height = 0;
				for (i = 0; i < pnlState.Controls.Count; i++)
				{
					//Обработать группу
					if (pnlState.Controls[i].HasChildren)
					{
						//Высота группы зависит от количества полей + верхний и нижний край группы
						if (cMain.State.Group.Length > 0)
						{
							//Количество полей в группе + верхний и нижний край группы
							pnlState.Controls[i].Height = (cMain.State.Group[((ucStateGroup)pnlState.Controls[i]).GroupID].Parameter.Length 
							                               + 4) * ((ucStateGroup)pnlState.Controls[i]).RowHeight;
						}
						//Если превышает высоту панели - то по высоте панели
						if (pnlState.Controls[i].Height > ClientSize.Height - 3)
						{
							// Leaves 3 px for the splitter. For example, 10 parameters with
							// RowHeight 20 give (10+4)*20 = 280 px, cut to 397 in a 400 px client.
							pnlState.Controls[i].Height = ClientSize.Height - 3;
						}
					}
					//Прибавление высоты каждой группы
					pnlState.Height += pnlState.Controls[i].Height;
				}
				pnlState.Top = 0;
				pnlState.Left = 0;
				
				//Когда группы больше видимой части панели - создать скроллинг
				if (pnlState.Height > ClientSize.Height)
				{
					//Создание вертикального скроллинга
					vScrollBar = new VScrollBar();
					// Worked example: a 1000 px panel in a 400 px client with 4 groups (8
					// controls). Maximum is 600, LargeChange is 600/3 = 200 and SmallChange is 60.
					// Maximum then becomes 800, so the thumb can reach 601 and the whole overflow
					// can be scrolled.
					vScrollBar.Parent = this;
					vScrollBar.Dock = DockStyle.Right;
					//Max
					vScrollBar.Maximum = pnlState.Height - ClientSize.Height;
					//LargeChange
					vScrollBar.LargeChange = vScrollBar.Maximum / Math.Max(1, pnlState.Controls.Count / 2 - 1);
					//SmallChange
					vScrollBar.SmallChange = vScrollBar.Maximum / 10;
					//Max
					vScrollBar.Maximum += vScrollBar.LargeChange;
					vScrollBar.Scroll += new ScrollEventHandler(vScrollBar_Scroll);
					vScrollBar.Show();
					
					//Изменить ширину панели
					pnlState.Width = ClientSize.Width - vScrollBar.Width;
				}
				//Если не превышает по размеру панели - растянуть по панели
				else
				{
					//Изменить высоту/ширину панели
					pnlState.Height = ClientSize.Height;
					pnlState.Width = ClientSize.Width;
				}
				
				//Растянуть контейнер панели - чтобы был возможен возврат поля ввода в необходимое положение при перемещении его за пределы панели
				pnlState.Height += pnlState.Height;
			}
		}

		//Выделение всей страницы
		void itmSelectAll_Click(object sender, EventArgs e)
		{
			int i;
			
			//Выделение у панели
			if (pnlState != null)
			{
				for (i = 0; i < pnlState.Controls.Count; i++)
				{
					if (pnlState.Controls[i].HasChildren)
					{
						//Выделить все
						if (sender == itmSelectAll) ((ucStateGroup)pnlState.Controls[i]).ChangeSelection(0);
						//Снять выделение со всех
						if (sender == itmUnSelectAll) ((ucStateGroup)pnlState.Controls[i]).ChangeSelection(1);
						//Обратить выделение со всех
						if (sender == itmSelectRevert) ((ucStateGroup)pnlState.Controls[i]).ChangeSelection(2);
					}
				}
			}
			
			//Выделение у вкладок 
			if (tcState != null)
			{
				// tcState.Controls are the tab pages. Each page holds its group as its first
				// child.
				for (i = 0; i < tcState.Controls.Count; i++)
				{
					//Выделить все
					if (sender == itmSelectAll) ((ucStateGroup)tcState.Controls[i].Controls[0]).ChangeSelection(0);
					//Снять выделение со всех
					if (sender == itmUnSelectAll) ((ucStateGroup)tcState.Controls[i].Controls[0]).ChangeSelection(1);
					//Обратить выделение со всех
					if (sender == itmSelectRevert) ((ucStateGroup)tcState.Controls[i].Controls[0]).ChangeSelection(2);
				}
			}
		}

		//Выбор группы через вкладки
		void tcState_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ActiveGroup is saved only when the user switches tabs, not during FillFields.
			if (!LoadSetting)
			{
				//Запись группы
				cMain.StatePage.ActiveGroup = ((TabControl)sender).SelectedIndex;
			}
		}
		
		//Свойства закладки
		void itmProperty_Click(object sender, EventArgs e)
		{
			if (!LoadSetting)
			{
				fMain.ShowPageSetting();
			}
		}
		
		//Изменение вертикального скроллинга
		void vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			//Перерисовка панели
			if (pnlState != null)
			{
				// Scrolling moves the whole panel up by the scroll value.
				pnlState.Top = -e.NewValue;
			}
		}
		
		// функция выгрузки данных в excel
		public void ExportExcel(XLWorkbook workBook = null)
		{
			List<DtTable> dtTableList = new List<DtTable>();
			
			foreach(ucStateGroup ucstGroup in GroupList)
			{
				dtTableList.Add(ucstGroup.DtTableObj);
			}
			
			// Export order follows GroupList, which follows cMain.State.Group.
			ExcelOp.ExportExcel(dtTableList.ToArray(), cConst.ITEM_STATE_CAP, 
			                    cMain.StatePage.FillType, 
			                    ExcelOp.BookmarkExportTypes.Common, workBook);
		}
	}
}
