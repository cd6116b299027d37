/*
 * Builds XML snapshots of the device configuration one tree node at a time, and walks the
 * configuration tree recursively. For each leaf of that tree it selects the leaf, marks which
 * parameters are active, and can read them from the device. It then appends the leaf's values to
 * the XML file and adds a text line for each active parameter to a shared result list. The same
 * partial class also builds small modal dialogs in code and handles the report context menu and
 * its dispatch. It drives the monitor journal too: timed refresh under a lock, colored owner
 * drawing, saving to text and merging packets. The walk and the XML writer share cMain.Config,
 * cMain.ConfigManagerAbort, cMain.MasterErrorsCount and tvConfig.SelectedNode, and each leaf must
 * be selected before its snapshot is written.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using System.Linq;
using System.Xml.Linq;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using counterChanger;
using System.Data.SQLite;
using System.Xml.XPath;

namespace AdminTools
{
    /// <summary>
    /// ГЛАВНОЕ ОКНО ПРОГРАММЫ
    /// </summary>
    
    public partial class fMain : Form
    {
        /// <summary>
        /// Appends the given text as one line to file_name, creating the file if it does not exist
        /// (the true argument opens it in append mode). The text is written as it stands, with no
        /// XML escaping, so callers pass an already formed fragment.
        /// </summary>
        public static void WriteToXmlFile(string _node, string file_name = "from_device.xml")
        {
            // Declared outside the try so the finally block can close it. If the constructor
            // throws, writer stays null and only the exception propagates.
            TextWriter writer = null;
            
            try
            {
                writer = new StreamWriter(file_name, true);
                 writer.WriteLine(_node);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }


        }

        /// <summary>
        /// Appends one node element to the root of an existing XML file, with one group element per
        /// configuration group, one param element per parameter and one value element per value.
        /// Every group and parameter in cMain.Config is written whatever its State, so the State
        /// filtering set by the tree walk only affects the result lines. The whole file is loaded
        /// and saved again on each call, so every leaf of a walk rewrites the full file.
        /// </summary>
        private void saveConfigToXML(string _file_name = "from_device.xml", bool readFromDevice = false, int depth = 100)
        {
            
            // A missing file is reported to the user and sets the shared abort flag. The next
            // abort check in treeview_Node_Walk then ends the walk instead of prompting once per
            // leaf.
            if (!File.Exists(_file_name))
            {
                MessageBox.Show(cConst.CONFIG_MASTER_XML_NOT_FOUND, cConst.CONFIG_MASTER_ATTENTION);
                cMain.ConfigManagerAbort = true;
                return;
                
            }

           
            #region FILL

            // Without PreserveWhitespace, insignificant whitespace is dropped on load and Save
            // writes the document with its own indentation. The line-info and base-URI options
            // only annotate the loaded nodes and do not change what is saved.
            XDocument xdoc = XDocument.Load(_file_name, LoadOptions.SetLineInfo | LoadOptions.SetBaseUri);
            
                // tvConfig.SelectedNode must be set before this call; the node name comes from
                // its caption.
                XElement _node = new XElement("node", new XAttribute("name", tvConfig.SelectedNode.Text.ToString()),
                    new XAttribute("toUpload", readFromDevice), new XAttribute("depth", depth));
                // Ids are written as the CaptionID numbers and names as their captions from
                // cSetting.GetCaption, so a reader can match entries by id even if captions differ
                // between languages.
                for (int i = 0; i < cMain.Config.Group.Length; i++)
                {
                    XElement _xgroup = new XElement("group",
                        new XAttribute("id", cMain.Config.Group[i].CaptionID.ToString()),
                        new XAttribute("name", cSetting.GetCaption(2, 0, cMain.Config.Group[i].CaptionID)));

                    for (int j = 0; j < cMain.Config.Group[i].Parameter.Length; j++)
                    {
                        XElement _xparam = new XElement("param", new XAttribute("id", cMain.Config.Group[i].Parameter[j].CaptionID.ToString()), new XAttribute("name", cSetting.GetCaption(2, 0, cMain.Config.Group[i].Parameter[j].CaptionID)));
                        for (int s = 0; s < cMain.Config.Group[i].Parameter[j].Value.Length; s++)
                        {
                            // Each value element carries the parameter's caption as its name, so
                            // the values of one parameter are told apart only by their order
                            // inside the param element.
                            XElement _xvalue = new XElement("value", new XAttribute("name", cSetting.GetCaption(2, 0, cMain.Config.Group[i].Parameter[j].CaptionID)));
                            // The editor type is looked up by the value's EditorID as an index
                            // into cMain.Editor. Values whose editor has type 8 are stored as the
                            // output of Encrypt, and all others as plain ToString text.
                            if (cMain.Editor[cMain.Config.Group[i].Parameter[j].Value[s].EditorID].EditorType == 8)
                            {
                                _xvalue.Value = Encrypt(cMain.Config.Group[i].Parameter[j].Value[s].Value.ToString());
                            }
                            else
                            {
                                _xvalue.Value = cMain.Config.Group[i].Parameter[j].Value[s].Value.ToString();
                            }
                            _xparam.Add(_xvalue);

                        }
                        _xgroup.Add(_xparam);
                    }
                    _node.Add(_xgroup);
                }
                
                // The new node is added after the root's existing children, so successive calls
                // during a walk leave the nodes in the order the leaves were visited.
                xdoc.Root.Add(_node);
                xdoc.Save(_file_name);  
      
            #endregion
        }

        /// <summary>
        /// Shows a four-button modal prompt and returns the pressed button's DialogResult: Ignore
        /// for skip, Retry, Abort, or No for skip all. Closing the window by its title bar returns
        /// Cancel. The title parameter becomes the window caption.
        /// </summary>
        private static DialogResult InputBox(string title, string promptText)
        {
            Form form = new Form();
            Label label = new Label();
            Button Skip_all = new Button();
            Button retry = new Button();
            Button abort = new Button();
            Button skip = new Button();
            form.FormBorderStyle = FormBorderStyle.None;
            form.Text = title;
            label.Text = promptText;
            skip.Text = cConst.CONFIG_MASTER_SKIP;
            skip.DialogResult = DialogResult.Ignore;

            retry.Text = cConst.CONFIG_MASTER_RETRY;
            retry.DialogResult = DialogResult.Retry;

            abort.Text = cConst.CONFIG_MASTER_ABORT;
            abort.DialogResult = DialogResult.Abort;

            Skip_all.Text = cConst.CONFIG_MASTER_SKIP_ALL;
            Skip_all.DialogResult = DialogResult.No;

            // Buttons sit in one row at y=72 inside a 430 by 120 client area, ordered left to
            // right as abort (x=10), skip (100), retry (190) and skip all (280, wider for its
            // longer caption).
            label.SetBounds(9, 20, 372, 13);
            
            skip.SetBounds(100, 72, 75, 23);
            retry.SetBounds(190, 72, 75, 23);
            abort.SetBounds(10, 72, 75, 23);
            Skip_all.SetBounds(280, 72, 140, 23);

            label.AutoSize = true;
            // The prompt wraps onto a second line instead of running past the box (Mono sizes an
            // auto-sized label to one line).
            label.MaximumSize = new Size(410, 0);
            // A minimum height of 40 keeps the label between y=20 and y=60 even for a one-line
            // prompt, leaving a gap above the button row at y=72.
            label.MinimumSize = new Size(0, 40);

            skip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            retry.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            abort.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            skip.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(430, 120);
            form.Controls.AddRange(new Control[] { label, skip, retry, abort, Skip_all });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Pressing Enter answers skip all.
            form.AcceptButton = Skip_all;
            return form.ShowDialog();
        }

        /// <summary>
        /// Modal warning shown when the device's module and version differ from those stored in the
        /// file. It returns Yes when the user continues and No when the user cancels, and Enter
        /// continues.
        /// </summary>
        private static DialogResult VersionNotCorrect(string dev_ModuleIdx, string dev_VersionIdx, string xml_ModuleIdx, string xml_VersionIdx)
        {
            Form form = new Form();
            Label label = new Label();
            Button acz = new Button();
            Button cancel = new Button();
            form.FormBorderStyle = FormBorderStyle.None;
            form.Text = cConst.CONFIG_MASTER_ATTENTION;
            // Placeholders are filled with plain Replace calls rather than string.Format. Other
            // braces in the text are therefore left alone and a missing placeholder is simply not
            // filled: {0} and {1} take the device values, {2} and {3} the file values, and {4}
            // becomes a line break.
            label.Text = cConst.CONFIG_MASTER_CANT_GARANTY_IMPORT.Replace("{0}", dev_ModuleIdx).Replace("{1}", dev_VersionIdx).Replace("{2}", xml_ModuleIdx).Replace("{3}", xml_VersionIdx).Replace("{4}", Environment.NewLine);
            acz.Text = cConst.CONFIG_MASTER_CONTINUE;
            acz.DialogResult = DialogResult.Yes;
            cancel.Text = cConst.CONFIG_MASTER_CANCEL;
            cancel.DialogResult = DialogResult.No;
            label.SetBounds(10, 20, 410, 20);
            label.MaximumSize = new Size(410, 0);
            label.AutoSize = true;
            acz.SetBounds(30, 80, 80, 23);
            cancel.SetBounds(320, 80, 80, 23);
            label.AutoSize = true;
            acz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(430, 120);
            form.Controls.AddRange(new Control[] { label, acz, cancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = acz;
            return form.ShowDialog();
        }

        /// <summary>
        /// Builds, but does not show, a dialog listing the result lines that belong to the selected
        /// nodes, so the caller shows the returned form. The text box is editable, and Save writes
        /// whatever it holds at that moment.
        /// </summary>
        private static Form exportConfigResultsBox(List<string> _res, List<string> selectedKeys)
        {

            Form form = new Form();
            TextBox tb = new TextBox();
            Button abort = new Button();
            Button save = new Button();
            form.FormBorderStyle = FormBorderStyle.None;
            form.Text = cConst.CONFIG_MASTER_EXPORT_DONE_NOT_ALL_PARAMS_TEXT;

            List<string> choosenErrors = new List<string>();
            foreach (string _key in _res)
            {
                 // A result line is kept when the part before its first comma contains any
                 // selected key. For example, with key "Ports", the line "Node Ports, Group - 1
                 // ..." is kept because "Node Ports" contains "Ports". A line that matches two
                 // keys is added twice.
                 foreach(string key in selectedKeys){
                     // Contains is a substring test, so a key also matches longer node captions
                     // that include it.
                     if (_key.Split(new char[] {','})[0].Contains(key))
                     choosenErrors.Add(_key);

                 }

            }

            // The abort markers are added once each, after all matched lines, whenever they occur
            // anywhere in _res, whatever the selected keys.
            if (_res.Contains(cConst.CONFIG_MASTER_ABORT_ERRORS))
                choosenErrors.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);

            if (_res.Contains(cConst.CONFIG_MASTER_ABORT_USER))
                choosenErrors.Add(cConst.CONFIG_MASTER_ABORT_USER);
             
            
            tb.Lines = choosenErrors.ToArray<string>();
            tb.Multiline = true;
            abort.Text = cConst.CONFIG_MASTER_CONTINUE;
            // The continue button closes the dialog with OK and is also the Enter default.
            abort.DialogResult = DialogResult.OK;
            
            save.Text = cConst.CONFIG_MASTER_SAVE;
            // Writes the text box's current lines, one per line, with StreamWriter's default UTF-8
            // encoding, overwriting any file of that name.
            save.Click += (s, e) =>
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = cConst.CONFIG_MASTER_EXCHANGE_ERRORS;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var writer = new StreamWriter(dlg.FileName);
                    foreach (var line in tb.Lines)
                    {
                        writer.WriteLine(line);
                    }
                    writer.Close();
                }
            };
            tb.SetBounds(10, 20, 480, 200);
            tb.ScrollBars = ScrollBars.Both;
            abort.SetBounds(170, 240, 80, 23);
            save.SetBounds(270, 240, 80, 23);
            tb.AutoSize = true;
            abort.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            form.ClientSize = new Size(500, 280);
            form.Controls.AddRange(new Control[] { tb, abort, save });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = abort;
            return form;
        }

        /// <summary>
        /// Depth-first walk over the children of _tn: nodes with children are recursed into, and
        /// leaves are processed. Processing a leaf selects it in tvConfig, sets each parameter's
        /// State, optionally reads from the device and appends an XML snapshot. skip_all and result
        /// are passed by ref through the recursion and into ReadFromDevice, so one skip-all answer
        /// and one result list cover the whole walk. selNodes maps leaf captions to a count that
        /// limits large groups and marks leaves for reading.
        /// </summary>
        void treeview_Node_Walk(TreeNode _tn, ref bool skip_all, ref List<string> result, 
            bool restoreReading, string _file_name = "from_device.xml", bool save = true,
            bool _abort = false, bool read_from_device = true, Dictionary<string,int> selNodes = null)
        {

            var _selNodes = selNodes;
           
            // The abort flag only stops the walk when a result list is supplied; with result null
            // the walk continues regardless. A negative MasterErrorsCount marks an abort caused by
            // errors, and any other value marks a user abort; exactly one marker line is added.
            if ((cMain.ConfigManagerAbort) && (result != null))
            {
               
                    if (cMain.MasterErrorsCount < 0)
                    {
                        result.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);
                        return;
                    }
                    result.Add(cConst.CONFIG_MASTER_ABORT_USER);
                    return;
            }

            foreach (TreeNode _treeNode in _tn.Nodes)
            {
                // The same check is repeated before every child, so an abort raised while a
                // sibling was being processed stops the loop at the next child.
                if ((cMain.ConfigManagerAbort) && (result != null))
                {
               
                        if (cMain.MasterErrorsCount < 0)
                        {
                            result.Add(cConst.CONFIG_MASTER_ABORT_ERRORS);
                            return;
                        }
                        result.Add(cConst.CONFIG_MASTER_ABORT_USER);
                        return;
                }

                if (_treeNode.Nodes.Count > 0)
                {
                    treeview_Node_Walk(_treeNode, ref skip_all, ref result, restoreReading, _file_name, save, _abort, read_from_device, _selNodes);
                }
                else
                {
                    // The error counter is reset to 10 for each leaf, so a leaf's abort-by-errors
                    // decision does not depend on earlier leaves.
                    cMain.MasterErrorsCount = 10;

                    // The CE805M checks and the result lines below read tvConfig.SelectedNode,
                    // so the leaf must be selected before the groups are processed. The tree takes
                    // the focus first, as Windows gives it back after the master's dialog, so that
                    // the page being left is saved.
                    tvConfig.Focus();
                    tvConfig.SelectedNode = _treeNode;

                    for (int i = 0; i < cMain.Config.Group.Length; i++)
                    {
                        
                      // By default every parameter of the group counts as active. The checks below
                      // can only lower this count for group 0 of one node, or for groups of more
                      // than 200 parameters.
                      int _paramLength = cMain.Config.Group[i].Parameter.Length;

                      
                      
                      if (cGroup.ActiveModule.ModuleName == "CE805M" && tvConfig.SelectedNode.Text == "Параметры"
                        && tvConfig.SelectedNode.Parent.Text == "Счетчики с цифровым интерфейсом"
                        && i == 0)
                      {
                          // The counter count only replaces the length when it is positive. Zero
                          // or a negative value leaves every parameter of group 0 active.
                          int counters = getCountersInUSPD(cGroup.ActiveModule.ModuleName, cGroup.ActiveModule.VersionIdx);
                          if(counters > 0)
                          _paramLength = counters;
                      }

                      // The same limit applied when the tree shows the English captions.
                      if (cGroup.ActiveModule.ModuleName == "CE805M" && tvConfig.SelectedNode.Text == "Parameters"
                        && tvConfig.SelectedNode.Parent.Text == "Meters with digital interface"
                        && i == 0)
                      {
                          int counters = getCountersInUSPD(cGroup.ActiveModule.ModuleName, cGroup.ActiveModule.VersionIdx);
                          if (counters > 0)
                              _paramLength = counters;
                      }

                        // This override is applied after the CE805M one and so wins over it.
                        // Example: a leaf listed with 16 whose group has 256 parameters gets
                        // parameters 0 to 15 set to State 1 and the rest to 0. A group of 50
                        // parameters keeps all 50 active, because only groups over 200 are
                        // limited.
                        if (_selNodes != null)
                        {
                            if (_selNodes.ContainsKey(_treeNode.Text))
                            {
                                if (cMain.Config.Group[i].Parameter.Length > 200)
                                {
                                    _paramLength = _selNodes[_treeNode.Text];
                                }
                            }
                        }

                        for (int j = 0; j < cMain.Config.Group[i].Parameter.Length; j++)
                        {
                            if (!restoreReading)
                            {
                                
                                if ( _paramLength > j)
                                {
                                    cMain.Config.Group[i].Parameter[j].State = 1;
                                    
                                }
                                    
                                else
                                {
                                    cMain.Config.Group[i].Parameter[j].State = 0;
                               }
                            }
                            else
                            {
                                if (_paramLength > j)
                                {
                                cMain.Config.Group[i].Parameter[j].State = 1;
                                }
                                else
                                {
                                    cMain.Config.Group[i].Parameter[j].State = 0;
                                }
                            }
                        }
                    }
                   

                    // Only leaves named in selNodes are read, and only when reading is requested.
                    // ReadFromDevice receives the shared skip_all and result so its prompts and
                    // error lines carry across leaves.
                    if (read_from_device)
                    {
                        if (_selNodes != null)
                        {
                            if (_selNodes.ContainsKey(_treeNode.Text))
                            {
                                this.ReadFromDevice(ref skip_all, ref result);
                            }
                        }
                    }
                    if (save)
                    {
                        {
                            // Leaves not in selNodes are written with depth 4000 and toUpload
                            // false. A listed leaf records its selNodes count as depth and
                            // toUpload true, for example depth 16 for a leaf listed with 16.
                            int depth = 4000;
                            bool read_from_devive = false;
                            if (_selNodes != null && _selNodes.ContainsKey(_treeNode.Text)) { depth = _selNodes[_treeNode.Text]; read_from_devive = true; }
                            // If the XML file is missing, this call sets the abort flag, and the
                            // check before the next child ends the walk.
                            saveConfigToXML(_file_name, read_from_devive, depth);
                        }
                    }
                }

                // Runs after every child, leaf or not. It reads the configuration and
                // tvConfig.SelectedNode as they stand at that moment, which after a recursive call
                // are those of the last leaf selected inside it.
                if (result != null)
                {
                    for (int i = 0; i < cMain.Config.Group.Length; i++)
                    {

                        for (int j = 0; j < cMain.Config.Group[i].Parameter.Length; j++)
                        {
                            // Only active parameters whose ParamType is not 1 are listed. Group
                            // and parameter numbers are 1-based: group index 0 and parameter index
                            // 2 yield "<NODE> Ports, <GROUP> - 1 Settings, <PARAM> - 3 Speed". The
                            // comma after the node caption is what exportConfigResultsBox splits
                            // on.
                            if (cMain.Config.Group[i].Parameter[j].State == 1 && cMain.Config.Group[i].Parameter[j].ParamType != 1)
                            {
                                result.Add(string.Format("{5} {0}, {6} - {3} {1}, {7} - {4} {2}", tvConfig.SelectedNode.Text, cSetting.GetCaption(2, 0, cMain.Config.Group[i].CaptionID),
                                    cSetting.GetCaption(2, 0, cMain.Config.Group[i].Parameter[j].CaptionID),
                                    i + 1, j + 1, cConst.CONFIG_MASTER_NODE, cConst.CONFIG_MASTER_GROUP, cConst.CONFIG_MASTER_PARAM));
                            }
                        }
                    }
                }
            }
        }

        #region Report 


        /// <summary>
        /// меню выводится из пункта отчет
        /// функции доступные в этом меню 
        /// и вызов нужной формы подтягиваются
        /// </summary>
        private void itmReportGenerator_Click(object sender, EventArgs e)
        {
            // The help topic is saved here and restored at the end, so the topics set below apply
            // only while the report dialog is open.
            string __topicID = HelpTopicID;
            if (lvReport.FocusedItem != null)
            {
                if (tvMain.SelectedNode != null)
                {
                    // The focused report item's Tag must hold an integer: 0, 1 and 2 open the
                    // report form in different modes, 4 opens the meter-change form and 5 the
                    // radio form. Any other value does nothing.
                    if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 0)
                    {
                        // Only tree nodes with image index 10, 0 or 1 open a report. For any other
                        // selection the click has no effect.
                        if (tvMain.SelectedNode.ImageIndex == 10 || tvMain.SelectedNode.ImageIndex == 0 ||
                            tvMain.SelectedNode.ImageIndex == 1)
                        {
                            ReportForm = new fReport();
                            // For the generator item or the list view itself, image 10 fills the
                            // form with mode 1, image 0 with mode 0, and image 1 with mode 0 plus
                            // the node's Tag parsed as an id. In each case the device-state
                            // delegate is pointed at this form.
                            if ((sender == itmReportGenerator) || (sender == lvReport))
                            {
                                if (tvMain.SelectedNode.ImageIndex == 10)
                                {
                                    HelpTopicID = cConst.TOPIC_SIMPLE_OBJECT_SEARCH;
                                    ReportForm.FillFields(-1, 1);
                                }
                                if (tvMain.SelectedNode.ImageIndex == 0)
                                {
                                    HelpTopicID = cConst.TOPIC_EXIST_OBJECT_SEARCH;
                                    ReportForm.FillFields(-1, 0);
                                }
                                if (tvMain.SelectedNode.ImageIndex == 1)
                                {
                                    HelpTopicID = cConst.TOPIC_EXIST_OBJECT_SEARCH;
                                    ReportForm.FillFields(int.Parse(tvMain.SelectedNode.Tag.ToString()), 0);
                                }
                                // While the form is open, calls through ChangeReportDeviceState
                                // reach this form's NetworkDeviceChangeState.
                                ChangeReportDeviceState = new fChangeReportDeviceState(ReportForm.NetworkDeviceChangeState);
                            }
                           // Both fields are cleared after the modal dialog returns, so neither
                           // the closed form nor its method stays reachable through them.
                           ReportForm.ShowDialog((IWin32Window)cMain.ParentControl);
                            ReportForm = null;
                            ChangeReportDeviceState = null;
                        }
                    }
                    else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 1)
                    {
                        if (tvMain.SelectedNode.ImageIndex == 10 || tvMain.SelectedNode.ImageIndex == 0 ||
                            tvMain.SelectedNode.ImageIndex == 1)
                        {
                            ReportForm = new fReport();
                            if ((sender == itmReportGenerator) || (sender == lvReport))
                            {
                                if (tvMain.SelectedNode.ImageIndex == 10)
                                {
                                    HelpTopicID = cConst.TOPIC_SIMPLE_OBJECT_STATE_REPORT;
                                    // The state report uses modes 3 and 2, in the same pattern as
                                    // the search modes 1 and 0 above.
                                    ReportForm.FillFields(-1, 3);
                                }
                                if (tvMain.SelectedNode.ImageIndex == 0)
                                {
                                    HelpTopicID = cConst.TOPIC_EXIST_OBJECT_STATE_REPORT;
                                    ReportForm.FillFields(-1, 2);
                                }
                                if (tvMain.SelectedNode.ImageIndex == 1)
                                {
                                    HelpTopicID = cConst.TOPIC_EXIST_OBJECT_STATE_REPORT;
                                    ReportForm.FillFields(int.Parse(tvMain.SelectedNode.Tag.ToString()), 2);
                                }
                                ChangeReportDeviceState = new fChangeReportDeviceState(ReportForm.NetworkDeviceChangeState);
                            }
                            ReportForm.ShowDialog((IWin32Window)cMain.ParentControl);
                            ReportForm = null;
                            ChangeReportDeviceState = null;
                        }
                    }
                    else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 2)
                    {
                        if (tvMain.SelectedNode.ImageIndex == 10 || tvMain.SelectedNode.ImageIndex == 0 ||
                            tvMain.SelectedNode.ImageIndex == 1)
                        {
                            
                            ReportForm = new fReport();
                            if ((sender == itmReportGenerator) || (sender == lvReport))
                            {
                                if (tvMain.SelectedNode.ImageIndex == 10)
                                {
                                    HelpTopicID = cConst.TOPIC_SIMPLE_OBJECT_NET_REPORT;
                                    // The network report uses modes 5 and 4 in the same pattern.
                                    ReportForm.FillFields(-1, 5);
                                }
                                
                                if (tvMain.SelectedNode.ImageIndex == 0)
                                {
                                    HelpTopicID = cConst.TOPIC_EXIST_OBJECT_NET_REPORT;
                                    ReportForm.FillFields(-1, 4);
                                }
                                if (tvMain.SelectedNode.ImageIndex == 1)
                                {
                                    HelpTopicID = cConst.TOPIC_EXIST_OBJECT_NET_REPORT;
                                    ReportForm.FillFields(int.Parse(tvMain.SelectedNode.Tag.ToString()), 4);
                                }
                                ChangeReportDeviceState = new fChangeReportDeviceState(ReportForm.NetworkDeviceChangeState);
                            }
                            // Only for tag 2, the viewer menu item fills the form with mode 6 and
                            // the viewer help topic instead of the generator modes.
                            if (sender == itmReportViewer)
                            {
                                HelpTopicID = cConst.TOPIC_VIEWER_OBJECT_NET_REPORT;
                                ReportForm.FillFields(-1, 6);
                            }
                            ReportForm.ShowDialog((IWin32Window)cMain.ParentControl);
                            ReportForm = null;
                            ChangeReportDeviceState = null;
                        }
                    }
                    else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 4)
                    {
                        // The meter-change form only opens when ExchangeMode is 1; otherwise a
                        // notice is shown and nothing else changes.
                        if (cGroup.ExchangeMode == 1)
                        {
                            fCounterChangeUSPD counterChangeForm = new fCounterChangeUSPD();
                            counterChangeForm.ShowDialog();
                            counterChangeForm.Dispose();
                            // After the form closes, every device is unchecked, device parameters
                            // are cleared, and the network tree, the selection and the work area
                            // are rebuilt from the network data.
                            for (int i = 0; i < cGroup.Network.Objects.Length; i++)
                            {
                                for (int j = 0; j < cGroup.Network.Objects[i].Devices.Length; j++)
                                {
                                    cGroup.Network.Objects[i].Devices[j].Checked = false;
                                }
                            }
                            cMain.ClearDeviceParameters();
                            cGroup.FillNetworkTree(tvMain, -1, -1);
                            DrawSelectedDevice(tvMain);
                            FillNetworkWorkArea(ActiveNode);
                        }
                        else
                        {
                            MessageBox.Show("Работа мастера замены СЦИ доступна в режиме Сеть", cConst.CONFIG_MASTER_ATTENTION);
                        }
                    }
                    else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 5)
                    {
                        ShowCeRadioForm();
                        
                    }
                }
            }

            HelpTopicID = __topicID;
        }

        /// <summary>
        /// событие открытия контекстного меню пункта отчет
        /// </summary>
        private void cmReport_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu opens only with exactly one report item selected, so the FocusedItem reads
            // below refer to that item.
            if (lvReport.SelectedItems.Count != 1)
            {
                e.Cancel = true;
                return;
            }
            // The generator item's caption follows the item's Tag. For tag 3 or an unknown tag it
            // keeps whatever caption it had before.
            if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 0)
            {
                itmReportGenerator.Text = cConst.REPORT_SEARCH_CAP;
            }
            else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 1)
            {
                itmReportGenerator.Text = cConst.REPORT_CE_CAP;
            }
            else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 2)
            {
                itmReportGenerator.Text = cConst.REPORT_NETWORK_STRUCT_CAP;
            }
            else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 4)
            {
                itmReportGenerator.Text = cConst.COUNTER_CHANGER_CAP;
            }
            else if (int.Parse(lvReport.FocusedItem.Tag.ToString()) == 5)
            {
                itmReportGenerator.Text = cConst.RADIOMODEM_CE831;
            }

            itmReportViewer.Text = cConst.REPORT_VIEWER_CAP;

            // The viewer item and its separator are shown only for the network report, tag 2,
            // which is the only branch of itmReportGenerator_Click that handles the viewer sender.
            itmReportViewer.Visible = int.Parse(lvReport.FocusedItem.Tag.ToString()) == 2;
            itmReportSeparator.Visible = int.Parse(lvReport.FocusedItem.Tag.ToString()) == 2;
            e.Cancel = false;
        }
        #endregion

        #region Monitor
        /// <summary>
        /// обрабочтик события журнала монитора
        /// </summary>
        private void MonitorTimer_Tick(object sender, System.EventArgs e)
        {

            try
            {
                // The timer is stopped while the journal is refreshed, so no new tick can start
                // until the finally block enables it again.
                MonitorTimer.Enabled = false;
                lock (ThreadLockLvMonitor)
                {
                    // The refresh runs under ThreadLockLvMonitor. The recovery path below takes
                    // the same lock to clear the list.
                    MonitorTimer_Tick_(sender, e);
                }
            }
            catch
            {
                // Any exception during the refresh empties the journal instead of leaving it
                // partly updated, and the timer still restarts.
                lock (ThreadLockLvMonitor)
                {
                    lvMonitor.Items.Clear();
                }
            }
            finally
            {
                // Messages are pumped while the timer is still disabled, so repainting the
                // refreshed list cannot start another tick.
                Application.DoEvents();
                MonitorTimer.Enabled = true;
            }
        }

        /// <summary>
        /// обработчик отображения журнала монитора
        /// </summary>
        private void lvMonitor_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Column 0 is drawn by the system. Every other subitem is painted here with a
            // background fill and text offset by 4 and 1 pixels.
            if (e.ColumnIndex > 0)
            {
                Graphics G = e.Graphics;
                Pen FPen = new Pen(SystemColors.WindowText);
                Pen BPen = new Pen(SystemColors.Window);
                Rectangle R = e.SubItem.Bounds;
                // A selected row is highlighted only while the list is enabled and focused.
                // Otherwise the background is the window or control color and the text color
                // depends on the entry kind.
                if ((((ListView)sender).Enabled) && (e.Item.Selected) && (((ListView)sender).Focused))
                {

                    FPen.Color = SystemColors.HighlightText;
                    BPen.Color = SystemColors.Highlight;
                }
                else
                {
                    if (((ListView)sender).Enabled)
                        BPen.Color = SystemColors.Window;
                    else
                        BPen.Color = SystemColors.Control;

                    // StateImageIndex gives the entry kind: 0 info, 1 warning, 2 error, 3 and 5
                    // sent packets, 4 and 6 received packets. Each kind takes its color from
                    // MonitorView, and any other value uses the list's text color.
                    switch (e.Item.StateImageIndex)
                    {
                        case 0:
                            // Color.FromArgb(int) reads the stored value as ARGB, so a stored
                            // color with a zero alpha byte would draw transparent text.
                            FPen.Color = Color.FromArgb(MonitorView.InfoTextColor);
                            break;
                        case 1:
                            FPen.Color = Color.FromArgb(MonitorView.WarningTextColor);
                            break;
                        case 2:
                            FPen.Color = Color.FromArgb(MonitorView.ErrorTextColor);
                            break;
                        case 3:
                        case 5:
                            FPen.Color = Color.FromArgb(MonitorView.SPackageTextColor);
                            break;
                        case 4:
                        case 6:
                            FPen.Color = Color.FromArgb(MonitorView.RPackageTextColor);
                            break;
                        default:
                            FPen.Color = ((ListView)sender).ForeColor;
                            break;
                    }
                }
                G.FillRectangle(BPen.Brush, R);
                PointF P = new PointF(R.Left + 4, R.Top + 1);
                G.DrawString(e.SubItem.Text, ((ListView)sender).Font, FPen.Brush, P);
                // Both pens are created per call, so they are disposed before the handler returns.
                FPen.Dispose();
                BPen.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// обработчик события прорисовки заголовка журнала монитора
        /// </summary>
        private void lvMonitor_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // With owner drawing on, headers only appear if this handler asks for default drawing.
            e.DrawDefault = true;
        }

        /// <summary>
        /// сохранить журнал монитора в файл
        /// </summary>
        private void SaveMonitorToFile(string FilePath)
        {
            // Writes the journal as UTF-16 text, replacing any existing file. If the file cannot
            // be opened, nothing is written and no error is shown.
            int i, j, _editorType;
            StreamWriter Writer;
            string _str = "";

            try
            {
                Writer = new StreamWriter(FilePath, false, Encoding.Unicode);
            }
            catch
            {
                Writer = null;
            }
            if (Writer != null)
            {

                for (i = 0; i < lvMonitor.Items.Count; i++)
                {
                    // Entries with image index 0 to 6 start with a blank line and a caption for
                    // their kind. Then each subitem whose Tag is 0 or 1 is written on its own
                    // line.
                    if (lvMonitor.Items[i].ImageIndex >= 0 && lvMonitor.Items[i].ImageIndex <= 6)
                    {
                        Writer.WriteLine("");
                        switch (lvMonitor.Items[i].ImageIndex)
                        {
                            case 0:
                                Writer.WriteLine(cConst.MONOTOR_INFO_CAP);
                                break;
                            case 1:
                                Writer.WriteLine(cConst.MONOTOR_WARNING_CAP);
                                break;
                            case 2:
                                Writer.WriteLine(cConst.MONOTOR_ERROR_CAP);
                                break;
                            case 3:
                            case 5:
                                Writer.WriteLine(cConst.MONOTOR_S_PACKAGE_CAP);
                                break;
                            case 4:
                            case 6:
                                Writer.WriteLine(cConst.MONOTOR_R_PACKAGE_CAP);
                                break;
                        }
                        for (j = 1; j < lvMonitor.Items[i].SubItems.Count; j++)
                        {
                            // An empty subitem counts as tag -1 and is skipped. A non-empty one
                            // must carry an integer Tag, or int.Parse throws.
                            if (lvMonitor.Items[i].SubItems[j].Text != "")
                                _editorType = int.Parse(lvMonitor.Items[i].SubItems[j].Tag.ToString());
                            else
                                _editorType = -1;
                            if ((_editorType >= 0) && (_editorType < 2))
                            {
                                Writer.WriteLine(lvMonitor.Items[i].SubItems[j].Text);
                            }

                        }
                    }
                    // For every item, subitems tagged 2 to 4 are joined into one line, and after a
                    // tag-3 subitem the line is padded to a fixed column. Example: with
                    // PackageMaxLength 16 and view 0, the text is padded to 48 characters plus 10
                    // spaces, so the next part starts at column 58. In the other view it is padded
                    // to 64 plus 5.
                    _str = "";
                    for (j = 1; j < lvMonitor.Items[i].SubItems.Count; j++)
                    {
                        if (lvMonitor.Items[i].SubItems[j].Text != "")
                            _editorType = int.Parse(lvMonitor.Items[i].SubItems[j].Tag.ToString());
                        else
                            _editorType = -1;
                        if ((_editorType >= 2) && (_editorType <= 4))
                        {
                            _str = _str + lvMonitor.Items[i].SubItems[j].Text;
                        }
                        if (_editorType == 3)
                        {
                            if (MonitorView.DigitPackageView == 0)
                            {
                                while (_str.Length < MonitorView.PackageMaxLength * 3)
                                {
                                    _str = _str + " ";
                                }
                                _str = _str + "          ";
                            }
                            else
                            {
                                while (_str.Length < MonitorView.PackageMaxLength * 4)
                                {
                                    _str = _str + " ";
                                }
                                _str = _str + "     ";
                            }
                        }
                    }
                    // Items with no subitems tagged 2 to 4 add no line here.
                    if (_str != "")
                    {
                        Writer.WriteLine(_str);
                    }
                }

                Writer.Close();
            }
        }

        /// <summary>
        /// удаление элемента из массива объектов монитора cMain.MONITOR_PACKAGE
        /// </summary>
        private cMain.MONITOR_PACKAGE[] DeleteMonitorAction(cMain.MONITOR_PACKAGE[] MonitorPackage, int Index)
        {
            // Returns a new array without the entry at Index, with later entries shifted down by
            // one. An Index at or past the end returns the same array unchanged.
            if (Index < MonitorPackage.Length)
            {
                int i, j, k;
                cMain.MONITOR_PACKAGE[] _monitorPackage;
                _monitorPackage = new cMain.MONITOR_PACKAGE[(MonitorPackage.Length - 1)];
                k = 0;
                for (i = 0; i < MonitorPackage.Length; i++)
                {
                    if (i != Index)
                    {
                        _monitorPackage[k].ModuleType = MonitorPackage[i].ModuleType;
                        _monitorPackage[k].ModuleName = MonitorPackage[i].ModuleName;
                        _monitorPackage[k].Action = MonitorPackage[i].Action;
                        _monitorPackage[k].DT = MonitorPackage[i].DT;
                        // Each kept entry gets its own copy of the bytes, so the returned array
                        // does not share Value arrays with the input.
                        _monitorPackage[k].Value = new byte[MonitorPackage[i].Value.Length];
                        for (j = 0; j < _monitorPackage[k].Value.Length; j++)
                        {
                            _monitorPackage[k].Value[j] = MonitorPackage[i].Value[j];
                        }
                        _monitorPackage[k].Description = MonitorPackage[i].Description;
                        k++;
                    }
                }
                return _monitorPackage;

            }
            else { return MonitorPackage; }
        }



        /// <summary>
        /// процедура объединения пакетов данных Монитора cMain.MONITOR_PACKAGE 
        /// если несколько подряд идущих посылок одного модуля имеют Action = 3 или Action = 4,
        /// посылки склеиваются в одну с тем же Action
        /// </summary>
        private cMain.MONITOR_PACKAGE[] UniteMonitorPackage(cMain.MONITOR_PACKAGE[] MonitorPackage)
        {
            int i, j;
            byte[] _value_ = new byte[0];
            i = 1;
            // The loop starts at 1 and compares each entry with the one before it, so arrays of
            // zero or one entry are returned unchanged.
            while (i < MonitorPackage.Length)
            {
                if (MonitorPackage[i].Action == 3 || MonitorPackage[i].Action == 4)
                {
                    // A run of Action 3 or 4 entries from the same module with the same Action is
                    // merged into its first entry. i is not advanced after a merge, so the next
                    // entry is compared with the grown one. Example: send A of 2 bytes, send A of
                    // 3 bytes, then receive A of 1 byte becomes send A of 5 bytes followed by
                    // receive A of 1 byte.
                    if ((MonitorPackage[i - 1].ModuleType == MonitorPackage[i].ModuleType) && (MonitorPackage[i - 1].ModuleName == MonitorPackage[i].ModuleName) &&
                        (MonitorPackage[i - 1].Action == MonitorPackage[i].Action))
                    {
                        // The merged bytes are the earlier entry's bytes followed by the later
                        // entry's bytes.
                        _value_ = new byte[MonitorPackage[i - 1].Value.Length + MonitorPackage[i].Value.Length];
                        for (j = 0; j < MonitorPackage[i - 1].Value.Length; j++)
                        {
                            _value_[j] = MonitorPackage[i - 1].Value[j];
                        }
                        for (j = MonitorPackage[i - 1].Value.Length; j < _value_.Length; j++)
                        {
                            _value_[j] = MonitorPackage[i].Value[j - MonitorPackage[i - 1].Value.Length];
                        }
                        MonitorPackage[i - 1].Value = new byte[_value_.Length];
                        for (j = 0; j < MonitorPackage[i - 1].Value.Length; j++)
                        {
                            MonitorPackage[i - 1].Value[j] = _value_[j];
                        }
                        // The merged entry takes the later timestamp but keeps the first entry's
                        // Description.
                        MonitorPackage[i - 1].DT = MonitorPackage[i].DT;
                        // The first merge also rewrites entry i-1 in the caller's array. Each
                        // removal then copies the whole array, so a long run costs time
                        // proportional to its length times the array size.
                        MonitorPackage = DeleteMonitorAction(MonitorPackage, i);
                    }
                    else
                    {
                        i++;
                    }
                }
                else
                {
                    i++;
                }
            }
            return MonitorPackage;
        }
        #endregion
    }
}
