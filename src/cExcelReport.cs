using System;
using System.Globalization;
using System.Xml.Linq;

namespace AdminTools
{
    /// <summary>
    /// Writes the current-state report of fReport as an XML spreadsheet (the SpreadsheetML format
    /// that Excel opens): a title row, a header row and one row per device.
    /// </summary>
    public class cExcelReport
    {
        public delegate bool fSetProgress(int ExecutePercent);
        /// <summary>
        /// Told the percentage done after each row; returning false stops the save, and no file is
        /// written.
        /// </summary>
        public fSetProgress SetProgress;

        /// <summary>
        /// One device row of the report: the texts shown in fReport's state list.
        /// </summary>
        public struct REPORT_STRING
        {
            public string Address;
            public string DeviceDT;
            public string DeviceType;
            public string SerialNumber;
            public string SumValue;
            public string T1Shedule;
            public string T1Value;
            public string T2Shedule;
            public string T2Value;
            public string T3Shedule;
            public string T3Value;
            public string T4Shedule;
            public string T4Value;
        }

        /// <summary>
        /// Returns false when the save was stopped or the file could not be written.
        /// </summary>
        public bool SaveReport(string FilePath, string ObjectCaption, DateTime ReportDT, REPORT_STRING[] Report)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement table = new XElement(ss + "Table");

            table.Add(Row(ss, cConst.REPORT_CE_CAP, ObjectCaption, ReportDT.ToString(CultureInfo.CurrentCulture)));
            table.Add(Row(ss, cConst.REPORT_DEVICE_ADDRESS_CAP, cConst.REPORT_DEVICE_TYPE_NAME_CAP, cConst.REPORT_DEVICE_SERIAL_CAP, cConst.DT_CAP,
                          cConst.REPORT_DEVICE_CE_S_CAP, cConst.REPORT_DEVICE_CE_T1_CAP, cConst.REPORT_DEVICE_CE_T2_CAP, cConst.REPORT_DEVICE_CE_T3_CAP, cConst.REPORT_DEVICE_CE_T4_CAP,
                          cConst.REPORT_DEVICE_TD_T1_CAP, cConst.REPORT_DEVICE_TD_T2_CAP, cConst.REPORT_DEVICE_TD_T3_CAP, cConst.REPORT_DEVICE_TD_T4_CAP));
            for (int i = 0; i < Report.Length; i++)
            {
                table.Add(Row(ss, Report[i].Address, Report[i].DeviceType, Report[i].SerialNumber, Report[i].DeviceDT,
                              Num(Report[i].SumValue), Num(Report[i].T1Value), Num(Report[i].T2Value), Num(Report[i].T3Value), Num(Report[i].T4Value),
                              Report[i].T1Shedule, Report[i].T2Shedule, Report[i].T3Shedule, Report[i].T4Shedule));
                if (this.SetProgress != null && !this.SetProgress((i + 1) * 100 / Report.Length))
                    return false;
            }

            try
            {
                new XDocument(new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                    new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss), new XAttribute("xmlns", ss),
                        new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Report"), table))).Save(FilePath);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A value that reads as a number (with a point or a comma) is written as a number.
        /// </summary>
        private static object Num(string value)
        {
            if (value != null && double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                return d;
            return value;
        }

        /// <summary>
        /// Numbers become number cells and texts text cells; null leaves the cell empty.
        /// </summary>
        private static XElement Row(XNamespace ss, params object[] values)
        {
            XElement row = new XElement(ss + "Row");
            foreach (object value in values)
            {
                XElement cell = new XElement(ss + "Cell");
                if (value is double d)
                    cell.Add(new XElement(ss + "Data", new XAttribute(ss + "Type", "Number"), d.ToString(CultureInfo.InvariantCulture)));
                else if (value != null)
                    cell.Add(new XElement(ss + "Data", new XAttribute(ss + "Type", "String"), value));
                row.Add(cell);
            }
            return row;
        }
    }
}
