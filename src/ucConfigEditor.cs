/*
 * Edits one value of a configuration parameter, or that same value across a chosen set of
 * parameters in a group, by showing one of several stacked editor panels. FillFields must run
 * first: it stores the group, parameter and value indexes, picks the panel from the editor type
 * found in cMain.Editor for that value, loads the current value into it and hides the rest.
 * FillSelectedValues then reads whichever panel is visible and writes the result into cMain.Config
 * for every selected parameter, optionally stepping the value from one parameter to the next, and
 * marks those parameters changed. Key and text handlers filter what can be typed into the numeric
 * boxes, reverting rejected edits to the last accepted text kept in m_Int64PreviosValue. The
 * LoadSetting flag stops those handlers and the parameter number box from reacting while
 * FillFields itself sets control text.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AdminTools
{
    /// <summary>
    /// Edit Config value
    /// </summary>
    public partial class ucConfigEditor : UserControl
    {
        #region VARIABLES
        /// <summary>
        /// True only while FillFields runs. The TextChanged handlers test it, so text set by code
        /// is neither written back to cMain.ConfigPage nor filtered, and they never index
        /// cMain.Config with indexes that are still being set.
        /// </summary>
        private bool LoadSetting = false;
        /// <summary>
        /// Indexes into cMain.Config.Group, its Parameter array and that parameter's Value array.
        /// They stay -1 until FillFields stores them, and every handler that looks up the editor
        /// type uses them, so those handlers need FillFields to have run first.
        /// </summary>
        private int GroupID = -1;
        private int ParamID = -1;
        private int ValueID = -1;

        /// <summary>
        /// Unanchored, so it matches a minus followed directly by one or more zeros anywhere in the
        /// text, such as "-0" or "-007" but not "-50". INT64 text that fits an integer pattern but
        /// also matches this rule is rejected.
        /// </summary>
        const string ZeroRule = "-{1}0+";
        /// <summary>
        /// Tried in order by the INT64 branch of tbTextEditor_TextChanged. The second pattern
        /// accepts a lone "-", so a negative number can be typed one character at a time.
        /// </summary>
        string[] IntegerPatternsList = new string[] {
            @"^[0-9]+$",				//only positive
			@"^-{1}[0-9]*$",			//positive or negative
        };
        /// <summary>
        /// Used by the DOUBLE branch. The decimal separator is a comma, and partial input such as
        /// "12," or "-" passes while typing, whereas a point never matches.
        /// </summary>
        string[] DoublePatternsList = new string[] {
            @"^[0-9]+$",                //only positive int
			@"^-{1}[0-9]*$",			//positive or negative int
			@"^[0-9]+,[0-9]*$",			//only positive with comma
			@"^-{1}[0-9]+,[0-9]*$",		//positive or negative with comma
		};
        /// <summary>
        /// Last text accepted by tbTextEditor_TextChanged and the value a rejected edit reverts to.
        /// It is shared by tbTextEditor and tbIntervalEditor, and is re-seeded from the box's own
        /// text on Enter and from the stored value in FillFields.
        /// </summary>
        private string m_Int64PreviosValue = "";
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Default
        /// </summary>
        public ucConfigEditor()
        {
            InitializeComponent();
            // Both numeric boxes get the Enter handler, so moving focus between them re-bases the
            // revert value on the box just entered rather than on the other box's text.
            tbTextEditor.Enter += new EventHandler(tbNumericEditor_Enter);
            tbIntervalEditor.Enter += new EventHandler(tbNumericEditor_Enter);
        }

        /// <summary>
        /// Takes the text of the box that gets the focus as the last accepted text, so a rejected
        /// edit reverts to that box's own text.
        /// </summary>
        private void tbNumericEditor_Enter(object sender, EventArgs e)
        {
            m_Int64PreviosValue = ((TextBox)sender).Text;
        }
        #endregion

        #region FUNCTIONS

		private void tb_Invalidated(object Sender, InvalidateEventArgs e)
		{
		}

        /// <summary>
        /// Fill editor by values
        /// </summary>
        public bool FillSelectedValues() {
			TextBox tb = new TextBox();
			tb.Invalidated += new InvalidateEventHandler(tb_Invalidated);

            //
            // Variables
            //
            int i, j;
            // Error is the single result flag. Any failed check sets it, the parameter loop stops
            // at its next condition test, and the method returns its negation, so true means every
            // selected parameter was written.
            bool Error = false;
            // CheckIndex and IndexStep carry the running combo index and its step; Int64Value,
            // DoubleValue and their steps carry the running number. They are parsed once before
            // the loop and advanced after each written parameter.
            int CheckIndex = 0;
            int IndexStep = 0;
            long Int64Value = 0;
            long Int64Step = 0;
            double DoubleValue = 0;
            double DoubleStep = 0;
            string SelectedList;

            //
            // Selected items
            //
            if (pnlNumber.Visible)
			{
                // With the number box shown, the selection is the group's number list exactly as
                // typed, e.g. "1,3,5-7". Otherwise it is only the current parameter, written as
                // ParamID plus one, so ParamID 0 gives "1".
                SelectedList = cMain.ConfigPage.Group[GroupID].ParamNum;
            }
            else
			{
                SelectedList = (ParamID + 1).ToString();
            }
            //
            // Get Integer and Step
            //
            if (pnlTextEditor.Visible && pnlIntervalEditor.Visible)
            {
                // Start and step are parsed once here, using the editor type of the current
                // parameter's value. A box holding only "-", "," or nothing is partial input and
                // counts as an error rather than as zero.
                if (tbTextEditor.Text != "-" && tbTextEditor.Text != "," && tbTextEditor.Text != "" && tbIntervalEditor.Text != "-" && tbIntervalEditor.Text != "," && tbIntervalEditor.Text != "")
                {
                    try
                    {
                        // Only INT64 and DOUBLE are parsed. STRING never reaches here, because
                        // FillFields hides the interval box for it.
                        switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].EditorType)
                        {
                            case (byte)Config.EditorType.INT64:
                                Int64Value = Int64.Parse(tbTextEditor.Text);
                                Int64Step = Int64.Parse(tbIntervalEditor.Text);
                                break;
                            case (byte)Config.EditorType.DOUBLE:
                                DoubleValue = Double.Parse(tbTextEditor.Text);
                                DoubleStep = Double.Parse(tbIntervalEditor.Text);
                                break;
                        }
                    }
                    catch
                    {
                        // A parse failure, such as a number past the Int64 range, becomes the
                        // generic fill error shown below.
                        Error = true;
                    }
                }
                else
                {
                    Error = true;
                }
            }
            // Combo stepping: the start is the highlighted entry and the step is an Int32 that may
            // be negative. If no entry is selected, or the step box is empty or just "-", it is an
            // error.
            if (pnlComboEditor.Visible && pnlIntervalEditor.Visible)
            {
                if (cbComboEditor.SelectedIndex >= 0 && tbIntervalEditor.Text != "-" && tbIntervalEditor.Text != "")
                {
                    try
                    {
                        CheckIndex = cbComboEditor.SelectedIndex;
                        IndexStep = Int32.Parse(tbIntervalEditor.Text);
                    }
                    catch
                    {
                        Error = true;
                    }
                }
                else
                {
                    Error = true;
                }
            }
            // Errors found before the loop show one generic message and return false without
            // touching any parameter.
            if (Error)
            {
                MessageBox.Show(cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return !Error;
            }
            //
            // Edit selected items
            //
            if (cMain.CheckSelItems(SelectedList, cMain.Config.Group[GroupID].Parameter.Length))
            {
                // Walks every parameter of the group and writes only those flagged in
                // cMain.SelItem. It stops as soon as Error is set, so parameters written earlier
                // in the same pass keep their new values and state.
                for (i = 0; i < cMain.Config.Group[GroupID].Parameter.Length && !Error; i++)
                {
                    // SelItem is indexed by the same 0-based position the loop uses for Parameter.
                    if (cMain.SelItem[i] == true)
                    {
                        // After FillFields at most one value panel is visible, and the branches
                        // test them in the order check, combo, text, password, date-time, list. If
                        // none is visible (ValueID below zero), nothing is written, but the
                        // parameter is still marked changed below.
                        if (pnlCheckEditor.Visible)
                        {
                            // Checkbox values are stored as "+" for checked and "-" otherwise.
                            if (chbCheckEditor.Checked)
                            {
                                cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = "+";
                            }
                            else
                            {
                                cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = "-";
                            }
                        }
                        else
                        {
                            if (pnlComboEditor.Visible)
                            {
                                if (pnlIntervalEditor.Visible)
                                {
                                    // Each selected parameter gets the running index; then the
                                    // index advances by the step and wraps within the parameter's
                                    // item count. With 4 items, start 2 and step 1, the parameters
                                    // get 2, 3, 0, 1. With start 0 and step -1 they get 0, 3, 2,
                                    // 1. An overshoot resets to 0 instead of carrying the
                                    // remainder, so start 2 with step 3 gives 2, 0, 3, 0.
                                    cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = CheckIndex.ToString();
                                    //Step
                                    CheckIndex += IndexStep;
                                    // The item count comes from each parameter's own editor, so a
                                    // parameter whose editor has fewer items wraps sooner.
                                    if (CheckIndex >= cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].Item.Length)
                                    {
                                        CheckIndex = 0;
                                    }
                                    if (CheckIndex < 0)
                                    {
                                        CheckIndex = cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].Item.Length - 1;
                                    }
                                }
                                else
                                {
                                    // Without stepping, every selected parameter gets the same
                                    // index, or an empty value if nothing is chosen.
                                    if (cbComboEditor.SelectedIndex >= 0)
                                    {
                                        cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = cbComboEditor.SelectedIndex.ToString();
                                    }
                                    else
                                    {
                                        cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = "";
                                    }
                                }
                            }
                            else
                            {
                                if (pnlTextEditor.Visible)
                                {
                                    //Interval
                                    if (pnlIntervalEditor.Visible)
                                    {
                                        // Interval mode for numbers: the limits are re-read from
                                        // each parameter's own editor, so the same running value
                                        // can be accepted for one parameter and rejected for the
                                        // next.
                                        switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].EditorType)
                                        {
                                            case (byte)Config.EditorType.INT64:
                                                //Check
                                                try
                                                {
                                                    // MaxLimit and MinLimit are strings parsed on every
                                                    // use. A limit that does not parse lands in the
                                                    // catch and reports the generic fill error.
                                                    if (Int64Value > Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                                    {
                                                        Error = true;
                                                        MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MAX_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    if (Int64Value < Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit))
                                                    {
                                                        Error = true;
                                                        MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MIN_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                catch
                                                {
                                                    Error = true;
                                                    MessageBox.Show(cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                if (!Error)
                                                {
                                                    // After writing, the value advances by the step and
                                                    // wraps to the opposite limit instead of clamping.
                                                    // With limits 1 to 5, start 4 and step 1, the
                                                    // parameters get 4, 5, 1, 2. With step -2 from 2
                                                    // they get 2, 5, 3, 1.
                                                    cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = Int64Value.ToString();
                                                    //Step
                                                    Int64Value += Int64Step;
                                                    if (Int64Value > Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                                    {
                                                        Int64Value = Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit);
                                                    }
                                                    if (Int64Value < Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit))
                                                    {
                                                        Int64Value = Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit);
                                                    }
                                                }
                                                break;
                                            case (byte)Config.EditorType.DOUBLE:
                                                //Check
                                                try
                                                {
                                                    // For DOUBLE the limit check re-parses the typed
                                                    // start text, not the running DoubleValue. From the
                                                    // second parameter on, the wrap below keeps the
                                                    // running value between the limits.
                                                    if (Double.Parse(tbTextEditor.Text) > Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                                    {
                                                        Error = true;
                                                        MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MAX_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    if (Double.Parse(tbTextEditor.Text) < Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit))
                                                    {
                                                        Error = true;
                                                        MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MIN_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                }
                                                catch
                                                {
                                                    Error = true;
                                                    MessageBox.Show(cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                if (!Error)
                                                {
                                                    // Stored through the editor's Format string, so the
                                                    // saved text follows that format, not the typed
                                                    // text. The wrap then works like the INT64 case:
                                                    // limits 0 to 10, start 8 and step 5 give 8, then
                                                    // 13, which wraps to 0.
                                                    cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = DoubleValue.ToString(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].Format);
                                                    //Step
													DoubleValue += DoubleStep;

													if (DoubleValue > Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
													{
                                                        DoubleValue = Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit);
													}
													if (DoubleValue < Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit))
													{
                                                        DoubleValue = Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit);
													}
                                                }
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // Single-value mode: every selected parameter gets the
                                        // same typed text, checked against that parameter's own
                                        // limits.
                                        switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].EditorType)
                                        {
                                            case (byte)Config.EditorType.INT64:
                                                // A box holding nothing or just "-" is incomplete
                                                // input. It is reported for the first selected
                                                // parameter, and that ends the loop.
                                                if (tbTextEditor.Text != "" && tbTextEditor.Text != "-")
                                                {
                                                    //Check
                                                    try
                                                    {
                                                        if (Int64.Parse(tbTextEditor.Text) > Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                                        {
                                                            Error = true;
                                                            MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MAX_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        if (Int64.Parse(tbTextEditor.Text) < Int64.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit))
                                                        {
                                                            Error = true;
                                                            MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MIN_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        Error = true;
                                                        MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    if (!Error)
                                                    {
                                                        // INT64 text is stored exactly as typed, not
                                                        // re-formatted, unlike the DOUBLE case below.
                                                        cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = tbTextEditor.Text;
                                                    }
                                                }
                                                else
                                                {
                                                    Error = true;
                                                    MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                break;
                                            case (byte)Config.EditorType.DOUBLE:
                                                // Nothing, a lone "-" or a lone comma is treated as
                                                // incomplete input.
                                                if (tbTextEditor.Text != "" && tbTextEditor.Text != "-" && tbTextEditor.Text != ",")
                                                {
                                                    //Check
                                                    try
                                                    {
                                                        if (Double.Parse(tbTextEditor.Text) > Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                                        {
                                                            Error = true;
                                                            MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MAX_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                        if (Double.Parse(tbTextEditor.Text) < Double.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit))
                                                        {
                                                            Error = true;
                                                            MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_MIN_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        Error = true;
                                                        MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    }
                                                    if (!Error)
                                                    {
                                                        // Parsed and re-formatted with the editor's Format,
                                                        // so the stored text can differ from what was typed.
                                                        cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = Double.Parse(tbTextEditor.Text).ToString(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].Format);
                                                    }
                                                }
                                                else
                                                {
                                                    Error = true;
                                                    MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.EDITOR_FILL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                break;
                                            // For STRING the limits are lengths: the text length
                                            // must lie between MinLimit and MaxLimit inclusive.
                                            // With limits 1 and 8, "abc" is accepted and an empty
                                            // box is rejected.
                                            case (byte)Config.EditorType.STRING:
                                                //Check
                                                if (tbTextEditor.Text.Length >= Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit) && tbTextEditor.Text.Length <= Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                                {
                                                    cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = tbTextEditor.Text;
                                                }
                                                else
                                                {
                                                    Error = true;
                                                    MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_LENGTH_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit + " " + cConst.VALUE_STRING_END_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit + " " + cConst.VALUE_STRING_SIMBOL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    if (pnlPassEditor.Visible)
                                    {
                                        // The password must match its confirmation exactly and
                                        // pass the same inclusive length limits as STRING. Both
                                        // boxes start empty after FillFields, so saving without
                                        // typing stores an empty password whenever MinLimit allows
                                        // length 0.
                                        if (tbPassEditor.Text == tbPassConfirm.Text)
                                        {
                                            //Check length
                                            if (tbPassEditor.Text.Length >= Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit) && tbPassEditor.Text.Length <= Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit))
                                            {
                                                cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = tbPassEditor.Text;
                                            }
                                            else
                                            {
                                                Error = true;
                                                MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.VALUE_LENGTH_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MinLimit + " " + cConst.VALUE_STRING_END_ERR_CAP + " " + cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].MaxLimit + " " + cConst.VALUE_STRING_SIMBOL_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                        else
                                        {
                                            Error = true;
                                            MessageBox.Show(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]) + " - " + cConst.CONFIRM_ERR_CAP, cConst.ERROR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        // The date is always stored as dd.MM.yyyy HH:mm:ss,
                                        // whatever display format FillFields gave the picker. No
                                        // limit check runs here, because the picker's MinDate and
                                        // MaxDate already bound what can be chosen.
                                        if (pnlDateTimeEditor.Visible)
                                        {
                                            //Check without limits
                                            cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = dtpDateTimeEditor.Value.ToString("dd.MM.yyyy HH:mm:ss");
                                        }
                                        else
                                        {
                                            if (pnlListEditor.Visible)
                                            {
                                                // Builds one '+' or '-' per item of the parameter's
                                                // editor, in item order. It reads lvListEditor by
                                                // the same index, so the list view filled by
                                                // FillFields must have at least as many rows as each
                                                // selected parameter's editor has items.
                                                cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value = "";
                                                for (j = 0; j < cMain.Editor[cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID].Item.Length; j++)
                                                {
                                                    if (lvListEditor.Items[j].Checked)
                                                    {
                                                        cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value += "+";
                                                    }
                                                    else
                                                    {
                                                        cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].Value += "-";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (!Error)
                        {
                            // Only a parameter written without error is marked CHANGED. If it
                            // belongs to a subgroup (SubGroup not -1), every parameter of the
                            // group with the same SubGroup number gets the same state, including
                            // parameters that were not selected.
                            cMain.Config.Group[GroupID].Parameter[i].State = (byte)Config.PStates.CHANGED;
                            //
                            //Set subparameters states as changed
                            //
                            if (cMain.Config.Group[GroupID].Parameter[i].SubGroup != -1)
                            {
                                for (j = 0; j < cMain.Config.Group[GroupID].Parameter.Length; j++)
                                {
                                    //same subgroup
                                    if (cMain.Config.Group[GroupID].Parameter[j].SubGroup == cMain.Config.Group[GroupID].Parameter[i].SubGroup)
                                    {//Set state
                                        cMain.Config.Group[GroupID].Parameter[j].State = cMain.Config.Group[GroupID].Parameter[i].State;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A selection that CheckSelItems rejects returns false without a message from this
                // method.
                Error = true;
            }
            return !Error;
        }

        /// <summary>
        /// Fill Fields by values
        /// </summary>
        public void FillFields(bool ParameterEditor, bool OneValueEditor, int GroupIndex, int ParamIndex, int ValueIndex)
        {
            int i;
            ListViewItem li = null;

            //
            // Load Localization
            //
            LoadSetting = true;
            // LoadSetting is already true at this point. The text assignments that follow,
            // including the interval reset and tbNumber, therefore pass through the TextChanged
            // handlers without writing back or filtering. Menu captions and labels are refreshed
            // on every call.
            itmSelect.Text = cConst.SELECT_CAP;
            itmUnSelect.Text = cConst.UNSELECT_CAP;
            itmSelectAll.Text = cConst.SELECT_ALL_CAP;
            itmUnSelectAll.Text = cConst.UNSELECT_ALL_CAP;
            itmSelectRevert.Text = cConst.REVERT_ALL_CAP;
            itmSelect.ToolTipText = cConst.SELECT_CAP;
            itmUnSelect.ToolTipText = cConst.UNSELECT_CAP;
            itmSelectAll.ToolTipText = cConst.SELECT_ALL_CAP;
            itmUnSelectAll.ToolTipText = cConst.UNSELECT_ALL_CAP;
            itmSelectRevert.ToolTipText = cConst.REVERT_ALL_CAP;
            lbNumber.Text = cConst.PARAM_NUM_CAP + " " + cConst.NUM_EX_CAP;
            lbIntervalEditor.Text = cConst.INTERVAL_STEP_CAP;
            lbPassConfirm.Text = cConst.CONFIRM_CAP;
            //
            // Clear interval
            //
            tbIntervalEditor.Text = "0";
            //
            // Set Vars
            //
            GroupID = GroupIndex;
            // The interval box was reset to "0" above while the indexes still held the previous
            // call's values, or -1 on the first call; LoadSetting keeps the TextChanged handler
            // from using them.
            ParamID = ParamIndex;
            ValueID = ValueIndex;
            //
            // Hide all Editors
            //
            pnlNumber.Visible = false;
            // Every panel is hidden first, so only the one chosen below is visible, plus the
            // number and interval boxes where allowed. FillSelectedValues relies on this to know
            // which editor to read.
            pnlCheckEditor.Visible = false;
            pnlComboEditor.Visible = false;
            pnlTextEditor.Visible = false;
            pnlIntervalEditor.Visible = false;
            pnlPassEditor.Visible = false;
            pnlDateTimeEditor.Visible = false;
            pnlListEditor.Visible = false;

            //
            // Number
            //
            tbNumber.Text = cMain.ConfigPage.Group[GroupID].ParamNum;
            // With a negative ValueIndex no editor is shown at all: only the number box text is
            // set and the panels are reordered.
            if (ValueID >= 0)
            {
                //
                // Detect Editor type
                //
                char[] items;
                // The editor type of this one parameter's value picks the panel. The number box,
                // and for combo and numeric types the interval box, appear only when neither
                // OneValueEditor nor ParameterEditor is set.
                switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].EditorType)
                {
                    case (byte)Config.EditorType.CHECKBOX:
                        //
                        // Set value
                        //
                        if (cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value == "+")
                        {
                            // Only "+" checks the box; any other stored text, including an empty
                            // value, leaves it unchecked.
                            chbCheckEditor.Checked = true;
                        }
                        else
                        {
                            chbCheckEditor.Checked = false;
                        }
                        //
                        // Set Localization
                        //
                        chbCheckEditor.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]);
                        //
                        // Show/Hide Editor
                        //
                        pnlNumber.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        pnlCheckEditor.Visible = true;
                        break;
                    // All four combo kinds use the drop-down, whose entries are the editor's item
                    // captions.
                    case (byte)Config.EditorType.ALL:
                    case (byte)Config.EditorType.COMBO:
                    case (byte)Config.EditorType.COMBO_INDEX:
                    case (byte)Config.EditorType.COMBO_LIST:
                        //
                        // Set value
                        //
                        cbComboEditor.Items.Clear();
                        // Entries are added in editor order, so the drop-down index equals the
                        // item index that FillSelectedValues stores.
                        for (i = 0; i < cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length; i++)
                        {
                            cbComboEditor.Items.Add(cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item[i].CaptionID));
                        }
                        cbComboEditor.SelectedIndex = -1;
                        // An empty stored value leaves nothing selected, and a stored index
                        // outside 0 to item count minus 1 is ignored. Int32.Parse is used
                        // directly, so the stored text must be an integer.
                        if (cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value != "")
                        {
                            if (Int32.Parse(cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value) >= 0 &&
                                Int32.Parse(cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value) < cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length)
                            {
                                cbComboEditor.SelectedIndex = Int32.Parse(cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value);
                            }
                        }
                        //
                        // Set Localization
                        //
                        lbComboEditor.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]);
                        //
                        // Show/Hide Editor
                        //
                        pnlNumber.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        // For combo types the number box and the interval box depend on the same
                        // condition, so they appear together or not at all.
                        pnlComboEditor.Visible = true;
                        pnlIntervalEditor.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        // The interval box holds an item step here, so its length is capped at the
                        // digit count of int.MaxValue, 10 characters.
                        tbIntervalEditor.MaxLength = int.MaxValue.ToString().Length;//Index not value
                        break;
                    case (byte)Config.EditorType.INT64:
                    case (byte)Config.EditorType.DOUBLE:
                    case (byte)Config.EditorType.STRING:
                        switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].EditorType)
                        {
                            case (byte)Config.EditorType.INT64:
                                // The text length cap comes from the widest text of the type:
                                // Int64.MinValue prints as 20 characters. The interval box shares
                                // the cap.
                                tbTextEditor.MaxLength = Int64.MinValue.ToString().Length;
                                tbIntervalEditor.MaxLength = tbTextEditor.MaxLength;
                                break;
                            case (byte)Config.EditorType.DOUBLE:
                                // DOUBLE is capped at the length of Double.MinValue's text as
                                // ToString formats it under the current culture.
                                tbTextEditor.MaxLength = Double.MinValue.ToString().Length;
                                tbIntervalEditor.MaxLength = tbTextEditor.MaxLength;
                                break;
                            case (byte)Config.EditorType.STRING:
                                // For STRING the box length is MaxLimit, matching the length check
                                // in FillSelectedValues. The interval box keeps its earlier cap
                                // but stays hidden.
                                tbTextEditor.MaxLength = Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].MaxLimit);
                                break;
                        }
                        //
                        // Set value
                        //
                        tbTextEditor.Text = m_Int64PreviosValue = cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value;
                        //
                        // Set Localization
                        //
                        lbTextEditor.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]);
                        //
                        // Show/Hide Editor
                        //
                        pnlNumber.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        // The stored value was copied into both the box and m_Int64PreviosValue
                        // just above, so the first rejected keystroke reverts to the loaded value.
                        // Stepping is offered only for INT64 and DOUBLE.
                        pnlTextEditor.Visible = true;
                        pnlIntervalEditor.Visible = ((!OneValueEditor) && (!ParameterEditor) && (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].EditorType != (byte)Config.EditorType.STRING)) ? true : false;
                        break;
                    case (byte)Config.EditorType.PASSWORD:
                        // Both password boxes are capped at MaxLimit and always start empty; the
                        // stored password is not loaded into them.
                        tbPassEditor.MaxLength = Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].MaxLimit);
                        tbPassConfirm.MaxLength = Int32.Parse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].MaxLimit);
                        //
                        //Set value
                        //
                        tbPassEditor.Text = "";
                        tbPassConfirm.Text = "";
                        //
                        // Set Localization
                        //
                        lbPassEditor.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]);
                        //
                        // Show/Hide Editor
                        //
                        pnlNumber.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        pnlPassEditor.Visible = true;
                        break;
                    case (byte)Config.EditorType.DATETIME:
                        //
                        //Set value
                        //
                        dtpDateTimeEditor.CustomFormat = cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Format;
                        //Max
                        DateTime MaxValue;
                        // Common.DateTimeTryParse decides whether a limit applies. If MaxLimit
                        // does not parse, the picker keeps whatever MaxDate an earlier call set.
                        if (Common.DateTimeTryParse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].MaxLimit, out MaxValue))
                        {
                            // For month-and-year formats the limit moves to day 1 of its month,
                            // keeping the time, so day 15 of a month becomes day 1 of that month.
                            // A picker in such a format has no day field to adjust.
                            if (IsYearMonthFormat(dtpDateTimeEditor.CustomFormat) && MaxValue.Day != 1)
                            {
                                MaxValue = new DateTime(MaxValue.Year, MaxValue.Month, 1, MaxValue.Hour, MaxValue.Minute, MaxValue.Second);//First day
                            }

                            // MaxDate below the current MinDate throws, so the old minimum is
                            // released first. The new minimum is set below.
                            if (MaxValue < dtpDateTimeEditor.MinDate)
                            {
                                dtpDateTimeEditor.MinDate = DateTimePicker.MinimumDateTime;
                            }
                            dtpDateTimeEditor.MaxDate = MaxValue;
                        }
                        //Min
                        DateTime MinValue;
                        // The minimum is applied after the maximum, so a new range lying wholly
                        // above the old one can be set: MaxDate moves up first, then MinDate. If
                        // MinLimit does not parse, the previous MinDate stays, or the released
                        // minimum from above.
                        if (Common.DateTimeTryParse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].MinLimit, out MinValue))
                        {
                            if (IsYearMonthFormat(dtpDateTimeEditor.CustomFormat) && MinValue.Day != 1)
                            {
                                MinValue = new DateTime(MinValue.Year, MinValue.Month, 1, MinValue.Hour, MinValue.Minute, MinValue.Second);//First day
                            }

                            dtpDateTimeEditor.MinDate = MinValue;
                        }

                        // The picker throws if Value falls outside MinDate to MaxDate, so a stored
                        // date is clamped first: a date above the maximum becomes the maximum, and
                        // one below the minimum becomes the minimum.
                        if (cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value != "")
                        {
                            DateTime tmpValue = Common.DateTimeParse(cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value);
                            if (tmpValue > dtpDateTimeEditor.MaxDate)
                            {
                                tmpValue = dtpDateTimeEditor.MaxDate;
                            }
                            else if (tmpValue < dtpDateTimeEditor.MinDate)
                            {
                                tmpValue = dtpDateTimeEditor.MinDate;
                            }
                            dtpDateTimeEditor.Value = tmpValue;
                        }
                        else
                        {
                            // An empty stored value starts the picker at MinLimit, parsed by
                            // Common.DateTimeParse without the first-of-month adjustment or the
                            // clamping applied above.
                            dtpDateTimeEditor.Value = Common.DateTimeParse(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].MinLimit);
                        }
                        //
                        // Set Localization
                        //
                        lbDateTimeEditor.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]);
                        //
                        // Show/Hide Editor
                        //
                        pnlNumber.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        pnlDateTimeEditor.Visible = true;
                        break;
                    // These four types share the checkbox list editor, and their values are stored
                    // as '+'/'-' strings.
                    case (byte)Config.EditorType.LIST:
                    case (byte)Config.EditorType.R1100:
                    case (byte)Config.EditorType.SB_INDICATION_WORK:
                    case (byte)Config.EditorType.SK_STATUS_WORK:
                        //
                        // Set value
                        //
                        items = cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value.ToCharArray();
                        // Adds one checkbox row per editor item. A row is checked only when the
                        // stored string is non-empty, has exactly one character per item, and has
                        // '+' at that row's position; "+-+" with three items checks rows 0 and 2.
                        lvListEditor.Items.Clear();
                        for (i = 0; i < cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length; i++)
                        {
                            li = new ListViewItem();
                            li.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item[i].CaptionID);
                            li.Checked = false;
                            if (cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value != "" && items.Length == cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length && items[i] == '+')
                            {
                                li.Checked = true;
                            }
                            lvListEditor.Items.Add(li);
                        }
                        //
                        // (for old version .ini)
                        // Clear value that has another list size except from XML
                        if (items.Length != cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length)
                        {
                            // A stored string whose length differs from the item count is cleared
                            // in cMain.Config right away, even if the editor is never saved. An
                            // empty value with a non-zero item count also takes this path and
                            // simply stays empty.
                            cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].Value = "";
                        }
                        //
                        // Show/Hide Editor
                        //
                        pnlNumber.Visible = (!OneValueEditor) && (!ParameterEditor) ? true : false;
                        pnlListEditor.Visible = true;
                        this.Refresh();
                        //
                        // Set Localization
                        //
                        lbListEditor.Text = cSetting.GetCaption((byte)cMain.CAPTION.VALUE, 0, cMain.Config.Group[GroupID].ValueCaptionID[ValueID]);
                        break;
                }
            }
            //
            // Set editor position in panel
            //
            pnlNumber.BringToFront();
            // The panels are all docked to the top, and docking stacks them by z-order, with the
            // control furthest back taking the top edge. Bringing them forward in this sequence
            // puts pnlNumber highest and pnlListEditor lowest, so the interval box sits directly
            // under the text or combo editor it steps.
            pnlCheckEditor.BringToFront();
            pnlComboEditor.BringToFront();
            pnlTextEditor.BringToFront();
            pnlIntervalEditor.BringToFront();
            pnlPassEditor.BringToFront();
            pnlDateTimeEditor.BringToFront();
            pnlListEditor.BringToFront();
            // Cleared last, so that user edits from now on reach the TextChanged handlers.
            LoadSetting = false;
		}

		#endregion
      
        #region EVENTS

		private void tbNumber_TextChanged(object sender, EventArgs e)
        {
            // Writes the typed number list straight into cMain.ConfigPage, which
            // FillSelectedValues reads as its selection. During FillFields the write is skipped,
            // so loading the text does not echo it back.
            if (!LoadSetting)
            {
				cMain.ConfigPage.Group[GroupID].ParamNum = ((TextBox)sender).Text;
			}
		}

        private void tbTextEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
			// Shared by tbTextEditor and tbIntervalEditor, and keyed on the editor type of the
			// value FillFields loaded. A key is refused by making the box ReadOnly for the rest of
			// this keystroke, so the character is not inserted; tbTextEditor_KeyUp clears ReadOnly
			// again.
			switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].EditorType)
			{
				case (byte)Config.EditorType.ALL:
				case (byte)Config.EditorType.COMBO:
				case (byte)Config.EditorType.COMBO_INDEX:
				case (byte)Config.EditorType.COMBO_LIST:
				// Combo types reach here only through the interval box, where the text is a signed
				// step. Digits, backspace, '-', '.', '$' and '#' are let through to the box, and
				// any other key is refused; tbTextEditor_TextChanged then judges the result.
				case (byte)Config.EditorType.INT64:
                    //digit, -, BackSpace allow
                    if
                    (
                           (((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                        || (e.KeyChar == '-')
                        || (e.KeyChar == '.')
                        || (e.KeyChar == '$')
                        || (e.KeyChar == '#')
                        || (e.KeyChar == (char)8))
                        || (e.KeyChar == '-')
                    )
                    {
                        //Add or Remove -
                        if ((((TextBox)sender).Text.Length > 0) && (e.KeyChar == '-'))
                        {
                            // With text present, '-' toggles a leading minus wherever the caret
                            // is, and the caret shifts so it stays beside the same digit. "123"
                            // with the caret at 2 becomes "-123" with the caret at 3, and pressing
                            // '-' again gives back "123" with the caret at 2. The typed '-' itself
                            // is refused.
                            int Pos = ((TextBox)sender).SelectionStart;
							if (((TextBox)sender).Text != "")
                            {
								// Setting Text here fires tbTextEditor_TextChanged, which checks
								// the toggled text like any other edit.
								if (((TextBox)sender).Text[0] != '-')
                                {
									((TextBox)sender).Text = "-" + ((TextBox)sender).Text;
									((TextBox)sender).ReadOnly = true;//Cancel set text
									//Inc cursor position
									Pos = Pos + 1;
                                }
                                else
                                {
									((TextBox)sender).Text = ((TextBox)sender).Text.Remove(0, 1);//Remove -
									((TextBox)sender).ReadOnly = true;

									//Dec cursor position
                                    if (Pos > 0)
                                    {
                                        Pos = Pos - 1;
                                    }
                                }
                            }
							((TextBox)sender).Select(Pos, 0);
                        }
						else
						{
							((TextBox)sender).ReadOnly = false;
						}
                    }
                    else
                    {
                        ((TextBox)sender).ReadOnly = true;
                    }
                    break;
				// DOUBLE lets through digits, Enter, backspace and '-', and a comma only if there
				// is no comma yet and the box is not empty. '.' passes this test but is then
				// refused by the ReadOnly assignment below, so the comma is the only decimal
				// separator that can be typed.
				case (byte)Config.EditorType.DOUBLE:
                    //digit, -, ',' allow
                    if
                    (
                           ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
						|| (e.KeyChar == (char)13)		//Enter
                        || (e.KeyChar == (char)8)       //BackSpace
                        || (e.KeyChar == '.')
                        || (e.KeyChar == '-')
                        || ((e.KeyChar == ',') && (((TextBox)sender).Text.IndexOf(',', 0, ((TextBox)sender).Text.Length) == -1) && (((TextBox)sender).Text.Length > 0))
                    )
                    {
                        //Add or Remove -
                        if ((e.KeyChar != '.') && (((TextBox)sender).Text.Length > 0) && (e.KeyChar == '-'))
                        {
                            // Same minus toggle and caret shift as in the INT64 branch.
                            int Pos = ((TextBox)sender).SelectionStart;
							if (((TextBox)sender).Text[0] != '-')
							{
								((TextBox)sender).Text = "-" + ((TextBox)sender).Text;
								((TextBox)sender).ReadOnly = true;//Cancel set text
								//Inc cursor position
								Pos = Pos + 1;
                            }
                            else
                            {
								((TextBox)sender).Text = ((TextBox)sender).Text.Remove(0, 1);//Remove -
								((TextBox)sender).ReadOnly = true;

								//Dec cursor position
								if (Pos > 0)
								{
									Pos = Pos - 1;
								}
							}
							((TextBox)sender).Select(Pos, 0);
						}
						else
						{
							((TextBox)sender).ReadOnly = (e.KeyChar == '.');
						}
                    }
                    else
                    {
                        ((TextBox)sender).ReadOnly = true;
                    }
                    break;
                // STRING accepts every key, and tbTextEditor_TextChanged has no STRING case, so
                // only MaxLength limits it.
                case (byte)Config.EditorType.STRING:
                    //any
                    break;
            }
        }

        /// <summary>
        /// Runs on every key release, so a ReadOnly set by KeyPress lasts for only one keystroke.
        /// </summary>
        private void tbTextEditor_KeyUp(object sender, KeyEventArgs e)
        {
            ((TextBox)sender).ReadOnly = false;
        }

        private void tbTextEditor_TextChanged(object sender, EventArgs e)
        {
            if (!(sender is TextBox) )
            {
                return;
            }
            // Skipped while FillFields sets text, because the indexes may not yet point at the
            // value being loaded.
            if (!LoadSetting)
			{
				switch (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].EditorType)
				{
                    // For combo types the box is the interval step. A '-' typed after the first
                    // character is moved to the front, so "5-3" becomes "-53". The step is then
                    // clamped strictly inside plus or minus the item count: with 4 items, "7"
                    // becomes "3" and "-9" becomes "-3".
                    case (byte)Config.EditorType.ALL:
                    case (byte)Config.EditorType.COMBO:
                    case (byte)Config.EditorType.COMBO_INDEX:
                    case (byte)Config.EditorType.COMBO_LIST:
                        //Move - to the beginning
                        if (((TextBox)sender).Text != "" && ((TextBox)sender).Text.Length > 1 && ((TextBox)sender).Text[1] == '-')
                        {
                            ((TextBox)sender).Text = ((TextBox)sender).Text.Remove(1, 1);
                            ((TextBox)sender).Text = "-" + ((TextBox)sender).Text;
                        }
                        if (((TextBox)sender).Text != "" && ((TextBox)sender).Text != "-")
                        {
                            //Limit step by items count
                            try
                            {
                                // Text that Int32.Parse cannot read is left as it is. Assigning
                                // Text here fires this handler again, which then finds the clamped
                                // value in range.
                                if (Int32.Parse(((TextBox)sender).Text) >= cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length)
                                {
                                    ((TextBox)sender).Text = (cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length - 1).ToString();
                                }
                                if (Int32.Parse(((TextBox)sender).Text) <= -cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length)
                                {
                                    ((TextBox)sender).Text = (-(cMain.Editor[cMain.Config.Group[GroupID].Parameter[ParamID].Value[ValueID].EditorID].Item.Length - 1)).ToString();
                                }
                            }
                            catch
                            {
                            }
                        }
                        break;
					case (byte)Config.EditorType.INT64:
						// An empty box is left alone and does not replace the revert value, so a
						// later rejected edit can bring back text that was deleted.
						if (((TextBox)sender).Text != "" && ((TextBox)sender).Text != String.Empty)
						{
							int PosCursor = ((TextBox)sender).SelectionStart;

							//Zero and Minus control
							while (((TextBox)sender).Text[0] == '0' && ((TextBox)sender).Text.Length > 1)
							{
								((TextBox)sender).Text = ((TextBox)sender).Text.Remove(0, 1);//Remove first symbol

								// Leading zeros are stripped one at a time until one character is
								// left, so "007" becomes "7" and "0" stays. Once the caret is past
								// position 1, it moves left with each removal.
								if (PosCursor > 1)
								{
									//Dec cursor position
									((TextBox)sender).Select(--PosCursor, 0);
								}
							}

							// Text is accepted when it fits an integer pattern and contains no
							// minus followed by zeros, and it then becomes the revert value. "-"
							// and "-12" pass; "-0" and "1-2" fail.
							for (int i = 0; i < IntegerPatternsList.Length; i++)
							{
								if (Regex.IsMatch(((TextBox)sender).Text, IntegerPatternsList[i]))
								{
									if (Regex.IsMatch(((TextBox)sender).Text, ZeroRule))
									{
										break; //Coorect value. error will save in m_Int64PreviosValue
									}

									//All right
									m_Int64PreviosValue = ((TextBox)sender).Text;
									return;
								}

							}

							//Error save
							int Delta = ((TextBox)sender).Text.Length - m_Int64PreviosValue.Length;

							((TextBox)sender).Text = m_Int64PreviosValue;

                            // A rejected edit restores the last accepted text, and the caret moves
                            // back by the growth in length. With previous "12", typing '#' at the
                            // end gives "12#" with the caret at 3; Delta is 1, so the box returns
                            // to "12" with the caret at 2.
                            if (PosCursor >= Delta)
                            {
                                ((TextBox)sender).Select(PosCursor - Delta, 0);
                            }
						}
						break;
					case (byte)Config.EditorType.DOUBLE:
						string Commured = String.Empty;
						// Same accept-or-revert scheme using DoublePatternsList, without
						// leading-zero stripping. "1,5", "12," and "-" are accepted; text with two
						// commas or a point is reverted.
						if (((TextBox)sender).Text != "" && ((TextBox)sender).Text != String.Empty)
						{
							int CursorPos = ((TextBox)sender).SelectionStart;
							Commured = ((TextBox)sender).Text;
							for (int i = 0; i < DoublePatternsList.Length; i++)
							{
								if (Regex.IsMatch(Commured, DoublePatternsList[i]))
								{
									//All right
									m_Int64PreviosValue = ((TextBox)sender).Text;

									((TextBox)sender).Select(CursorPos, 0);
									return;
								}
							}

							//Error save
							int Delta = ((TextBox)sender).Text.Length - m_Int64PreviosValue.Length;

							((TextBox)sender).Text = Commured = m_Int64PreviosValue;

                            // Caret handling on revert matches the INT64 branch.
                            if (CursorPos >= Delta)
                            {
                                ((TextBox)sender).Select(CursorPos - Delta, 0);
                            }
						}
						break;
				}
			}
        }

        /// <summary>
        /// One handler for all five menu items, told apart by sender. Select and UnSelect change
        /// only the highlighted rows, SelectAll and UnSelectAll change every row, and SelectRevert
        /// flips every row's check. Only the check marks change; cMain.Config is written later,
        /// when FillSelectedValues reads them.
        /// </summary>
        private void itmSelect_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lvListEditor.Items.Count; i++)
            {
                if ((sender == itmSelect) && (lvListEditor.Items[i].Selected))
                {
                    lvListEditor.Items[i].Checked = true;
                }
                if ((sender == itmUnSelect)  && (lvListEditor.Items[i].Selected))
                {
                    lvListEditor.Items[i].Checked = false;
                }
                if (sender == itmSelectAll)
                {
                    lvListEditor.Items[i].Checked = true;
                }
                if (sender == itmUnSelectAll)
                {
                    lvListEditor.Items[i].Checked = false;
                }
                if (sender == itmSelectRevert)
                {
                    lvListEditor.Items[i].Checked = (lvListEditor.Items[i].Checked) ? false : true;
                }
            }
        }

        private void cmListEditor_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The per-row items and their separator are shown only when at least one row is
            // highlighted; the all-row items are always shown.
            itmSelect.Visible = (lvListEditor.SelectedItems.Count > 0)?true:false;
            itmUnSelect.Visible = (lvListEditor.SelectedItems.Count > 0) ? true : false;
            itmSeparator.Visible = (lvListEditor.SelectedItems.Count > 0) ? true : false;
        }
        #endregion

        /// <summary>
        /// Exact, case-sensitive comparison against four spellings of a month-and-year format.
        /// Anything with extra parts, such as a time, returns false, so the date limits keep their
        /// day.
        /// </summary>
        private static bool IsYearMonthFormat(string format)
        {
            if (format == "MM.yyyy" || format == "mm.YYYY" || format == "mm.yyyy" || format == "MM.YYYY")
            {
                return true;
            }

            return false;
        }
    }
}
