using System;
using System.Windows.Forms;
using System.Drawing;

namespace AdminTools
{
  /// <summary>
  /// Summary description for RowItemDescriprtion.
  /// </summary>
  public class RowItemDescriprtion
  {
    private int m_ConfigColumnID;    // ID столбца
    public int GroupID;              // ID группы 

    public RowItemDescriprtion()
    {
      m_ConfigColumnID = -1;    // Значение по умолчанию.
    }
    public int ConfigColumnID
    {
      get
      {
        return m_ConfigColumnID;
      }
      set
      {
        m_ConfigColumnID = value;
      }
    }
  }

  /// <summary>
  /// Summary description for fConfigEditor.
  /// </summary>
  public class fConfigEditor : System.Windows.Forms.Form
  {
    private int GroupID;
    private int ParamID;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox gbEditor;
    private System.Windows.Forms.Panel pnlBtn;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Panel pnlEditor;

    public fConfigEditor()
    {
      InitializeComponent();
    }

    // Редактирование группы параметров.
    public void ShowParameterEditor(int GroupIndex, int ParamIndex)
    {
      Cursor.Current = Cursors.WaitCursor;
      
      GroupID = GroupIndex;
      ParamID = ParamIndex;

      btnOk.Text = cConst.BTN_OK_CAP;
      btnCancel.Text = cConst.BTN_CANCEL_CAP;

      // Заголовком окна будет название группы параметров.
      this.Text = cSetting.GetCaption(2, 0, cMain.Config.Group[GroupID].CaptionID);

      // Группбокс будет содержать подпись параметра, то есть то,
      // что выбирается список.
      gbEditor.Text = cSetting.GetCaption(2, 0, cMain.Config.Group[GroupID].Parameter[ParamID].CaptionID);

      // Если не содержится подписа, то формируем название 
      // дефолтным способом, т.е. значение счетчика + 1
      if (gbEditor.Text == "")
        gbEditor.Text = (ParamIndex+1).ToString();
      else
        ReduceTextByWidth();

      ucConfigEditor FValuesPanel;

      for (int i = 0; i < cMain.Config.Group[GroupID].Parameter[ParamID].Value.Length; i++)
      {
        FValuesPanel = new ucConfigEditor();  // Здесь будут списки. 

        // set docking of surface IGroupGroup to DOCK.TOP
        FValuesPanel.Dock = DockStyle.Top;

        // set parent of surface IGroupGroup to pnlEditor
        FValuesPanel.Parent = pnlEditor;

        // заполним ucConfigEditor
        FValuesPanel.FillFields(true, true, GroupID, ParamID, i);

        // Поместим наш Панель для списка на форму.
        FValuesPanel.Show();
        // Docked controls are laid out from the back of the z-order. Bringing each new panel to
        // front therefore stacks the panels top to bottom in value order, with value 0 on top.
        FValuesPanel.BringToFront();

        // Увеличим размер окна.
        this.Height += FValuesPanel.Height;
      }

      // Теперь все украсим.
      this.Height += 2;
      // Mono lays an auto-sized form's docked panels out at its preferred size, not at the height set.
      this.AutoSize = false;
      // Caps the form at the primary screen's working area. AutoSize is switched off first so the
      // form does not grow back to fit its content.
      if (this.Height > Screen.PrimaryScreen.WorkingArea.Height)
      {
        this.AutoSize = false;
        this.Height = Screen.PrimaryScreen.WorkingArea.Height;
      }
      Cursor.Current = Cursors.Default;
    }

    private void ReduceTextByWidth()
    {
      Graphics g = Graphics.FromHwnd(this.Handle);
      bool temp_f = false;
      // Cuts one character at a time until the caption fits the group box width less 20 pixels.
      // After the first cut it keeps cutting until the text ends in a space, so a shortened
      // caption ends on a word boundary.
      // A caption without a space can be cut down to nothing, so the loop stops at an empty text.
      while (gbEditor.Text.Length > 0 && (g.MeasureString(gbEditor.Text, gbEditor.Font).Width > gbEditor.Width - 20 ||
              ((temp_f && gbEditor.Text[gbEditor.Text.Length - 1] != ' ') ||
               (temp_f && gbEditor.Text[gbEditor.Text.Length - 1] == ','))))
      {
        gbEditor.Text = gbEditor.Text.Substring(0, gbEditor.Text.Length - 1);
        temp_f = true;
      }
    }

