/*
 * Static WinForms helpers for input boxes and message boxes. The KeyPress handlers reject unwanted
 * characters by making the TextBox read-only while it keeps its background. Other handlers rewrite
 * the text afterwards, turning it into upper-case hex or clamping it into numeric limits. The
 * remaining members show captioned message boxes, throw assertion exceptions, and cut strings down
 * to a digit prefix or a pixel width.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace AdminTools
{
    public class VisLib
    {
        /// <summary>
        /// Captions for the error, notice and warning message boxes; C_Assert marks the exceptions
        /// thrown by Assert.
        /// </summary>
        public const string C_Error = "Ошибка...";
        public const string C_Not = "Сообщение...";
        public const string С_War = "Предупреждение...";
        public const string C_Assert = "_ASSERT_";

        /// <summary>
        /// True when the pressed char equals ControlKeyChar.ctr_c or ctr_v, so these two keys get
        /// through the digit filter.
        /// </summary>
        public static bool CopyPastKeys(KeyPressEventArgs e)
        {
            if ((ControlKeyChar)e.KeyChar == ControlKeyChar.ctr_c || (ControlKeyChar)e.KeyChar == ControlKeyChar.ctr_v)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// KeyPress handler. A rejected key sets ReadOnly so the TextBox does not take that key,
        /// and the next allowed key clears ReadOnly again. Digits, '$', '#', backspace, ctr_c and
        /// ctr_v always pass; '.' passes only when dotFl is true.
        /// </summary>
        public static void TB_OnlyNum(object sender, KeyPressEventArgs e, bool dotFl = true)
        {
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) &&
                !DotKey(e, !dotFl) &&
                (e.KeyChar != '$') && (e.KeyChar != '#') &&
                ((ControlKeyChar)e.KeyChar != ControlKeyChar.backSpace) && !CopyPastKeys(e))
            {
                // Setting ReadOnly changes a TextBox's default background, so the current
                // BackColor is saved and assigned again to keep the box looking the same.
                Color color;
                color = ((TextBox)sender).BackColor;
                ((TextBox)sender).ReadOnly = true;
                ((TextBox)sender).BackColor = color;
            }
            else
            {
                ((TextBox)sender).ReadOnly = false;
            }
        }

        /// <summary>
        /// Like TB_OnlyNum, but it also accepts A-F and a-f, always accepts '.', and does not check
        /// ctr_c or ctr_v.
        /// </summary>
        public static void TB_OnlyHex(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) &&
                !DotKey(e, false) &&
                (e.KeyChar != '$') && (e.KeyChar != '#') &&
                ((ControlKeyChar)e.KeyChar != ControlKeyChar.backSpace) &&
                ((e.KeyChar < 'A') || (e.KeyChar > 'F')) &&
                ((e.KeyChar < 'a') || (e.KeyChar > 'f')))
            {
                Color color;
                color = ((TextBox)sender).BackColor;
                ((TextBox)sender).ReadOnly = true;
                ((TextBox)sender).BackColor = color;
            }
            else
            {
                ((TextBox)sender).ReadOnly = false;
            }
        }

        /// <summary>
        /// Upper-cases the hex letters a-f and leaves every other char as it is, so "1a2g" becomes
        /// "1A2g". Empty text returns at once.
        /// </summary>
        public static void TB_ControlBigHex(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "")
            {
                return;
            }

            char[] newdata = new char[((TextBox)sender).Text.Length];

            //копируем без указателей. 
            ((TextBox)sender).Text.ToCharArray(0, ((TextBox)sender).Text.Length).CopyTo(newdata, 0);

            ushort cnt = (ushort)((TextBox)sender).Text.Length;

            for (UInt16 i = 0; i < cnt; i++)
            {
                if ((newdata[i] >= 'a') && (newdata[i] <= 'f'))
                    newdata[i] = (char)((newdata[i] - 'a') + 'A');
            }

            ((TextBox)sender).Text = new string(newdata);
        }

        /// <summary>
        /// Text that is not a whole number (TB_OnlyNum lets '.', '$' and '#' through) is left as it is.
        /// </summary>
        public static void TB_ControlMaxVal(object sender, uint MaxValue)
        {
            if ((((TextBox)sender).Text != "") &&
                    UInt64.TryParse(((TextBox)sender).Text, out ulong value) && (value > MaxValue))
            {
                ((TextBox)sender).Text = Convert.ToString(MaxValue);
            }
        }

        /// <summary>
        /// The same clamp for a TextBox passed directly: "70000" with MaxValue 65535 becomes
        /// "65535".
        /// </summary>
        public static void TB_ControlMaxVal(TextBox TB, uint MaxValue)
        {
            if ((TB.Text != "") &&
                    UInt64.TryParse(TB.Text, out ulong value) && (value > MaxValue))
            {
                TB.Text = Convert.ToString(MaxValue);
            }
        }

        /// <summary>
        /// Clamps parsed text into MinValue..MaxValue and leaves text that is not an unsigned
        /// integer alone. For example, with max 100 and min 10, "5" becomes "10".
        /// </summary>
        public static void TB_ControlMaxMinVal(object sender, uint MaxValue, uint MinValue)
        {
            if (((TextBox)sender).Text != "" && UInt64.TryParse(((TextBox)sender).Text, out ulong value))
            {
                if (value > MaxValue)
                {
                    ((TextBox)sender).Text = Convert.ToString(MaxValue);
                }
                // Text is read again here because the max clamp may have just replaced it; at this
                // point it is always numeric.
                if (Convert.ToUInt64(((TextBox)sender).Text) < MinValue)
                {
                    ((TextBox)sender).Text = Convert.ToString(MinValue);
                }
            }
        }

        /// <summary>
        /// The text must be an unsigned integer, because unlike TB_ControlMaxMinVal it is parsed
        /// with Convert.ToUInt64, which throws on anything else.
        /// </summary>
        public static void Nud_ControlMaxMinVal(object sender, uint MaxValue, uint MinValue)
        {
            if (((NumericUpDown)sender).Text != "")
            {
                if (Convert.ToUInt64(((NumericUpDown)sender).Text) > MaxValue)
                {
                    ((NumericUpDown)sender).Text = Convert.ToString(MaxValue);
                }
                if (Convert.ToUInt64(((NumericUpDown)sender).Text) < MinValue)
                {
                    ((NumericUpDown)sender).Text = Convert.ToString(MinValue);
                }
            }
        }

        /// <summary>
        /// Accepts '.' only when integerNumFl is false, so callers pass true to forbid decimals.
        /// </summary>
        private static bool DotKey(KeyPressEventArgs e, bool integerNumFl)
        {
            if (integerNumFl == true)
            {
                return false;
            }
            return (e.KeyChar == '.');
        }

        /// <summary>
        /// Shows Text in a modal OK box with the error caption and the stop icon.
        /// </summary>
        public static void ShowErr(string Text)
        {
            MessageBox.Show(Text, C_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Same error box, shown with fReference as its owner window.
        /// </summary>
        public static void ShowErr(IWin32Window fReference, string Text)
        {
            MessageBox.Show(fReference, Text, C_Error, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
        }

        public static void ShowNot(string Text)
        {
            MessageBox.Show(Text, C_Not, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        public static void ShowWar(string Text)
        {
            MessageBox.Show(Text, С_War, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// True when Key equals one of the ten DigitKeyChar values.
        /// </summary>
        public static bool ControlCharNum(char Key)
        {
            if ((Key == (char)DigitKeyChar.num0) || (Key == (char)DigitKeyChar.num1) ||
                        (Key == (char)DigitKeyChar.num2) || (Key == (char)DigitKeyChar.num3) ||
                    (Key == (char)DigitKeyChar.num4) || (Key == (char)DigitKeyChar.num5) ||
                    (Key == (char)DigitKeyChar.num6) || (Key == (char)DigitKeyChar.num7) ||
                    (Key == (char)DigitKeyChar.num8) || (Key == (char)DigitKeyChar.num9))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Throws when Expression is false. Source is set to C_Assert so handlers can tell
        /// assertion failures from other exceptions.
        /// </summary>
        public static void Assert(bool Expression)
        {
            if (!Expression)
            {
                Exception ex = new Exception("Assertion Failed!");
                ex.Source = C_Assert;
                throw ex;
            }
        }

        /// <summary>
        /// Returns the index of the first char outside '0'-'9' among the first dataLen chars, or -1
        /// when all are digits. For example, "12a" gives 2.
        /// </summary>
        public static int ArrayChekOnlyNum(char[] data, int dataLen)
        {
            for (int i = 0; i < dataLen; i++)
            {
                if (data[i] < '0' || data[i] > '9')
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Tries to apply val. If the SplitContainer rejects it, val is overwritten with the
        /// current distance, so the caller ends up with a value that actually took effect.
        /// </summary>
        public static void SetSplitterDistance(SplitContainer sc, ref int val)
        {
            try
            {
                sc.SplitterDistance = val;
            }
            catch
            {
                val = sc.SplitterDistance;
            }
        }

        /// <summary>
        /// Returns the leading run of chars accepted by ControlCharNum and stops at the first other
        /// char.
        /// </summary>
        public static string GetOnlyNumPartOfString(string str)
        {
            string ret = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (!ControlCharNum(str[i]))
                {
                    break;
                }
                ret += str[i];
            }
            return ret;
        }

        /// <summary>
        /// Makes the TextBox read-only and keeps its current background.
        /// </summary>
        public static void SetReadOnlyAndDontChangeBackColor(object sender)
        {
            Color color;
            color = ((TextBox)sender).BackColor;
            ((TextBox)sender).ReadOnly = true;
            ((TextBox)sender).BackColor = color;
        }

        /// <summary>
        /// Drops the last char until the width rendered with font f is below maxWidthInPixels; no
        /// ellipsis is added. Returns an empty string when even a single char is too wide.
        /// </summary>
        public static string GetTruncatedText(string str, int maxWidthInPixels, Font f)
        {
            for (; str.Length > 0; str = str.Substring(0, str.Length - 1))
            {
                if (TextRenderer.MeasureText(str, f).Width < maxWidthInPixels)
                {
                    break;
                }
            }

            return str;
        }
    }
}
