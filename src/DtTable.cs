/*
 * Keeps a DataTable together with an array of DtColumn descriptions that it was built from, and
 * gives static helpers for adding columns and making column captions unique. The constructor
 * creates one Dt column per description in array order, then adds the requested number of rows.
 * Clear blanks the cells of columns marked clearable, and Dispose (also run by the finalizer)
 * empties and releases the DataTable. DtColumn holds one column's field name, type name, caption,
 * tooltip and tag.
 */
using System;
using System.Data;

namespace AdminTools
{
  public class DtTable
  {
    public DataTable Dt;                // с данными
    /// <summary>
    /// Column i of Dt is created from DtColumns[i], so Clear pairs them by position.
    /// </summary>
    public DtColumn[] DtColumns;        // поля и колонки для Dt
    public string Caption = "";         // заголовок
    public TableTheme Theme = TableTheme.Usual;
    public object Tag;
    
    /// <summary>
    /// When rows is given, rows[i] goes into the first column of row i, so rows needs at least
    /// rowsN entries. With columns null, Dt has no columns and no rows are added.
    /// </summary>
    public DtTable(DtColumn[] columns = null, int rowsN = 0, string[] rows = null, string caption = "")
    {
      Caption = caption;
      Dt = new DataTable();
      DtColumns = columns;
      if (columns == null)
        return;
      for (int i = 0; i < DtColumns.Length; i++)
      {
        AddColumnToTable(DtColumns[i].DataType, DtColumns[i].Field, DtColumns[i].Caption);
      }
      for (int i = 0; i < rowsN; i++)
      {
        DataRow row = Dt.NewRow();
        if (rows != null)
          row[0] = rows[i];
        Dt.Rows.Add(row);
      }
    }
    /// <summary>
    /// Dispose sets Dt to null, so a second call after an explicit Dispose does nothing more.
    /// </summary>
    ~DtTable()
    {
      Dispose();
    }

    /// <summary>
    /// Sets every cell to an empty string in each column whose description has ClearableFl set;
    /// other columns keep their values.
    /// </summary>
    public void Clear()
    {
      for(int i = 0; i < Dt.Columns.Count; i++)
        if(DtColumns[i].ClearableFl)
          for(int j = 0; j < Dt.Rows.Count; j++)
            Dt.Rows[j][i] = "";
    }

    public void Dispose()
    {
      DtColumns = null;
      if (Dt != null)
      {
        Dt.Clear();
        Dt.Dispose();
        Dt = null;
      }
    }

    /// <summary>
    /// dataType is a type name resolved with Type.GetType, for example "System.String". With
    /// primaryKey the new column becomes the table's only primary key column, replacing any key set
    /// earlier.
    /// </summary>
    public static DataColumn AddColumnToTable(DataTable table, string dataType, string columnName, string caption, bool makeUnequeCaptionFl = false, 
      bool readOnly = false, bool unique = false, bool autoIncrement = false, bool primaryKey = false)
    {
      if (makeUnequeCaptionFl)
        caption = MakeUnequeColCaption(table, caption);
      DataColumn column = new DataColumn()
      {
        DataType = System.Type.GetType(dataType),
        ColumnName = columnName,
        Caption = caption,
        ReadOnly = readOnly,
        Unique = unique,
        AutoIncrement = autoIncrement
      };
      table.Columns.Add(column);
      if (primaryKey)
      {
        DataColumn[] pk = new DataColumn[1] { column };
        table.PrimaryKey = pk;
      }
      return column;
    }
    // вариант для добавления колонки в таблицу Dt
    public DataColumn AddColumnToTable(string dataType, string columnName, string caption, bool makeUnequeCaptionFl = false, 
                                       bool readOnly = false, bool unique = false, bool autoIncrement = false, bool primaryKey = false)
    {
      return AddColumnToTable(Dt, dataType, columnName, caption, makeUnequeCaptionFl, readOnly, unique, autoIncrement, primaryKey);
    }

    public DataRow AddNewRow()
    {
      return Dt.Rows.Add();
    }

    /// <summary>
    /// Tries cap, then cap (1), cap (2) and so on, and restarts the scan at i = -1 after each
    /// change, so the result differs from every column caption. Example: captions Name and Name (1)
    /// first turn Name into Name (1), then into Name (2), which is returned.
    /// </summary>
    public static string MakeUnequeColCaption(DataTable dt, string cap)
    {
      int i, n = 0;
      string result = cap;
      for (i = 0; i < dt.Columns.Count; i++)
      {
        if (result == dt.Columns[i].Caption)
        {
          result = cap + " (" + (++n).ToString() + ")";
          i = -1;
        }
      }
      return result;
    }
  }

  public class DtColumn
  {
    public string Field;      // поле в таблице Dt
    public string DataType;   // тип данных в колонке
    public string Caption;    // заголовок колонки
    public string ToolTip;    // подсказка для колонки
    public bool ClearableFl;// можно ли очищать значения в колонке в процессе работы
    public object Tag;        // будет передаваться в колонку
    
    public DtColumn(string fieldName, string dataType, string cap = "", string toolTip = "", object tag = null, bool clearableFl = true) 
    {
      Set(fieldName, dataType, cap, toolTip, tag, clearableFl);
    }

    /// <summary>
    /// An empty toolTip falls back to the caption.
    /// </summary>
    public void Set(string fieldName, string dataType, string cap, string toolTip, object tag = null, bool clearableFl = true)
    {
      Field = fieldName;
      DataType = dataType;
      Caption = cap;
      if (toolTip == "")
        ToolTip = cap;
      else
        ToolTip = toolTip;
      Tag = tag;
      ClearableFl = clearableFl;
    }
  }
}
