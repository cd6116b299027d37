/*
 * Tracks which directory elements are selected and turns clicks with modifier keys into a single,
 * toggled or range selection. SelectSingle sets the anchor, and SelectRange measures from it by
 * position in GlobalOrderedItems, which callers must fill first. The click methods raise
 * SelectionChanged, while Clear, AddItems and RemoveItems do not.
 */
using System.Collections.ObjectModel;
using AdminTools.DataModels;

namespace AdminTools.Utils
{
    public sealed class DirectorySelectionService
    {
        public ObservableCollection<DmDirectoryElem> SelectedItems { get; } = new();
        /// <summary>
        /// Only SelectSingle moves the anchor, so a ctrl-toggle adds an item without moving it.
        /// </summary>
        public DmDirectoryElem? AnchorItem { get; private set; }
        public event Action? SelectionChanged;

        /// <summary>
        /// Range bounds are indices into this list, so its order decides which items a range
        /// covers.
        /// </summary>
        public List<DmDirectoryElem> GlobalOrderedItems = new();

        /// <summary>
        /// Проверка выбранных
        /// </summary>
        public bool IsSelected(DmDirectoryElem item)
        {
            return SelectedItems.Contains(item);
        }

        /// <summary>
        /// Очистка выбранных
        /// </summary>
        public void Clear()
        {
            SelectedItems.Clear();
            AnchorItem = null;
        }

        public void SelectSingle(DmDirectoryElem item)
        {

            SelectedItems.Clear();
            SelectedItems.Add(item);

            AnchorItem = item;
            SelectionChanged?.Invoke();

        }

        public void Toggle(DmDirectoryElem item)
        {
            if (SelectedItems.Contains(item))
            {
                SelectedItems.Remove(item);

                // This keeps a later shift-click from ranging from an unselected item; with no
                // anchor, that click selects one item.
                if (AnchorItem == item)
                    AnchorItem = null;
            }
            else
            {
                SelectedItems.Add(item);
            }

            SelectionChanged?.Invoke();
        }

        public void SelectRange(DmDirectoryElem item)
        {
            if (AnchorItem == null)
            {
                SelectSingle(item);
                return;
            }

            int anchorIndex = GlobalOrderedItems.IndexOf(AnchorItem);
            int currentIndex = GlobalOrderedItems.IndexOf(item);

            // If either element is missing from GlobalOrderedItems, the click falls back to a
            // single selection.
            if (anchorIndex < 0 || currentIndex < 0)
            {
                SelectSingle(item);
                return;
            }

            // With the anchor at 5 and a click at 2, indices 2 to 5 are selected. The anchor stays
            // put, so the next shift-click still ranges from index 5.
            int from = Math.Min(anchorIndex, currentIndex);
            int to = Math.Max(anchorIndex, currentIndex);

            SelectedItems.Clear();
            for (int i = from; i <= to; i++)
            {
                var item1 = GlobalOrderedItems[i];
                // This guards against GlobalOrderedItems holding the same element twice.
                if (!SelectedItems.Contains(item1))
                    SelectedItems.Add(item1);
            }

            SelectionChanged?.Invoke();
        }

        public void ApplySelection(DmDirectoryElem item, bool ctrl, bool shift)
        {
            // Shift wins when both modifiers are held.
            if (shift)
            {
                SelectRange(item);
                return;
            }

            if (ctrl)
            {
                Toggle(item);
                return;
            }

            SelectSingle(item);
        }

        /// <summary>
        /// Entries that are not DmDirectoryElem are skipped, and the anchor is left untouched.
        /// </summary>
        public void RemoveItems(System.Collections.IList items)
        {
            foreach (var item in items)
            {
                if (item is DmDirectoryElem elem)
                {
                    SelectedItems.Remove(elem);
                }
            }
        }

        public void AddItems(System.Collections.IList items)
        {
            foreach (var item in items)
            {
                // Already-selected elements are skipped, so no element appears twice.
                if (item is DmDirectoryElem elem && !SelectedItems.Contains(elem))
                {
                    SelectedItems.Add(elem);
                }
            }

        }
    }
}
