using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace AdminTools
{
    public partial class ucData : UserControl
    {
        public DtTable DtMeasChannels;
        public void FillFields(byte p0) => throw new NotImplementedException();
        public ucDataViewer cDataView;
        public ComboBox cbDeepPeriodType;
        public ComboBox cbPeriodType;
        public ComboBox cbValueType;
        public DateTimePicker dtpEndDT;
        public DateTimePicker dtpStartDT;
        public Label lbPeriodType;
        public Label lbValueType;
        public ListView lvTariff;
        public RadioButton rbDeepAction;
        public RadioButton rbIntervalAction;
        public NumericUpDown udDeepPeriodCount;
        public NumericUpDown udPeriodCount;
    }
}
