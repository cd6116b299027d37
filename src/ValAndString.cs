/*
 * Pairs an integer value with its display text and looks pairs up in either direction across an
 * array of them.
 */
using System.Windows.Forms;

namespace AdminTools
{
    public class ValAndString
    {
        #region необходимые методы

        public int Val;
        public string Desc;

        #endregion

        #region init  
        public ValAndString(int val, string desc)
        {
            Val = val;
            Desc = desc;
        }

        /// <summary>
        /// Returns the Val of the first entry whose Desc equals text exactly, or -1 when none
        /// matches.
        /// </summary>
        public static int GetVal(ValAndString[] objs, string text)
        {
            for (int i = 0; i < objs.Length; i++)
            {
                if (objs[i].Desc == text)
                {
                    return objs[i].Val;
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns the Desc of the first entry with that Val, or an empty string when none matches.
        /// </summary>
        public static string GetDesc(ValAndString[] objs, int val)
        {
            for (int i = 0; i < objs.Length; i++)
            {
                if (objs[i].Val == val)
                {
                    return objs[i].Desc;
                }
            }
            return "";
        }
        #endregion
    }
}
