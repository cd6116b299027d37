using System;
using System.Globalization;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Общие процедуры: сообщения пользователю, исключения приложения и разбор даты/времени
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Marks an exception that only informs the user (see fMain.ActionsAndTree.cs ThrowInfo); ExceptionCommonProc
        /// shows it as a message, every other exception as an error.
        /// </summary>
        private const string INFO_EXCEPTION = "_APPLICATION INFO EXCEPTION_";

        /// <summary>
        /// Date/time text as the device pages and editors hold it; other text is read in the current culture.
        /// </summary>
        private static readonly string[] DateTimeFormats =
            { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy H:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy", "dd.MM.yy HH:mm:ss", "dd.MM.yy" };

        /// <summary>
        /// Creates an application exception: the kind ("_APPLICATION CONTROL EXCEPTION_",
        /// "_APPLICATION INFO EXCEPTION_") goes into Source, as VisLib.Assert does with C_Assert.
        /// </summary>
        public static Exception CreateException(string message, string kind)
        {
            Exception ex = new Exception(message);
            ex.Source = kind;
            return ex;
        }

        /// <summary>Throws an application error; the caller's catch routes it to ExceptionCommonProc.</summary>
        public static void ThrowErr(string message, string kind)
        {
            throw CreateException(message, kind);
        }

        /// <summary>Throws an application notice; ExceptionCommonProc shows it as a message, not an error.</summary>
        public static void ThrowInfo(string message, string kind)
        {
            throw CreateException(message, kind);
        }

        /// <summary>Common handling of every exception caught by the forms and controls.</summary>
        public static void ExceptionCommonProc(Exception ex)
        {
            if (ex.Source == INFO_EXCEPTION)
                ShowNot(ex.Message);
            else
                ShowErr(ex.Message);
        }

        public static void ShowErr(string text)
        {
            MessageBox.Show(text, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static void ShowWar(string text)
        {
            MessageBox.Show(text, cConst.WARNING_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        public static void ShowNot(string text)
        {
            MessageBox.Show(text, cConst.INFO_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>Reads date/time text; text that is no date throws FormatException.</summary>
        public static DateTime DateTimeParse(string text)
        {
            DateTime value;
            if (DateTime.TryParseExact(text, DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value))
                return value;
            return DateTime.Parse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces);
        }

        public static bool DateTimeTryParse(string text, out DateTime value)
        {
            return DateTime.TryParseExact(text, DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value) ||
                   DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out value);
        }
    }
}
