using ClosedXML.Excel;

namespace AdminTools
{
    /// <summary>
    /// Look of a DtTable on an Excel sheet: the table style and its caption fill.
    /// </summary>
    public class TableTheme
    {
        public static TableTheme Usual = new TableTheme(XLTableTheme.None, XLColor.LightGray);
        public static TableTheme LightBlue = new TableTheme(XLTableTheme.TableStyleLight9, XLColor.LightBlue);
        public static TableTheme Violet = new TableTheme(XLTableTheme.TableStyleLight12, XLColor.Lavender);

        public XLTableTheme XLTheme;
        public XLColor CaptionBackgroundColor;

        public TableTheme(XLTableTheme xlTheme, XLColor captionBackgroundColor)
        {
            XLTheme = xlTheme;
            CaptionBackgroundColor = captionBackgroundColor;
        }
    }
}
