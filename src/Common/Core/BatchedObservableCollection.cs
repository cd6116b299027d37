/*
 * Derives from ObservableCollection, so every notification passes through the two overrides at the
 * end. Each notification is handed to the dispatch action given at construction. Inside a batch,
 * change events are swallowed and only remembered as a flag. Property events are dropped without
 * being remembered.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace AdminTools.Common.Core
{
    /// <summary>
    /// A copy of a collection whose notifications go through the given dispatcher; between
    /// BeginBatchUpdate and EndBatchUpdate they are held back and one Reset is raised at the end.
    /// </summary>
    public class BatchedObservableCollection<T> : ObservableCollection<T>
    {
        private readonly Action<Action> _dispatch;
        /// <summary>
        /// Counts nested BeginBatchUpdate calls; notifications are held while it is above 0.
        /// </summary>
        private int _batchDepth;
        private bool _changedInBatch;

        public BatchedObservableCollection(IEnumerable<T> source, Action<Action> dispatch) : base(source)
        {
            _dispatch = dispatch;
        }

        public void BeginBatchUpdate() => _batchDepth++;

        public void EndBatchUpdate()
        {
            // Example: Begin, Begin, Add, End lowers the depth to 1 and raises nothing. The second
            // End lowers it to 0 and raises once. An End without a matching Begin is ignored. A
            // batch with no collection change raises nothing.
            if (_batchDepth == 0 || --_batchDepth > 0 || !_changedInBatch)
                return;
            _changedInBatch = false;
            // The depth is already 0 here, so these go through the dispatcher. They stand in for
            // every notification held back during the batch.
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void AddRange(IEnumerable<T> items)
        {
            // Outside a batch, each item raises its own Add event.
            foreach (var item in items)
                Add(item);
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            foreach (var item in items)
                Remove(item);
        }

        public void Replace(int index, T item) => this[index] = item;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_batchDepth > 0)
            {
                _changedInBatch = true;
                return;
            }
            _dispatch(() => base.OnCollectionChanged(e));
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (_batchDepth > 0)
                return;
            _dispatch(() => base.OnPropertyChanged(e));
        }
    }
}
