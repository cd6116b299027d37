/*
 * Shows a read-only grid of the loaded device libraries, one row per entry of
 * cSetting.DeviceDllList whose caption is not empty. On Load, DeviceTableCreate clears the shared
 * DeviceDt table, fills it in the column order given by DtColumns, binds it to the grid and
 * adjusts the column editors and sorting. Two grid events then refine the view: CustomDrawCell
 * overlays an icon on the device-type cell, and CustomColumnSort orders the date column by parsed
 * date instead of by text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AdminTools.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace AdminTools
{
    public class fDeviceTable:Form
    {
        private IContainer components;
        private DevExpress.XtraEditors.PanelControl P_Main;
        private DevExpress.XtraGrid.GridControl Grid_Devices;
        private GridView GridView_Devices;

        /// <summary>
        /// Built from the static DtColumns array, which is initialized before any instance exists;
        /// rows are cleared and rebuilt on every Load.
        /// </summary>
        public DtTable DeviceDt=new DtTable(DtColumns,0);
        public fDeviceTable()
        {
            InitializeComponent();
            // The preferred width of 1060 and the designer height are capped to the main form's
            // size, so fMain.ThisObj must already exist when this form is created.
            Width = 1060;
            if(Width>fMain.ThisObj.Width)
                Width = fMain.ThisObj.Width;
            if(Height>fMain.ThisObj.Height)
                Height = fMain.ThisObj.Height;
        }

        #region Форма
        private void fDeviceTable_Load(object sender,EventArgs e)
        {
            Text=cConst.DEVICE_TABLE;
            GridView_Devices.OptionsView.RowAutoHeight=true;
            GridView_Devices.OptionsBehavior.Editable=false;
            DeviceTableCreate();
        }
        #endregion
        #region Таблица устройств
        /// <summary>
        /// Values are written by position through the counter j, so the assignment order must match
        /// DtColumns: Num, DeviceType, Versions, DateTime, ScopDescription, Hash; adding or
        /// reordering a column means changing both places.
        /// </summary>
        void DeviceTableCreate()
        {
            DataTable Dt=DeviceDt.Dt;
            Dt.Rows.Clear();
            // Создание многострочного редактора ячейки таблицы
            RepositoryItemMemoEdit repositoryItemMemoEdit=new RepositoryItemMemoEdit();
            bool IsScop=false;
            for(int i=0;i<cSetting.DeviceDllList.Length;i++)
            {
                if(cSetting.DeviceDllList[i].DevCaption=="")
                    continue;
                Dt.Rows.Add();
                DataRow Dr=Dt.Rows[Dt.Rows.Count-1];
                int j=0;
                // The number is the row count after the add, so skipped libraries leave no gaps:
                // if the second library has an empty caption, the third one gets number 2.
                Dr[j++]=Dt.Rows.Count;
                // The leading spaces leave room for the 16-pixel icon that CustomDrawCell draws
                // over the left edge of this cell.
                Dr[j++]="      "+cSetting.DeviceDllList[i].DevCaption;
                string Versions="";
                // Devices are numbered one per line, e.g. captions A and B give "1) A" and "2) B"
                // on separate lines; the memo editor and RowAutoHeight let the row grow to show
                // them all.
                for(int k=0;k<cSetting.DeviceDllList[i].Device.Length;k++)
                {
                    if(Versions!="") Versions+="\r\n";
                    Versions+=(k+1).ToString()+") "+cSetting.DeviceDllList[i].Device[k].Caption;
                }
                Dr[j++]=Versions;
                // Without a module path, j is still advanced so that ScopDescription and Hash keep
                // their positions and the date cell stays empty.
                if(cSetting.DeviceDllList[i].ModulePath!="")
                    Dr[j++]=File.GetLastWriteTime(cSetting.DeviceDllList[i].ModulePath).ToString();
                else
                    j++;
                // IsScop becomes true if any row has a description, and only then is the column
                // shown; rows without one show "-".
                if(cSetting.DeviceDllList[i].ScopDescription!="")
                {
                    Dr[j++]=cSetting.DeviceDllList[i].ScopDescription;
                    IsScop=true;
                }
                else
                {
                    Dr[j++]="-";
                }
                Dr[j++]=cSetting.GetDeviceLibHash(cSetting.DeviceDllList[i].ModulePath);
            }
            
            Grid_Devices.DataSource=DeviceDt.Dt;
            // Width follows the digit count of the row total, e.g. 12 rows give a width of 4.
            GridView_Devices.Columns["Num"].Width=Dt.Rows.Count.ToString().Length*2;
            GridView_Devices.Columns["Versions"].ColumnEdit=repositoryItemMemoEdit;
            // Custom sort mode is what makes the grid raise CustomColumnSort for this column,
            // whose values are stored as strings.
            GridView_Devices.Columns["DateTime"].SortMode=DevExpress.XtraGrid.ColumnSortMode.Custom;
            GridView_Devices.Columns["ScopDescription"].Visible=IsScop;
            GridView_Devices.BestFitColumns();
        }
        /// <summary>
        /// Прорисовка ячеек таблицы
        /// </summary>
        private void GridView_Devices_CustomDrawCell(object sender,DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            int Row;
            if(e.Column.FieldName!="DeviceType")
                return;
            Row=GridView_Devices.GetDataSourceRowIndex(e.RowHandle);
            // Нарисовать картинку
            Image img=Resources.FolderDevice16_1;
            // The default text is drawn first, then the icon on top of it; Y + Height/2 - 8
            // centres the 16-pixel image vertically, and Handled stops the grid from painting over
            // it.
            e.DefaultDraw();
            var r1=new Rectangle(e.Bounds.X+1,e.Bounds.Y+e.Bounds.Height/2-8,16,16);    // для DPI=100%
            e.Graphics.DrawImage(img,r1);

            e.Handled=true;  // отменить прорисовку системой
        }
        /// <summary>
        /// Сортировка по дате
        /// </summary>
        private void GridView_Devices_CustomColumnSort(object sender,DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if(e.Column.FieldName!="DateTime")
                return;

            System.DateTime date1;
            System.DateTime date2;

            // Преобразовать дату
            if(!DateTime.TryParse(e.Value1.ToString(), out date1)) {
                e.Result=0;
                return;
            }
            if(!DateTime.TryParse(e.Value2.ToString(), out date2)) {
                e.Result=0;
                return;
            }
            // Вернуть результат
            e.Result=System.DateTime.Compare(date1, date2);
            e.Handled=true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the panel and grid, subscribes the Load, CustomDrawCell and CustomColumnSort
        /// handlers, and shows the form centred on its parent without a taskbar button.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources=new ComponentResourceManager(typeof(fDeviceTable));
            P_Main=new DevExpress.XtraEditors.PanelControl();
            Grid_Devices=new DevExpress.XtraGrid.GridControl();
            GridView_Devices=new GridView();
            ((ISupportInitialize)P_Main).BeginInit();
            P_Main.SuspendLayout();
            ((ISupportInitialize)Grid_Devices).BeginInit();
            ((ISupportInitialize)GridView_Devices).BeginInit();
            SuspendLayout();
            // P_Main
            P_Main.Controls.Add(Grid_Devices);
            P_Main.Dock=DockStyle.Fill;
            P_Main.Location=new Point(0,0);
            P_Main.Name="P_Main";
            P_Main.Size=new Size(832,553);
            P_Main.TabIndex=0;
            // Grid_Devices
            Grid_Devices.Dock=DockStyle.Fill;
            Grid_Devices.Location=new Point(2,2);
            Grid_Devices.MainView=GridView_Devices;
            Grid_Devices.Name="Grid_Devices";
            Grid_Devices.Size=new Size(828,549);
            Grid_Devices.TabIndex=0;
            Grid_Devices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { GridView_Devices });
            // GridView_Devices
            GridView_Devices.GridControl=Grid_Devices;
            GridView_Devices.Name="GridView_Devices";
            GridView_Devices.CustomDrawCell+=new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(GridView_Devices_CustomDrawCell);
            GridView_Devices.CustomColumnSort+=new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(GridView_Devices_CustomColumnSort);
            // fDeviceTable
            AutoScaleDimensions=new SizeF(8F,16F);
            AutoScaleMode=AutoScaleMode.Font;
            ClientSize=new Size(832,553);
            Controls.Add(P_Main);
            Icon=(Icon)resources.GetObject("$this.Icon");
            MinimizeBox=false;
            Name="fDeviceTable";
            ShowInTaskbar=false;
            StartPosition=FormStartPosition.CenterParent;
            Load+=new EventHandler(fDeviceTable_Load);
            ((ISupportInitialize)P_Main).EndInit();
            P_Main.ResumeLayout(false);
            ((ISupportInitialize)Grid_Devices).EndInit();
            ((ISupportInitialize)GridView_Devices).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Field names here are the keys used by DeviceTableCreate and both grid handlers, and
        /// their order sets the positional filling order.
        /// </summary>
        public static DtColumn[] DtColumns=new DtColumn[]
        {
            new DtColumn("Num","System.Int32","№",cConst.NUMBER,null,true),
            new DtColumn("DeviceType","System.String",cConst.DEVICE_TYPE_CAP,"",null,true),
            new DtColumn("Versions","System.String",cConst.SUPPORTED_VERSIONS,"",null,true),
            new DtColumn("DateTime","System.String",cConst.CREATION_CHANGING_DATE,"",null,true),
            new DtColumn("ScopDescription","System.String",cConst.SCOP,"",null,true),
            new DtColumn("Hash","System.String","SHA256","",null,true)
        };
    }
}
