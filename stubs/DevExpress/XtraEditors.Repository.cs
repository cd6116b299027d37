// Stand-in for DevExpress XtraEditors repository items: a memo editor makes a grid column wrap its text.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component
    {
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }
}