    // Редактрование одного параметра.
    public void ShowValueEditor(int GroupIndex, int ParamIndex, int ValueID)
    {
      int i;
      bool ShowLabel = false;

      // A negative ValueID leaves the form unchanged.
      if (ValueID >= 0)
      {
        Cursor.Current = Cursors.WaitCursor;
        btnOk.Text = cConst.BTN_OK_CAP;
        btnCancel.Text = cConst.BTN_CANCEL_CAP;

        GroupID = GroupIndex;
        ParamID = ParamIndex;

        this.Text = cSetting.GetCaption(2, 0, cMain.Config.Group[GroupID].CaptionID);

        // The parameter caption is shown only when the group has one parameter or when parameters
        // use different editors for this value. Every parameter must have an element at ValueID.
        if (cMain.Config.Group[GroupID].Parameter.Length == 1)
          ShowLabel = true;
        else
        {
          for (i = 1; i < cMain.Config.Group[GroupID].Parameter.Length; i++)
          {
            if (cMain.Config.Group[GroupID].Parameter[i-1].Value[ValueID].EditorID != 
                 cMain.Config.Group[GroupID].Parameter[i].Value[ValueID].EditorID)
            {
              ShowLabel = true;
              break;
            }
          }
        }
        if (ShowLabel)
        {
          gbEditor.Text = cSetting.GetCaption(2, 0, cMain.Config.Group[GroupID].Parameter[ParamID].CaptionID);
          // Without a caption the 1-based parameter number is shown, e.g. index 0 shows "1".
          if (gbEditor.Text == "")
            gbEditor.Text = (ParamIndex + 1).ToString();
        }
        else
          gbEditor.Text = "";

        ucConfigEditor FValuesPanel;

        FValuesPanel = new ucConfigEditor();
        FValuesPanel.Dock = DockStyle.Top;
        FValuesPanel.Parent = pnlEditor;

        FValuesPanel.FillFields(false, ShowLabel, GroupID, ParamID, ValueID);
        FValuesPanel.Show();
        FValuesPanel.BringToFront();

        this.Height += FValuesPanel.Height;
        this.Height += 2;
        this.AutoSize = false;

        Cursor.Current = Cursors.Default;
      }
    }

    private void btnOk_Click(object sender, System.EventArgs e)
    {
      int j;
      // Stays false when the panel holds no editors, so OK then never closes the form.
      bool ValidFl = false;
      // Panels are checked from the last control to the first. That is value 0 first, matching the
      // on-screen order. The first FillSelectedValues that fails stops the check and keeps the
      // form open.
      Cursor.Current = Cursors.WaitCursor;
      // Конфигурированный параметр.

      for (j = pnlEditor.Controls.Count-1; j >= 0; j--)
      {
        ValidFl = ((ucConfigEditor)pnlEditor.Controls[j]).FillSelectedValues();
        // Если не прошла проверка - выходим.
        if (!ValidFl)
          break;
      }
      Cursor.Current = Cursors.Default;

      if(ValidFl)
      {
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void fConfigEditor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // KeyPreview is set, so the form gets Enter and Escape (27) before the focused control.
      if (e.KeyChar == '\r')
        this.btnOk_Click(btnOk, null);
      if (e.KeyChar == 27)
        this.btnCancel_Click(btnOk, null);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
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
      this.gbEditor = new System.Windows.Forms.GroupBox();
      this.pnlEditor = new System.Windows.Forms.Panel();
      this.pnlBtn = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOk = new System.Windows.Forms.Button();
      this.gbEditor.SuspendLayout();
      this.pnlBtn.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbEditor
      // 
      this.gbEditor.Controls.Add(this.pnlEditor);
      this.gbEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbEditor.Location = new System.Drawing.Point(0, 0);
      this.gbEditor.Name = "gbEditor";
      this.gbEditor.Size = new System.Drawing.Size(344, 21);
      this.gbEditor.TabIndex = 0;
      this.gbEditor.TabStop = false;
      this.gbEditor.Text = "Название параметра";
      // 
      // pnlEditor
      // 
      this.pnlEditor.AutoScroll = true;
      this.pnlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlEditor.Location = new System.Drawing.Point(3, 17);
      this.pnlEditor.Name = "pnlEditor";
      this.pnlEditor.Size = new System.Drawing.Size(338, 1);
      this.pnlEditor.TabIndex = 0;
      // 
      // pnlBtn
      // 
      this.pnlBtn.Controls.Add(this.btnCancel);
      this.pnlBtn.Controls.Add(this.btnOk);
      this.pnlBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlBtn.Location = new System.Drawing.Point(0, 21);
      this.pnlBtn.Name = "pnlBtn";
      this.pnlBtn.Size = new System.Drawing.Size(344, 26);
      this.pnlBtn.TabIndex = 1;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Location = new System.Drawing.Point(243, 2);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(100, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Отмена";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(141, 2);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(100, 23);
      this.btnOk.TabIndex = 0;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // fConfigEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.AutoSize = true;
      this.ClientSize = new System.Drawing.Size(344, 47);
      this.Controls.Add(this.gbEditor);
      this.Controls.Add(this.pnlBtn);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "fConfigEditor";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Название группы";
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fConfigEditor_KeyPress);
      this.gbEditor.ResumeLayout(false);
      this.pnlBtn.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
