/*
 * Search dialog that finds text in a ListView given to the constructor. Pressing the find button
 * or Enter in the text box runs ExecuteSearch, which passes the text to ExecuteConfigFind. The
 * search is a case-insensitive substring match that starts after the last selected item and wraps
 * to the top once. The first match becomes the only selected item, is scrolled into view and gets
 * focus, so repeated searches step through the matches. Exceptions are handed to
 * Common.ExceptionCommonProc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AdminTools
{
	/// <summary>
	/// Summary description for fConfigFind.
	/// </summary>
	public class fConfigFind : System.Windows.Forms.Form
	{
    /// <summary>
    /// Applied to the text box as MaxLength when the form loads.
    /// </summary>
    public const int FindMaxLen = 120;
    private System.Windows.Forms.ListView ListViewFind = null;
    /// <summary>
    /// When true, only subitems from index 1 on are matched, never the item's own text.
    /// </summary>
    bool CheckSubitemsFl = false;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button B_Find;
    private System.Windows.Forms.TextBox TB_TextFind;
    private System.Windows.Forms.Button B_Close;

    public fConfigFind(System.Windows.Forms.ListView lv = null, bool checkSubitemsFl = false)
    {
      ListViewFind = lv;
      CheckSubitemsFl = checkSubitemsFl;
      InitializeComponent();
    }

    /// <summary>
    /// Обработчик события при загрузке этой формы.
    /// </summary>
    private void fConfigFind_Load(object sender, System.EventArgs e)
    {
      this.Text                = cConst.ENTER_DATA_FOR_SEARCH;
      B_Find.Text              = cConst.FIND_NEXT;
      this.B_Close.Text        = cConst.BTN_CLOSE_CAP;
      TB_TextFind.MaxLength    = FindMaxLen;

      TB_TextFind.Focus();
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
    }

    private void B_Find_Click(object sender, System.EventArgs e)
    {
      this.ExecuteSearch();
    }

    /// <summary>
    /// Empty text or a missing list view makes this do nothing.
    /// </summary>
    private void ExecuteSearch()
    {
      try
      {
        string textToFind = TB_TextFind.Text;

        if (textToFind == "")
          return;

        if (ListViewFind != null)  //ListView
        {
          ExecuteConfigFind(textToFind, ListViewFind, CheckSubitemsFl);
        }
      }
      catch (System.Exception ex)
      {
        Common.ExceptionCommonProc(ex);
        return;
      }
    }

    private void B_Close_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void TB_TextFind_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
        this.ExecuteSearch();
    }

    /// <summary>
    /// Процедура, которая выполняет поиск (относительно предыдущей найденной записи)
    /// по заданному объекту поиска.
    /// </summary>
    /// <param name="s"></param>
    /// <param name="lv"></param>
    /// <param name="checkSubItemsFl"></param>
    public static void ExecuteConfigFind(string s, ListView lv, bool checkSubItemsFl)
    {
      if (s == "")
        return;
      s = s.ToLower();
      
      // With nothing selected, or with the last item selected, the search starts at 0. Example:
      // with 5 items and item 2 selected it starts at 3; with item 4 selected it starts at 0.
      int startIndex = 0;
      if (lv.SelectedItems == null || lv.SelectedItems.Count <= 0)
        startIndex = 0;
      else
      {
        startIndex = lv.SelectedItems[lv.SelectedItems.Count - 1].Index;
        if (startIndex >= lv.Items.Count - 1)
          startIndex = 0;
        else
          startIndex++;
      }

      // A failed search from a later start is repeated once from 0, so items before the selection
      // are found too.
      if (!FindItem(startIndex, s, lv, checkSubItemsFl))
      {
        if (startIndex != 0)
          FindItem(0, s, lv, checkSubItemsFl);
      }
    }

    /// <summary>
    /// Clears the selection before selecting the match, so the next search continues from it.
    /// DoEvents processes pending window messages before returning.
    /// </summary>
    static bool FindItem(int startIndex, string s, ListView lv, bool checkSubItemsFl)
    {

      int i = FindItem_(startIndex, s, lv, checkSubItemsFl);
      if (i >= 0)
      {
        lv.SelectedItems.Clear();
        lv.Items[i].Selected = true;
        lv.Items[i].EnsureVisible();
        lv.Focus();
        Application.DoEvents();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the first index at or after index whose text matches, or -1. s must already be lower
    /// case, because only the item texts are lowered here.
    /// </summary>
    static int FindItem_(int index, string s, ListView lv, bool checkSubItemsFl)
    {
      ListView.ListViewItemCollection items = lv.Items;
      for (int i = index; i < items.Count; i++)
      {
        if (checkSubItemsFl)
        {
          for (int j = 1; j < items[i].SubItems.Count; j++)
          {
            if (items[i].SubItems[j].Text.ToLower().IndexOf(s) >= 0)
              return i;
          }
        }
        else
          if (items[i].Text.ToLower().IndexOf(s) >= 0)
            return i;
      }
      return -1;
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // components is released only on explicit disposal, not from a finalizer.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.B_Close = new System.Windows.Forms.Button();
      this.B_Find = new System.Windows.Forms.Button();
      this.TB_TextFind = new System.Windows.Forms.TextBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.B_Close);
      this.panel1.Controls.Add(this.B_Find);
      this.panel1.Controls.Add(this.TB_TextFind);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(348, 78);
      this.panel1.TabIndex = 0;
      // 
      // B_Close
      // 
      this.B_Close.Location = new System.Drawing.Point(232, 40);
      this.B_Close.Name = "B_Close";
      this.B_Close.Size = new System.Drawing.Size(108, 31);
      this.B_Close.TabIndex = 3;
      this.B_Close.Text = "B_Close";
      this.B_Close.UseVisualStyleBackColor = true;
      this.B_Close.Click += new System.EventHandler(this.B_Close_Click);
      // 
      // B_Find
      // 
      this.B_Find.Location = new System.Drawing.Point(118, 40);
      this.B_Find.Name = "B_Find";
      this.B_Find.Size = new System.Drawing.Size(108, 31);
      this.B_Find.TabIndex = 1;
      this.B_Find.Text = "B_Find";
      this.B_Find.UseVisualStyleBackColor = true;
      this.B_Find.Click += new System.EventHandler(this.B_Find_Click);
      // 
      // TB_TextFind
      // 
      this.TB_TextFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.TB_TextFind.Location = new System.Drawing.Point(6, 10);
      this.TB_TextFind.Name = "TB_TextFind";
      this.TB_TextFind.Size = new System.Drawing.Size(334, 22);
      this.TB_TextFind.TabIndex = 0;
      this.TB_TextFind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TB_TextFind_KeyDown);
      // 
      // fConfigFind
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(348, 78);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "fConfigFind";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "fConfigFind";
      this.Load += new System.EventHandler(this.fConfigFind_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
	}
}
