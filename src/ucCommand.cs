using System;
using System.Windows.Forms;

namespace AdminTools
{
	/// <summary>
	/// Page of a device command (section 3): the parameters of cMain.Command and the editor of the
	/// selected one. The command itself is sent by the page's action.
	/// </summary>
	public partial class ucCommand : UserControl
	{
		// While true, the editor does not write back into cMain.Command.
		bool LoadSetting;

		// The parameter in the editor.
		int ParamID = -1;

		//Конструктор
		public ucCommand()
		{
			InitializeComponent();
			lvCommand.VisibleChanged += ucDataViewer.ShowHeader;
		}

		//Заполнить поля
		public void FillFields(byte FillType)
		{
			LoadSetting = true;
			chParam.Text = cConst.PARAM_CAP;
			chValue.Text = cConst.VALUE_CAP;
			lbValue.Text = cConst.VALUE_EDIT_CAP;

			lvCommand.Visible = false;
			lvCommand.Items.Clear();
			if (cMain.Command.Parameter != null)
				for (int i = 0; i < cMain.Command.Parameter.Length; i++)
				{
					ListViewItem Lvi = new ListViewItem(cSetting.GetCaption(2, 0, cMain.Command.Parameter[i].CaptionID));
					Lvi.SubItems.Add(GetValueText(i));
					lvCommand.Items.Add(Lvi);
				}
			pnlEdit.Visible = lvCommand.Items.Count > 0;
			ParamID = -1;
			if (lvCommand.Items.Count > 0)
			{
				lvCommand.Items[0].Selected = true;
				ShowEditor(0);
			}
			ucDataViewer.ResizeColumnHeaders(this, lvCommand);
			LoadSetting = false;
		}

		// The items of the parameter's editor, or null when the value is free text.
		static cMain.EDITOR_ITEM_DESC[] GetItems(int ParamID)
		{
			int EditorID = cMain.Command.Parameter[ParamID].EditorID;
			if (cMain.Editor == null || EditorID < 0 || EditorID >= cMain.Editor.Length) return null;
			cMain.EDITOR_ITEM_DESC[] Items = cMain.Editor[EditorID].Item;
			return (Items != null && Items.Length > 0) ? Items : null;
		}

		// A value chosen from a list is shown by its item's caption.
		static string GetValueText(int ParamID)
		{
			cMain.EDITOR_ITEM_DESC[] Items = GetItems(ParamID);
			if (Items != null)
				for (int i = 0; i < Items.Length; i++)
					if (Items[i].Value == cMain.Command.Parameter[ParamID].Value)
						return cSetting.GetCaption(2, 0, Items[i].CaptionID);
			return cMain.Command.Parameter[ParamID].Value;
		}

		void lvCommand_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (LoadSetting || lvCommand.SelectedIndices.Count == 0) return;
			LoadSetting = true;
			ShowEditor(lvCommand.SelectedIndices[0]);
			LoadSetting = false;
		}

		// A parameter with list items gets the list, any other a text box.
		void ShowEditor(int ParamID)
		{
			this.ParamID = ParamID;
			cMain.EDITOR_ITEM_DESC[] Items = GetItems(ParamID);

			cbValue.Visible = Items != null;
			tbValue.Visible = Items == null;
			cbValue.Items.Clear();
			if (Items != null)
			{
				for (int i = 0; i < Items.Length; i++)
				{
					cbValue.Items.Add(cSetting.GetCaption(2, 0, Items[i].CaptionID));
					if (Items[i].Value == cMain.Command.Parameter[ParamID].Value) cbValue.SelectedIndex = i;
				}
			}
			else
				tbValue.Text = cMain.Command.Parameter[ParamID].Value;
		}

		void Value_Changed(object sender, EventArgs e)
		{
			if (LoadSetting || ParamID < 0) return;
			if (sender == cbValue)
			{
				if (cbValue.SelectedIndex < 0) return;
				cMain.Command.Parameter[ParamID].Value = GetItems(ParamID)[cbValue.SelectedIndex].Value;
			}
			else
				cMain.Command.Parameter[ParamID].Value = tbValue.Text;
			lvCommand.Items[ParamID].SubItems[1].Text = GetValueText(ParamID);
		}
	}
}
