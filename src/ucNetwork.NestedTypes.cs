/*
 * Supplies nested helpers for the ucNetwork control: a table of three sorting choices numbered 0
 * to 2, a comparer that orders ListView items by their text, and a record holding a module
 * setting's description and ID plus an index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using AdminTools.Properties;
using counterChanger;

namespace AdminTools
{
    public partial class ucNetwork : UserControl
    {
        private static bool ShowDllSettingFromDevicePropertiesFormFl = false;

        public static ValAndString[] SortingTypes = new ValAndString[] { new ValAndString(0, cConst.SORTING_NONE), new ValAndString(1, cConst.ASCENDING), new ValAndString(2, cConst.DESCENDING) };

        public class ListViewItemComparer : IComparer
        {
            private int ColNum;

            public SortOrder Order;

            public ListViewItemComparer()
            {
                this.ColNum = 0;

                this.Order = SortOrder.Ascending;
            }

            public ListViewItemComparer(int column, SortOrder order)
            {
                this.ColNum = column;

                this.Order = order;
            }

            /// <summary>
            /// Both arguments must be ListViewItem or the casts throw; only Descending flips the
            /// sign, so "a" against "b" is negative under Ascending or None and positive under
            /// Descending.
            /// </summary>
            public int Compare(object x, object y)
            {
                int ret = -1;

                ret = String.Compare(((ListViewItem)x).Text,
                    ((ListViewItem)y).Text);

                if (this.Order == SortOrder.Descending)
                {
                    ret *= -1;
                }

                return ret;
            }
        }

        public class DirectoryElemTagData
        {
            /// <summary>
            /// Copies TypeDescription and ID from the setting when built, and stores the index as
            /// given.
            /// </summary>
            public DirectoryElemTagData(cGroup.MODULE_SETTING elem, int index)
            {
                TypeDescription = elem.TypeDescription;
                ID = elem.ID;
                Index = index;
            }

            public string TypeDescription;

            public int ID;

            public int Index;
        }
    }
}
