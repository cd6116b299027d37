using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component
    {
    }
    public partial class RepositoryItemMemoEdit : RepositoryItem
    {
    }
}
