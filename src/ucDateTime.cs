/*
 * Shows a device's clock beside the computer's clock: time zone, season, local date/time and
 * weekday, GMT date/time and weekday, and the local and GMT deviations. FillFields replaces every
 * caption with text from cConst and copies values from cMain.DT into the read-only text boxes.
 * Only the device time zone and the two seasons are decoded here; every other value arrives as a
 * ready string. ucDateTime_Resize splits the width equally between the device and computer panels
 * and stretches the lower panels across the whole control.
 */
using System;
using System.Windows.Forms;

namespace AdminTools
{
    public partial class ucDateTime : UserControl
    {
        
        /// <summary>
        /// WQL query for Win32_QuickFixEngineering rows whose HotFixID equals KB2570791; the
        /// doubled quotes in the verbatim string become literal quotes.
        /// </summary>
        private const string WMI_Querry_KB2570791 = @"select * from Win32_QuickFixEngineering where HotFixID=""KB2570791""";
        
        public ucDateTime()
        {
            InitializeComponent();
        }

        private void Is_KB2570791_Installed()
        {
            try
            {
                gbWarning.Visible = false;
            }
            catch (Exception)
            {
                this.gbWarning.Visible = false;
            }
        }

        /// <summary>
        /// Reads everything from cMain.DT, so cMain.DT must be filled before this is called. The
        /// wait cursor is set first and restored after the last field.
        /// </summary>
        public void FillFields(byte FillType)
        {
            Cursor.Current = Cursors.WaitCursor;
            UInt16 _TimeZone = 0;

            gbDevice.Text = cConst.DEVICE_CAP;
            gbSystem.Text = cConst.COMPUTER_CAP;

            gbDevLocal.Text = cConst.LOCAL_DT_CAP;
            gbSysLocal.Text = cConst.LOCAL_DT_CAP;
            
            gbDevGmt.Text = cConst.GMT_DT_CAP;
            gbSysGmt.Text = cConst.GMT_DT_CAP;

            gbDifference.Text = cConst.DT_DIFF_CAP;

            lbDevTZ.Text = cConst.TIME_ZONE_CAP;
            lbDevDlt.Text = cConst.SEASON_CAP;
            lbDevDT.Text = cConst.DT_CAP;
            lbDevGmt.Text = cConst.DT_CAP;
            lbDevWD.Text = cConst.WEEKDAY_CAP;
            lbDevGmtWD.Text = cConst.WEEKDAY_CAP;

            lbSysTZ.Text = cConst.TIME_ZONE_CAP;
            lbSysDlt.Text = cConst.SEASON_CAP;
            lbSysDT.Text = cConst.DT_CAP;
            lbSysGmt.Text = cConst.DT_CAP;
            lbSysWD.Text = cConst.WEEKDAY_CAP;
            lbSysGmtWD.Text = cConst.WEEKDAY_CAP;

            lbLocalDifference.Text = cConst.LOCAL_DT_CAP;
            lbGmtDifference.Text = cConst.GMT_DT_CAP;

            gbWarning.Text = cConst.DT_ATTENTION_CAP;
            lbWarningText.Text = cConst.DT_ATTENTION_TEXT_CAP;
            lbRecommendation.Text = cConst.DT_RECOMMENDATION_CAP;

            // BitConverter.GetBytes turns DevTZ into bytes, the first two bytes are read back as a
            // UInt16, and the & 0xFF mask keeps one byte, so the code is always 0 to 255.
            _TimeZone = System.Convert.ToUInt16(BitConverter.ToUInt16(BitConverter.GetBytes(cMain.DT.DevTZ), 0) & 0xFF);
            // Codes 0 to 75 index TIME_ZONE_NAME directly. Codes 128 to 152 have bit 7 set;
            // clearing it gives an index of 0 to 24 into TIME_ZONE_NEW_NAME, so 130 maps to entry
            // 2. Any other code leaves the box empty.
            if ((_TimeZone >= 0) && (_TimeZone < 76))
            {
                tbDevTZ.Text = cConst.TIME_ZONE_NAME[_TimeZone];
            }
            else if ((_TimeZone >= System.Convert.ToByte(128)) && (_TimeZone < System.Convert.ToByte(153)))
            {
                tbDevTZ.Text = cConst.TIME_ZONE_NEW_NAME[_TimeZone & 0x7F];
            }
            else
            {
                tbDevTZ.Text = "";
            }

            String version = Environment.Version.ToString();
            // Only values 0, 1 and 2 index DLT_NAME; anything else shows an empty box.
            if ((cMain.DT.DevDlt >= 0) && (cMain.DT.DevDlt < 3))
            {
                tbDevDlt.Text = cConst.DLT_NAME[cMain.DT.DevDlt];
            }
            else
            {
                tbDevDlt.Text = "";
            }

            tbDevDT.Text = cMain.DT.stDevDT;
            tbDevWD.Text = cMain.DT.stDevWD;

            // The computer's time zone is already a string, so it needs no lookup.
            tbSysTZ.Text = cMain.DT.stSysTZ;
            // Same 0 to 2 rule as for the device season.
            if ((cMain.DT.SysDlt >= 0) && (cMain.DT.SysDlt < 3))
            {
                tbSysDlt.Text = cConst.DLT_NAME[cMain.DT.SysDlt];
            }
            else
            {
                tbSysDlt.Text = "";
            }
            tbSysDT.Text = cMain.DT.stSysDT;
            tbSysWD.Text = cMain.DT.stSysWD;

            tbDevGmt.Text = cMain.DT.stDevGmt;
            tbDevGmtWD.Text = cMain.DT.stDevGmtWD;

            tbSysGmt.Text = cMain.DT.stSysGmt;
            tbSysGmtWD.Text = cMain.DT.stSysGmtWD;

            tbLocalDifference.Text = cMain.DT.stDiff;
            tbGmtDifference.Text = cMain.DT.stGmtDiff;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// gbDevice.Left acts as the margin, giving margin, panel, margin, panel, with the right
        /// margin left to the integer remainder. With Width 589 and Left 4: (589 - 12) / 2 = 288,
        /// and gbSystem.Left = 8 + 288 = 296.
        /// </summary>
        private void ucDateTime_Resize(object sender, EventArgs e)
        {
            this.gbDevice.Width = (this.Width - this.gbDevice.Left * 3)/2;
            this.gbSystem.Left = this.gbDevice.Left * 2 + this.gbDevice.Width;
            this.gbSystem.Width = this.gbDevice.Width;

            // Inner groups keep their left offset on both sides: 288 - 2 * 6 = 276.
            this.gbDevLocal.Width = this.gbDevice.Width - this.gbDevLocal.Left * 2;
            this.gbDevGmt.Width = this.gbDevLocal.Width;

            this.gbSysLocal.Width = this.gbSystem.Width - this.gbSysLocal.Left * 2;
            this.gbSysGmt.Width = this.gbSysLocal.Width;

            // The same rule applies to text boxes: 276 - 12 = 264. Labels copy that width so each
            // caption lines up with its box.
            this.tbDevTZ.Width = this.gbDevLocal.Width - this.tbDevTZ.Left * 2;
            this.tbDevDlt.Width = this.tbDevTZ.Width;
            this.tbDevDT.Width = this.tbDevTZ.Width;
            this.tbDevWD.Width = this.tbDevTZ.Width;

            this.lbDevTZ.Width = this.tbDevTZ.Width;
            this.lbDevDlt.Width = this.tbDevTZ.Width;
            this.lbDevDT.Width = this.tbDevTZ.Width;
            this.lbDevWD.Width = this.tbDevTZ.Width;

            this.tbDevGmt.Width = this.gbDevGmt.Width - this.tbDevGmt.Left * 2;
            this.tbDevGmtWD.Width = this.tbDevGmt.Width;

            this.lbDevGmt.Width = this.tbDevGmt.Width;
            this.lbDevGmtWD.Width = this.tbDevGmt.Width;

            this.tbSysTZ.Width = this.gbSysLocal.Width - this.tbSysTZ.Left * 2;
            this.tbSysDlt.Width = this.tbSysTZ.Width;
            this.tbSysDT.Width = this.tbSysTZ.Width;
            this.tbSysWD.Width = this.tbSysTZ.Width;

            this.lbSysTZ.Width = this.tbSysTZ.Width;
            this.lbSysDlt.Width = this.tbSysTZ.Width;
            this.lbSysDT.Width = this.tbSysTZ.Width;
            this.lbSysWD.Width = this.tbSysTZ.Width;

            this.tbSysGmt.Width = this.gbSysGmt.Width - this.tbSysGmt.Left * 2;
            this.tbSysGmtWD.Width = this.tbSysGmt.Width;

            this.lbSysGmt.Width = this.tbSysGmt.Width;
            this.lbSysGmtWD.Width = this.tbSysGmt.Width;

            // The difference panel spans the control less both margins: 589 - 8 = 581. Each half
            // is (581 - 18) / 2 = 281, and the GMT column starts at 12 + 281 = 293.
            this.gbDifference.Width = this.Width - this.gbDifference.Left * 2;
            this.lbLocalDifference.Width = (this.gbDifference.Width - this.lbLocalDifference.Left * 3) / 2;
            this.tbLocalDifference.Width = this.lbLocalDifference.Width;
            this.lbGmtDifference.Left = this.lbLocalDifference.Left * 2 + this.lbLocalDifference.Width;
            this.tbGmtDifference.Left = this.lbGmtDifference.Left;
            this.lbGmtDifference.Width = this.lbLocalDifference.Width;
            this.tbGmtDifference.Width = this.lbLocalDifference.Width;

            // The warning panel takes the difference panel's width, so the two stay aligned.
            this.gbWarning.Width = this.gbDifference.Width;
        }
    }
}
