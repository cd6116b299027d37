/*
 * Drives the configuration master's bulk exchange of parameter values between the loaded
 * configuration and a device. tv_node_walk walks the settings tree and selects each leaf. It can
 * fill the leaf's values from an XML document opened by treeview_Node_Load_From_XML, then marks
 * which parameters are Changed and may call WriteToDevice. WriteToDevice and ReadFromDevice call
 * ExecuteInterfaceAction and treat parameters still Changed afterwards as failures. On a failure
 * they ask the user (retry, abort, ignore, skip all) or, in skip-all mode, silently drop one
 * failed parameter per pass and recurse. The state they share lives in cMain: the abort flag, the
 * MasterErrorsCount budget, the parameter State fields that act as the work list, and
 * MasterWorkConfigParameterError; report lines gather in one result list that resultProcessor
 * turns into the final message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using AdminTools;


namespace AdminTools
{
    public partial class fMain : Form
    {
       

        /// <summary>
        /// Reads the current page's Changed parameters whose ParamType is not 1 and deals with any
        /// that are still Changed after the exchange. skip_all and result are passed by reference
        /// through every recursive call: skip_all switches from asking the user to silent dropping,
        /// and result gets one line per parameter given up. Skip and Ignore passes drop one
        /// parameter, plus its subgroup, before recursing, so repeated failures shrink the work
        /// list until none remain, the last parameter is dropped or the abort flag is set.
        /// </summary>
        void ReadFromDevice(ref bool skip_all,ref List<string> result)
        {
          

            // Stays true only if ExecuteInterfaceAction returns true and no target parameter is
            // still Changed afterwards; either failure sends the method into the skip or dialog
            // handling below.
            bool read_all_params = true;

            bool exist_params_to_read = false;

            // Set only when the parameter just dropped is the last parameter of the last group; it
            // then suppresses the recursive call that would otherwise handle the rest.
            bool sucssessfull_end = false;

            // A set abort flag ends this call and every pending recursion; the line added tells
            // apart an abort caused by an exhausted error budget (count below zero) from one
            // chosen by the user.
            if (cMain.ConfigManagerAbort)
            {
                // MasterErrorsCount goes below zero only through the skip-mode decrements, so a
                // negative value here means the budget ran out rather than the user pressing
                // Abort.
                if(cMain.MasterErrorsCount < 0)
                    result.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);
                else
                    result.Add(cConst.CONFIG_MASTER_ABORT_USER);

                return;
            }

            // Only parameters with ParamType other than 1 are read here. The break leaves only the
            // inner loop; the outer loop's condition stops the scan at the first group that has
            // such a parameter.
            for (int j = 0; j < cMain.Config.Group.Length && !exist_params_to_read; j++)
            {
                for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                {
                    if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != 1)
                    {
                        exist_params_to_read = true;
                        break;
                    }
                }
            }

            // Nothing to read: return without calling ExecuteInterfaceAction and without adding to
            // result.
            if (!exist_params_to_read) return;

            try
            {
                // The third argument is 0 here and 1 in WriteToDevice. A false return marks the
                // whole exchange as failed without checking individual parameters.
                if (!ExecuteInterfaceAction(cMain.SectionID, cMain.PageID, 0))
                {
                    read_all_params = false;
                }
                else
                {
                    // After a successful call, success is judged by the states: any target
                    // parameter still Changed means the read did not complete for it.
                    for (int j = 0; j < cMain.Config.Group.Length; j++)
                    {
                        for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {
                            if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != 1)
                            {
                                read_all_params = false;
                            }
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // Exceptions are shown in a message box and not rethrown, so the code below
                // continues with the flag values set before the throw.
                MessageBox.Show(ex.ToString());
            }

            // Skip-all mode: instead of opening a dialog, give up on the first failing parameter
            // and run the read again for the rest.
            if (skip_all && !read_all_params)
            {

                if (cMain.MasterErrorsCount < 0) // break (ручной или автоматический) des_cfg
                {
                    // tv_node_walk sets the budget to 10 for each leaf and every skip-mode drop
                    // lowers it by one. After 11 drops it is -1, so the twelfth failure on the
                    // same leaf aborts the whole run here.
                    cMain.ConfigManagerAbort = true;
                    return;
                }

                // skip_param limits a pass to one dropped parameter. Once it is set, the inner
                // loop of every later group breaks on its first step while the outer loop still
                // runs to the end.
                bool skip_param = false;


                for (int j = 0; j < cMain.Config.Group.Length; j++)
                {
                    for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                    {

                        if (skip_param) break;

                        if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != 1)
                        {

                            // Logs the dropped parameter as the node text, the 1-based group
                            // number with its caption, and the 1-based parameter number with its
                            // caption. For example, j = 0 and i = 2 give group 1 and parameter 3.
                            result.Add(String.Format("{5}  {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                                   tvConfig.SelectedNode.Text,
                                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                                                   j + 1,
                                                                   i + 1,
                                                                   cConst.CONFIG_MASTER_NODE,
                                                                   cConst.CONFIG_MASTER_GROUP,
                                                                   cConst.CONFIG_MASTER_PARAM));


                            // Setting UnChanged takes the parameter out of the work list, so the
                            // Changed checks in the next pass no longer count it.
                            cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;

                            // Every other parameter of the same group that shares the failed one's
                            // SubGroup is dropped and logged with it. A SubGroup of -1 is
                            // excluded, so such a parameter is dropped alone.
                            for (int z = 0; z < cMain.Config.Group[j].Parameter.Length; z++)
                            {
                                if (i != z && cMain.Config.Group[j].Parameter[z].SubGroup == cMain.Config.Group[j].Parameter[i].SubGroup && cMain.Config.Group[j].Parameter[i].SubGroup != -1)
                                {
                                    cMain.Config.Group[j].Parameter[z].State = (byte)EnumConfigParam_State.UnChanged;

                                    result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                                   tvConfig.SelectedNode.Text,
                                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[z].CaptionID),
                                                                   j + 1,
                                                                   z + 1,
                                                                   cConst.CONFIG_MASTER_NODE,
                                                                   cConst.CONFIG_MASTER_GROUP,
                                                                   cConst.CONFIG_MASTER_PARAM));
                                }
                            }

                            // Each skip-mode drop spends one unit of the budget that is checked at
                            // the top of this block.
                            cMain.MasterErrorsCount--;
                            skip_param = true;

                            // When the dropped parameter is the very last one, nothing can follow
                            // it and the recursive read is skipped.
                            if (i == cMain.Config.Group[j].Parameter.Length - 1 && j == cMain.Config.Group.Length - 1)
                            {
                                sucssessfull_end = true;
                                cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                            }

                            if (i == cMain.Config.Group[j].Parameter.Length - 1)
                                cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                            
                        }

                    }

                }

                // SaveConfigToFile is called with the device's unique key after the drop and
                // before the next pass starts.
                cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);

                // Unless the last parameter was dropped, read again for the rest. If no target
                // parameter is still Changed, the recursive call returns at the early check
                // without calling ExecuteInterfaceAction.
                if (!sucssessfull_end) ReadFromDevice(ref skip_all,ref result);

            }

            // Interactive mode. Checking the abort flag stops a flag set by a nested call from
            // opening another dialog.
            if (!read_all_params && !skip_all && !cMain.ConfigManagerAbort)
            {
                // Only Retry, Abort, Ignore and No are acted on; any other result ends the method
                // with the failing parameters still Changed.
                DialogResult dialogResult = InputBox(cConst.CONFIG_MASTER_ATTENTION, cConst.CONFIG_MASTER_EXCHANGE_ERROR);

                // Retry repeats the read with the states as they are. The later branches test
                // other values, so none of them runs after the retry returns.
                if (dialogResult == DialogResult.Retry)
                {
                    ReadFromDevice(ref skip_all,ref result);
                }
                if (dialogResult == DialogResult.Abort)
                {
                    cMain.ConfigManagerAbort = true;
                    return;
                }

                // Ignore drops the first failing parameter and its subgroup the same way skip mode
                // does, but does not spend the error budget. It then recurses, so the user is
                // asked again on the next failure.
                if (dialogResult == DialogResult.Ignore)
                {
                    bool skip_param = false;
                    for (int j = 0; j < cMain.Config.Group.Length; j++)
                    {
                        for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {

                            if (skip_param) break; ;

                            if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != 1)
                            {

                                result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                    tvConfig.SelectedNode.Text,
                                                    cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                    cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                                    j + 1,
                                                    i + 1,
                                                    cConst.CONFIG_MASTER_NODE,
                                                    cConst.CONFIG_MASTER_GROUP,
                                                    cConst.CONFIG_MASTER_PARAM)
                                    );

                                // Clearing the state before scanning siblings keeps the failed
                                // parameter itself out of the subgroup loop's results.
                                cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;

                                for (int z = 0; z < cMain.Config.Group[j].Parameter.Length; z++)
                                {
                                    if (i != z && cMain.Config.Group[j].Parameter[z].SubGroup == cMain.Config.Group[j].Parameter[i].SubGroup && cMain.Config.Group[j].Parameter[i].SubGroup != -1)
                                    {
                                        cMain.Config.Group[j].Parameter[z].State = (byte)EnumConfigParam_State.UnChanged;
                                        result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                                       tvConfig.SelectedNode.Text,
                                                                       cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                                       cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[z].CaptionID),
                                                                       j + 1,
                                                                       z + 1,
                                                                       cConst.CONFIG_MASTER_NODE,
                                                                       cConst.CONFIG_MASTER_GROUP,
                                                                       cConst.CONFIG_MASTER_PARAM));
                                    }
                                }

                                // From here on every remaining inner-loop step breaks at once, so
                                // no second parameter is dropped in this pass.
                                skip_param = true;

                                if (i == cMain.Config.Group[j].Parameter.Length - 1 && j == cMain.Config.Group.Length - 1)
                                {
                                    sucssessfull_end = true;
                                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                                }

                                if (i == cMain.Config.Group[j].Parameter.Length - 1)
                                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;

                            }
                            // This save sits inside the inner loop. It runs once for every
                            // parameter visited up to and including the dropped one, and not after
                            // skip_param ends the scan.
                            cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);

                        }

                    }

                    // As in skip mode, continue with the remaining parameters unless the last one
                    // was dropped.
                    if (!sucssessfull_end) ReadFromDevice(ref skip_all,ref result);

                }

                if (dialogResult == DialogResult.No)
                {
                    // skip_all is a reference parameter, so choosing No also switches later leaves
                    // that tv_node_walk handles with the same variable to silent skipping. Error
                    // display is turned off and the method re-enters so the skip path handles this
                    // failure.
                    skip_all = true;
                    cMain.MasterWorkShowErrors = false;
                    ReadFromDevice(ref skip_all,ref result);
                }
            }
        }

        /// <summary>
        /// Writes the current page's Changed parameters and deals with those still Changed
        /// afterwards, using the same Retry, Abort, Ignore and skip-all scheme as ReadFromDevice.
        /// last_group and last_param hold where the previous pass found a failing parameter, so a
        /// recursive pass starts its failure search there. With read_from_xml set, Changed
        /// parameters of type 1 alone do not start a write.
        /// </summary>
        void WriteToDevice(ref bool skip_all, ref List<string> result, int last_group = 0, int last_param = 0, string group_name = "", bool read_from_xml = false)
        {
            string group_caption = "";

            // to_device is used twice: first to mean there is something to write, later to mean
            // nothing is left Changed.
            bool to_device = false;
            bool start_uploader = true;
            // Same abort exit as in ReadFromDevice: record why the run stopped and return.
            if (cMain.ConfigManagerAbort)
            {
                if (cMain.MasterErrorsCount < 0)
                    result.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);
                else
                    result.Add(cConst.CONFIG_MASTER_ABORT_USER);

                return;
            }

            // Without XML input any Changed parameter starts a write; with XML input only Changed
            // parameters whose type is not 1 do. The break leaves only the inner loop, and the
            // test at the top of the outer loop ends the scan.
            for (int j = 0; j < cMain.Config.Group.Length; j++)
            {
                if(to_device) break;

                for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                {
                    if (!read_from_xml && cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType == 1)
                    {
                        to_device = true;
                        break;
                    }

                    if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != 1)
                    {
                        to_device = true;
                        break;
                    }
                }

            }

            if (!to_device) return;
            


            try
            {
                // Action 1 is passed here, where ReadFromDevice passes 0. A false return fails the
                // pass without searching for a parameter, so last_group and last_param keep the
                // values passed in.
                if (!ExecuteInterfaceAction(cMain.SectionID, cMain.PageID, 1))
                {
                    start_uploader = false;
                }
                else
                {
                    // The failure search resumes at last_group and last_param, and groups after
                    // the first start at parameter 0. Example: last_group = 1 and last_param = 5
                    // scan group 1 from parameter 5, then group 2 from parameter 0.
                    for (int j = last_group; j < cMain.Config.Group.Length; j++)
                    {
                        if(!start_uploader)
                           break;

                        if (j != last_group) last_param = 0;

                        for (int i = last_param; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {
                            // Parameters of type 0 do not count as failures in this search, even
                            // when still Changed.
                            if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != 0)
                            {
                                // Records the first failing parameter so a later recursion resumes
                                // from it; the outer loop then stops at its start_uploader test.
                                start_uploader = false;
                                last_group = j;
                                last_param = i;

                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            if (skip_all && !start_uploader)
            {
                // Same budget check as in ReadFromDevice: a negative count turns skip mode into an
                // abort.
                if (cMain.MasterErrorsCount < 0) // break (ручной или автоматический) des_cfg
                {
                    cMain.ConfigManagerAbort = true;
                    return;
                }
                bool skip_param = false;

                // A first slot above -1 makes the code drop the group and parameter index pair
                // stored in MasterWorkConfigParameterError instead of searching for the first
                // Changed parameter. Afterwards the first slot is set back to -1, so each stored
                // pair is used once.
                if (cMain.MasterWorkConfigParameterError[0] > -1)
                {
                    int j = cMain.MasterWorkConfigParameterError[0];
                    int i = cMain.MasterWorkConfigParameterError[1];

                    // The stored indices are used without range checks, so they must point inside
                    // the current configuration.
                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;

                    result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                               tvConfig.SelectedNode.Text,
                                               cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                               cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                               j + 1,
                                               i + 1, cConst.CONFIG_MASTER_NODE,
                                               cConst.CONFIG_MASTER_GROUP,
                                               cConst.CONFIG_MASTER_PARAM));




                    // Dropping the stored parameter spends one unit of the budget, as the
                    // search-based drop below does.
                    cMain.MasterErrorsCount--;

                    for (int z = 0; z < cMain.Config.Group[j].Parameter.Length; z++)
                    {
                        if (i != z && cMain.Config.Group[j].Parameter[z].SubGroup == cMain.Config.Group[j].Parameter[i].SubGroup && cMain.Config.Group[j].Parameter[i].SubGroup != -1)
                        {
                            cMain.Config.Group[j].Parameter[z].State = (byte)EnumConfigParam_State.UnChanged;

                            result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                         tvConfig.SelectedNode.Text,
                                         cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                         cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[z].CaptionID),
                                         j + 1,
                                         z + 1,
                                         cConst.CONFIG_MASTER_NODE,
                                         cConst.CONFIG_MASTER_GROUP,
                                         cConst.CONFIG_MASTER_PARAM));
                        }
                    }

                    // SaveConfigToFile is called right after this drop, as in every drop path.
                    cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);

                    cMain.MasterWorkConfigParameterError[0] = -1;

                }
                else
                {

                    // Fallback: drop the first Changed parameter whose type is not 0.
                    // group_caption is reassigned for every group the outer loop visits, so
                    // afterwards it holds the last group's caption, and that is what the recursive
                    // call receives.
                    for (int j = 0; j < cMain.Config.Group.Length; j++)
                    {

                        group_caption = cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID);

                        for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {
                            if(skip_param) break;

                            if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed)
                            {
                                // The condition comes down to ParamType != 0, the same test the
                                // failure search above uses.
                                if (cMain.Config.Group[j].Parameter[i].ParamType != 0 || cMain.Config.Group[j].Parameter[i].ParamType == 1)
                                {

                                    result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                   tvConfig.SelectedNode.Text,
                                                   group_caption,
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                                   j + 1,
                                                   i + 1,
                                                   cConst.CONFIG_MASTER_NODE,
                                                   cConst.CONFIG_MASTER_GROUP,
                                                   cConst.CONFIG_MASTER_PARAM));

                                    cMain.MasterErrorsCount--;
                                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;

                                    for (int z = 0; z < cMain.Config.Group[j].Parameter.Length; z++)
                                    {
                                        if (i != z && cMain.Config.Group[j].Parameter[z].SubGroup == cMain.Config.Group[j].Parameter[i].SubGroup && cMain.Config.Group[j].Parameter[i].SubGroup != -1)
                                        {
                                            cMain.Config.Group[j].Parameter[z].State = (byte)EnumConfigParam_State.UnChanged;

                                            result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                tvConfig.SelectedNode.Text,
                                                cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[z].CaptionID),
                                                j + 1,
                                                z + 1,
                                                cConst.CONFIG_MASTER_NODE,
                                                cConst.CONFIG_MASTER_GROUP,
                                                cConst.CONFIG_MASTER_PARAM)
                                    );
                                        }
                                    }

                                    // SaveConfigToFile is called once per dropped parameter, after
                                    // its subgroup has been cleared.
                                    cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);
                                    skip_param = true;


                                }




                            }


                        }
                    }
                }
                // Recurse only while any parameter, of any type, is still Changed. The call passes
                // the saved position but not read_from_xml, so the recursive pass takes its
                // default of false.
                to_device = true;

                for (int j = 0; j < cMain.Config.Group.Length;j++ )
                {
                    if(!to_device) break;

                    for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                    {
                        if (!to_device) break;
                        if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed)
                        {
                            to_device = false;
                            break;
                        }
                    }
                }

                if (!to_device)
                    WriteToDevice(ref skip_all, ref result,last_group,last_param, group_caption);
                
            }


            // Interactive mode, as in ReadFromDevice; a flag set by a nested call stops another
            // dialog from opening.
            if (!start_uploader && !skip_all && !cMain.ConfigManagerAbort)
            {
                // Only Retry, Abort, Ignore and No are acted on; any other result leaves the
                // failing parameters Changed.
                DialogResult dialogResult = InputBox(cConst.CONFIG_MASTER_ATTENTION, cConst.CONFIG_MASTER_EXCHANGE_ERROR);

                if (dialogResult == DialogResult.Retry)
                {
                    // Retry resumes the failure search from the stored position without changing
                    // any state.
                    WriteToDevice(ref skip_all, ref result, last_group, last_param, group_caption);
                }
                if (dialogResult == DialogResult.Abort)
                {
                    cMain.ConfigManagerAbort = true;
                    return;
                }

                // Ignore picks the parameter to drop the same way skip mode does, checking the
                // stored error index first, but never lowers MasterErrorsCount.
                if (dialogResult == DialogResult.Ignore)
                {
                    bool skip_param = false;

                    if (cMain.MasterWorkConfigParameterError[0] > -1)
                    {
                        int j = cMain.MasterWorkConfigParameterError[0];
                        int i = cMain.MasterWorkConfigParameterError[1];

                        cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                        result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                   tvConfig.SelectedNode.Text,
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                                   j + 1,
                                                   i + 1,
                                                   cConst.CONFIG_MASTER_NODE,
                                                   cConst.CONFIG_MASTER_GROUP,
                                                   cConst.CONFIG_MASTER_PARAM)

                                    );

                        for (int z = 0; z < cMain.Config.Group[j].Parameter.Length; z++)
                        {
                            if (i != z && cMain.Config.Group[j].Parameter[z].SubGroup == cMain.Config.Group[j].Parameter[i].SubGroup && cMain.Config.Group[j].Parameter[i].SubGroup != -1)
                            {
                                cMain.Config.Group[j].Parameter[z].State = (byte)EnumConfigParam_State.UnChanged;
                                result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                   tvConfig.SelectedNode.Text,
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[z].CaptionID),
                                                   j + 1,
                                                   z + 1,
                                                   cConst.CONFIG_MASTER_NODE,
                                                   cConst.CONFIG_MASTER_GROUP,
                                                   cConst.CONFIG_MASTER_PARAM)
                                    );
                            }
                        }

                        cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);

                        // Reset so the stored index is not applied again by a later Ignore or skip
                        // pass.
                        cMain.MasterWorkConfigParameterError[0] = -1;
                    }
                    else
                    {


                        for (int j = 0; j < cMain.Config.Group.Length; j++)
                        {

                            group_caption = cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID);


                            for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                            {
                                if (skip_param) break;

                                if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed)
                                {
                                    // Again equivalent to ParamType != 0, matching the failure
                                    // search.
                                    if (cMain.Config.Group[j].Parameter[i].ParamType != 0 || cMain.Config.Group[j].Parameter[i].ParamType == 1)
                                    {


                                        result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                        tvConfig.SelectedNode.Text,
                                                        group_caption,
                                                        cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                                        j + 1,
                                                        i + 1,
                                                        cConst.CONFIG_MASTER_NODE,
                                                        cConst.CONFIG_MASTER_GROUP,
                                                        cConst.CONFIG_MASTER_PARAM)
                                        );

                                        cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;

                                        for (int z = 0; z < cMain.Config.Group[j].Parameter.Length; z++)
                                        {
                                            if (i != z && cMain.Config.Group[j].Parameter[z].SubGroup == cMain.Config.Group[j].Parameter[i].SubGroup && cMain.Config.Group[j].Parameter[i].SubGroup != -1)
                                            {
                                                cMain.Config.Group[j].Parameter[z].State = (byte)EnumConfigParam_State.UnChanged;
                                                result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                   tvConfig.SelectedNode.Text,
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[z].CaptionID),
                                                   j + 1,
                                                   z + 1,
                                                   cConst.CONFIG_MASTER_NODE,
                                                   cConst.CONFIG_MASTER_GROUP,
                                                   cConst.CONFIG_MASTER_PARAM)
                                    );
                                            }
                                        }



                                        cMain.SaveConfigToFile(0, cMain.DeviceDesc.UniqueKey);
                                        skip_param = true;
                                    }
                                }


                            }
                        }

                    }

                    // As in skip mode, recurse only while some parameter is still Changed.
                    to_device = true;
                    for (int j = 0; j < cMain.Config.Group.Length; j++)
                    {
                        if (!to_device) break;

                        for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {
                            if (!to_device) break;
                            if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed)
                            {
                                to_device = false;
                                break;
                            }
                        }
                    }

                    // The recursion keeps last_group and last_param from this pass and the last
                    // group caption collected above.
                    if (!to_device) WriteToDevice(ref skip_all, ref result, last_group, last_param, group_caption);
                }

                if (dialogResult == DialogResult.No)
                {
                    skip_all = true;
                    cMain.MasterWorkShowErrors = false;
                    // No switches to skip-all mode for the rest of the shared run and re-enters so
                    // the skip path handles this failure.
                    WriteToDevice(ref skip_all, ref result, last_group, last_param, group_caption);
                }


            }


        }



        /// <summary>
        /// Recursively walks _tn's children. For each leaf it selects the leaf in tvConfig, can
        /// overwrite cMain.Config values from xDoc, sets each parameter's State for the exchange,
        /// and with send_to_device calls WriteToDevice. restoreWriting keeps existing states,
        /// adding to them rather than recomputing. selNodes limits the walk to leaves whose text is
        /// a key and caps how many parameters of groups over 200 take part. After each child,
        /// parameters still Changed go to result when result is not null.
        /// </summary>
        private void tv_node_walk(TreeNode _tn, XmlDocument xDoc, ref bool skip_all, ref List<string> result,
            bool restoreWriting = false, bool send_to_device = false, bool read_from_xml = false, bool _abort = false,
            Dictionary<string, int> selNodes = null)
        {
       
            // Set when the leaf's XML data is missing or differs in shape from the configuration.
            // It is checked after states are assigned, to ask whether to continue.
            bool exceptionParamNames = false;

            // The abort check runs before the walk and before each child, but only when a result
            // list was given; with a null result both the abort exit and the closing log step are
            // skipped.
            if (cMain.ConfigManagerAbort && result != null)
            {
                if (cMain.MasterErrorsCount < 0)
                    result.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);
                else
                    result.Add(cConst.CONFIG_MASTER_ABORT_USER);

                return;
            }

            // Children are visited in tree order, and an abort found at any child stops the
            // remaining siblings.
            foreach (TreeNode tn in _tn.Nodes)
            {
                if (cMain.ConfigManagerAbort && result != null)
                {
                    if (cMain.MasterErrorsCount < 0)
                        result.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);
                    else
                        result.Add(cConst.CONFIG_MASTER_ABORT_USER);

                    return;
                }

                // Inner nodes are walked depth first with the same arguments; only leaves are
                // processed.
                if (tn.Nodes.Count > 0)
                {
                    tv_node_walk(tn, xDoc, ref skip_all, ref result, restoreWriting, send_to_device, read_from_xml, _abort, selNodes);
                }
                else // leaf
                {
                    // With a selection dictionary, leaves whose text is not a key are skipped
                    // entirely, including the log step at the end of this iteration.
                    if (selNodes != null && selNodes.ContainsKey(tn.Text) == false)
                        continue;

                    // Each processed leaf starts with a fresh error budget of 10 for skip-mode
                    // drops in WriteToDevice and ReadFromDevice.
                    cMain.MasterErrorsCount = 10;
                    exceptionParamNames = false;

                    // выделить текущий лист
                    tvConfig.SelectedNode = tn;

                    // The XML must hold, under its root, a node element named after the leaf text.
                    // Its children must mirror the groups, parameters and value columns of
                    // cMain.Config, because values are matched by position and not by name.
                    if (read_from_xml)
                    {
                            // искать обновляемое дерево в файле REG, оно должно присутствовать в списке
                        
                            System.Xml.XmlNode node = xDoc.DocumentElement.SelectSingleNode("node[@name = '" + tn.Text + "']");
                            
                            if (node == null) // нет dataset - ошибка
                            {
                                exceptionParamNames = true;
                            }
                        
                        
                            // обновить параметы running... 
                        else for (int j = 0; j < cMain.Config.Group.Length; j++) // группы в поддереве: running, flash
                        {
                            // The for loop here is the else branch of the null test above, so it
                            // runs only when the element was found. A group count mismatch ends
                            // the loop, a parameter count mismatch skips that group, and a column
                            // count mismatch skips that parameter, so values are only written
                            // where the counts agree.
                            if(cMain.Config.Group.Length != node.ChildNodes.Count)
                            {
                                exceptionParamNames = true;
                                break;
                            }

                            for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++) // параметры в группе: идентификаторы, пароли и т.д.
                            {
                                if (cMain.Config.Group[j].Parameter.Length != node.ChildNodes[j].ChildNodes.Count)
                                {
                                    exceptionParamNames = true;
                                    break;
                                }

                                for (int z = 0; z < cMain.Config.Group[j].Parameter[i].Value.Length; z++) // колонки значений в параметре: значение параметра и описание
                                {
                                    if (cMain.Config.Group[j].Parameter[i].Value.Length != node.ChildNodes[j].ChildNodes[i].ChildNodes.Count)
                                    {
                                        exceptionParamNames = true;
                                        break;
                                    }

                                    // The text is taken as is; the null-coalescing keeps a null
                                    // from being stored as the value.
                                    string value = node.ChildNodes[j].ChildNodes[i].ChildNodes[z].InnerText ?? ""; // текущий узел - значение
                                    // Columns whose editor has EditorType 8 go through Decrypt
                                    // before they are assigned; all other columns are copied
                                    // unchanged.
                                    if (cMain.Editor[cMain.Config.Group[j].Parameter[i].Value[z].EditorID].EditorType == 8)
                                    {
                                        value = Decrypt(value);
                                        cMain.Config.Group[j].Parameter[i].Value[z].Value = value;
                                    }
                                    else
                                        cMain.Config.Group[j].Parameter[i].Value[z].Value = value;

                                }

                            }

                        }
                    }
                    // распределение параметров на состояния - Unchanged
                    for (int j = 0; j < cMain.Config.Group.Length; j++)
                    {
                        // The cap from selNodes matters only for groups with more than 200
                        // parameters. For example, a 256-parameter group with selNodes value 16
                        // keeps parameters 0 to 15 and marks 16 to 255 UnChanged.
                        int maxParamCount = cMain.Config.Group[j].Parameter.Length;
                        if (selNodes != null && selNodes.ContainsKey(tn.Text))
                            maxParamCount = selNodes[tn.Text];

                        // при записи с/ч счетчиков с параметрами вида
                        // 8  32  ""   ""  true   15
                        // пропускать параметры, которые не заполнены (как при каналах GPRS&GSM) - за исключением  вида
                        // 2  1 "" true
                        bool cce805 = false;
                        // Enables the empty-entry checks for the three named modules, and only on
                        // the leaf named Parameters whose parent is the digital-interface meter
                        // node, in either of the two caption languages shown.
                        if (cGroup.ActiveModule.ModuleName == "ce805" || cGroup.ActiveModule.ModuleName == "uspd164_01m_un" || cGroup.ActiveModule.ModuleName == "CE805M")
                        {
                            if (tvConfig.SelectedNode.Text == "Параметры" && tvConfig.SelectedNode.Parent != null && tvConfig.SelectedNode.Parent.Text == "Счетчики с цифровым интерфейсом")
                                cce805 = true;
                            if (tvConfig.SelectedNode.Text == "Parameters" && tvConfig.SelectedNode.Parent != null && tvConfig.SelectedNode.Parent.Text == "Meters with digital interface")
                                cce805 = true;
                        }

                        for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {
                            if (selNodes != null && selNodes.ContainsKey(tn.Text) && cMain.Config.Group[j].Parameter.Length > 200 && i >= maxParamCount)
                            {
                                // Parameters past the cap are set UnChanged and skipped, so no
                                // branch below can mark them Changed.
                                cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                                continue;
                            }
                            // проверка и соответствующие действия при записи в счетчик - не заполнены параметры, и т.п.
                            bool upload_apply = true;
                            if (cce805)
                            {
                                // Group 0 entries are checked by CheckCounterToUpload, which may
                                // set the parameter UnChanged or rewrite its first column. Group 1
                                // entries whose first column is "1" and second column is empty are
                                // excluded.
                                if (j == 0) upload_apply = CheckCounterToUpload(j, i);
                                if (j == 1 && cMain.Config.Group[j].Parameter[i].Value[0].Value == "1" && cMain.Config.Group[j].Parameter[i].Value[1].Value == "") upload_apply = false;
                            }

                            if (!restoreWriting) // первый вход - с изменением состояний, чтобы не записывать груды ненужных параметров
                            {
                                // On a first pass the state is fully recomputed. Parameters that
                                // are neither Editor nor EditorList become Changed when
                                // upload_apply allows it; all others become UnChanged.
                                if (
                                    (cMain.Config.Group[j].Parameter[i].ParamType != (byte)EnumConfigParam_Type.Editor /* читать из устройства */ &&
                                      cMain.Config.Group[j].Parameter[i].ParamType != (byte)EnumConfigParam_Type.EditorList /* редактирование параметра можно инициировать  - в том числе - и со списка */
                                    ) 
                                    &&
                                     upload_apply
                                   )
                                {
                                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.Changed;
                                }
                                else
                                {
                                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                                }

                                // Editor parameters are then decided again unless the values came
                                // from XML: they become Changed only if every value column is
                                // non-empty. Values "5" and "" give UnChanged. With read_from_xml
                                // set they keep the UnChanged given above.
                                if (cMain.Config.Group[j].Parameter[i].ParamType == (byte)EnumConfigParam_Type.Editor && upload_apply && !read_from_xml)
                                {
                                    bool read = true;

                                    for (int k = 0; k < cMain.Config.Group[j].Parameter[i].Value.Length; k++)
                                    {
                                        if (cMain.Config.Group[j].Parameter[i].Value[k].Value.Length <= 0) read = false;
                                    }

                                    if (read)
                                        cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.Changed;
                                    else
                                        cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                                }


                            }
                            else // второй вход - без изменения состояний, очистить только error
                            {
                                // On a repeat pass states are only raised. A parameter that is
                                // neither Editor nor EditorList becomes Changed unless it is in
                                // Error or excluded by upload_apply; otherwise it keeps its
                                // current state, so Error stays Error.
                                if ( (cMain.Config.Group[j].Parameter[i].State != (byte)EnumConfigParam_State.Error && 
                                      cMain.Config.Group[j].Parameter[i].ParamType != (byte)EnumConfigParam_Type.Editor /* читать из устройства */ &&
                                      cMain.Config.Group[j].Parameter[i].ParamType != (byte)EnumConfigParam_Type.EditorList /* редактирование параметра можно инициировать  - в том числе - и со списка */
                                      )
                                      &&
                                      upload_apply
                                     )
                                {
                                    cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.Changed;
                                }

                                // Editor parameters follow the same all-columns-filled rule as on
                                // the first pass.
                                if (cMain.Config.Group[j].Parameter[i].ParamType == (byte)EnumConfigParam_Type.Editor && upload_apply && !read_from_xml)
                                {

                                    bool read = true;

                                    for (int k = 0; k < cMain.Config.Group[j].Parameter[i].Value.Length; k++)
                                    {
                                        if (cMain.Config.Group[j].Parameter[i].Value[k].Value.Length <= 0) read = false;

                                    }

                                    if (read)
                                        cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.Changed;
                                    else
                                        cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                                }

                            }
                        }

                    }
                    

                    // When the XML did not match, Yes lets processing of this leaf go on,
                    // including the write below. Any other answer records the abort text, sets the
                    // abort flag and leaves this level; outer levels stop at their next abort
                    // check.
                    if (exceptionParamNames)
                    {
                        // пользовательское действие:
                        // 1. закончить обработку только данного дерева и перейти к следующему    - "да"
                        // 2. прекратить обработку                                                - "нет"
                        if (System.Windows.Forms.MessageBox.Show(String.Format(cConst.CONFIG_MASTER_PARAM_DIFFERS.Replace("{0}", tvConfig.SelectedNode.Text).Replace("{1}", Environment.NewLine)), cConst.CONFIG_MASTER_ATTENTION, MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            result.Add(cConst.CONFIG_MASTER_ABORT_TEXT);
                            cMain.ConfigManagerAbort = true;
                            return;
                        }
                    }
                    // закончить выполнение выбранного дерева - записать, что было выполнено
                    if (send_to_device && selNodes.ContainsKey(tn.Text))
                        WriteToDevice(ref skip_all, ref result, 0, 0, "", read_from_xml);
                }

                // Runs after every child, leaf or inner node, and uses the node selected at that
                // moment, which after an inner node is the last leaf it processed. Every parameter
                // still Changed, except EditorList ones, is listed, and any entry makes
                // resultProcessor report an incomplete run.
                if (result != null)
                {
                    for (int j = 0; j < cMain.Config.Group.Length; j++) // группа параметров - всегда 2 (running, flash)
                    {
                        for (int i = 0; i < cMain.Config.Group[j].Parameter.Length; i++)
                        {
                            if (cMain.Config.Group[j].Parameter[i].State == (byte)EnumConfigParam_State.Changed && cMain.Config.Group[j].Parameter[i].ParamType != (byte)EnumConfigParam_Type.EditorList)
                            {
                                try
                                {
                                    result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                                   tvConfig.SelectedNode.Text,
                                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].CaptionID),
                                                                   cSetting.GetCaption(2, 0, cMain.Config.Group[j].Parameter[i].CaptionID),
                                                                   j + 1,
                                                                   i + 1,
                                                                   cConst.CONFIG_MASTER_NODE,
                                                                   cConst.CONFIG_MASTER_GROUP,
                                                                   cConst.CONFIG_MASTER_PARAM));
                                }
                                catch (Exception)
                                {
                                    // If GetCaption throws, the line uses the raw caption IDs
                                    // instead of their text, so one bad caption does not stop the
                                    // log.
                                    result.Add(String.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}",
                                                                   tvConfig.SelectedNode.Text,
                                                                   cMain.Config.Group[j].CaptionID.ToString(),
                                                                   cMain.Config.Group[j].Parameter[i].CaptionID.ToString(),
                                                                   j + 1,
                                                                   i + 1,
                                                                   cConst.CONFIG_MASTER_NODE,
                                                                   cConst.CONFIG_MASTER_GROUP,
                                                                   cConst.CONFIG_MASTER_PARAM));
                                }

                            }
                        }
                    }
                }
            }
        }

       /// <summary>
       /// Decides whether the counter parameter at group j, index i takes part in the upload. ce805
       /// and uspd164_01m_un check value columns 2 and 4; CE805M and every other module check
       /// columns 1 and 4. If both are empty strings, the parameter is set UnChanged and false is
       /// returned; otherwise column 0 is overwritten with "8" and true is returned. The parameter
       /// must have at least five value columns.
       /// </summary>
       private bool CheckCounterToUpload(int j, int i)
        {
            switch(cGroup.ActiveModule.ModuleName)
            {
                    case "ce805":
                        if (cMain.Config.Group[j].Parameter[i].Value[2].Value == "" && cMain.Config.Group[j].Parameter[i].Value[4].Value == "")
                        {
                            cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                            return false;
                        }
                        else 
                        {
                            // Column 0 is overwritten only for entries that take part, so excluded
                            // entries keep their stored first column.
                            cMain.Config.Group[j].Parameter[i].Value[0].Value = "8";
                        }
                        break;
                    case "CE805M":
                        if (cMain.Config.Group[j].Parameter[i].Value[1].Value == "" && cMain.Config.Group[j].Parameter[i].Value[4].Value == "" )
                        {
                            cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                            return false;
                        }
                        else
                        {
                            cMain.Config.Group[j].Parameter[i].Value[0].Value = "8";
                        }
                        break;
                    case "uspd164_01m_un":
                        if (cMain.Config.Group[j].Parameter[i].Value[2].Value == ""  && cMain.Config.Group[j].Parameter[i].Value[4].Value == "")
                        {
                            cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                            return false;
                        }
                        else
                        {
                            cMain.Config.Group[j].Parameter[i].Value[0].Value = "8";
                        }
                        break;
                    default:
                        if (cMain.Config.Group[j].Parameter[i].Value[1].Value == "" && cMain.Config.Group[j].Parameter[i].Value[4].Value == "")
                        {
                            cMain.Config.Group[j].Parameter[i].State = (byte)EnumConfigParam_State.UnChanged;
                            return false;
                        }
                        else
                        {
                            cMain.Config.Group[j].Parameter[i].Value[0].Value = "8";
                        }
                        break;
                }
            
            // Reached only through the overwrite branches, so a true result always comes with
            // column 0 set to "8".
            return true;
        }

        /// <summary>
        /// Asks the user for a file, starting in the folder InitDirectory gives for the personal
        /// folder, and parses it as XML. Returns null when the dialog is not confirmed, so callers
        /// must check before use. Exceptions from XmlDocument.Load are not caught here and reach
        /// the caller.
        /// </summary>
        private XmlDocument treeview_Node_Load_From_XML()
        {
            string f = "";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = InitDirectory(Environment.SpecialFolder.Personal);
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes.
            ofd.RestoreDirectory = true;

            ofd.Filter = cConst.CONFIG_MASTER_SAVE_DIALOG_TEXT;
            if (ofd.ShowDialog() == DialogResult.OK)
                f = ofd.FileName;

         

            // An empty name means the user cancelled or closed the dialog.
            if (f != "")
            {

                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(f);

                return xDoc;
            }

            return null;

        }

        /// <summary>
        /// Shows the closing message. Any entry in _result, whether a leftover parameter or an
        /// abort line, selects the incomplete-run message; an empty list selects the full-success
        /// one.
        /// </summary>
        private void resultProcessor(List<string> _result)
        {
           

            if (_result.Count > 0)
            {           
                MessageBox.Show(cConst.CONFIG_MASTER_EXPORT_DONE_NOT_ALL_PARAMS);
            }



            else
            {
                MessageBox.Show(cConst.CONFIG_MASTER_EXPORT_DONE);
            }
        }
    }
}
