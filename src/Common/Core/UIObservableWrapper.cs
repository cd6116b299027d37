/*
 * Mirrors a source ObservableCollection into a second collection used for UI binding, applying
 * source changes in batches on the UI thread. Each source change event is queued and restarts a
 * 200 ms dispatcher timer, so changes are applied only once the source has been quiet for that
 * long. On a tick, the queue is drained on a thread-pool thread and the collected events are
 * replayed onto the UI collection within one batch update. Dispose detaches the wrapper from the
 * source and stops the timer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Threading;

namespace AdminTools.Common.Core
{
    public class UIObservableWrapper<T> : IDisposable
    {
        private readonly ObservableCollection<T> _source;
        private readonly BatchedObservableCollection<T> _uiCollection;
        /// <summary>
        /// The concurrent queue lets the event handler enqueue while the drain inside Task.Run
        /// dequeues on another thread.
        /// </summary>
        private readonly ConcurrentQueue<NotifyCollectionChangedEventArgs> _changes = new();
        /// <summary>
        /// Allows only one drain-and-apply pass at a time.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new(1, 1);
        private readonly DispatcherTimer _debounceTimer;
        /// <summary>
        /// Set while a pass runs. A tick during a pass returns before the timer is stopped, so the
        /// timer ticks again later and picks up the waiting changes.
        /// </summary>
        private bool _isProcessing;

        public UIObservableWrapper(ObservableCollection<T> source)
        {
            _source = source;
            // The UI collection is given a callback that posts actions to the UI thread
            // dispatcher.
            _uiCollection = new BatchedObservableCollection<T>(_source, action => Dispatcher.UIThread.Post(action));
            _source.CollectionChanged += OnSourceCollectionChanged;

            _debounceTimer = new DispatcherTimer
            {
                Interval = TimeSpan.FromMilliseconds(200)
            };
            _debounceTimer.Tick += OnDebounceTimerTick;
        }

        /// <summary>
        /// Exceptions from a pass are swallowed so that none escapes this async void handler.
        /// </summary>
        private async void OnDebounceTimerTick(object sender, EventArgs e)
        {
            try
            {
                await ProcessChangesAsync();
            }
            catch (Exception)
            {
            }
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _changes.Enqueue(e);

            // Stopping and then starting restarts the interval. A burst of changes 50 ms apart
            // therefore yields one tick, 200 ms after the last change.
            _debounceTimer.Stop();
            _debounceTimer.Start();
        }

        private async Task ProcessChangesAsync()
        {
            if (_isProcessing) return;
            _isProcessing = true;
            // Stopping the timer prevents further ticks during this pass; a change raised later
            // starts it again.
            _debounceTimer.Stop();
            try
            {
                await _semaphore.WaitAsync();
                // Only the changes queued at this moment are taken; events arriving afterwards
                // stay queued for the next pass.
                var changesToProcess = await Task.Run(() =>
                {
                    var collected = new List<NotifyCollectionChangedEventArgs>();
                    while (_changes.TryDequeue(out var change))
                    {
                        collected.Add(change);
                    }
                    return collected;
                });

                if (changesToProcess.Count > 0)
                {
                    // The replay is awaited, so the semaphore stays held until the UI collection
                    // has been updated.
                    await Dispatcher.UIThread.InvokeAsync(() => ApplyBatchedChanges(changesToProcess));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    _semaphore.Release();
                }
                catch (Exception)
                {
                }
                _isProcessing = false;
            }
        }


        private void ApplyBatchedChanges(List<NotifyCollectionChangedEventArgs> changes)
        {
            // All changes are bracketed in one batch, and the finally block makes EndBatchUpdate
            // run even if a replay step throws.
            _uiCollection.BeginBatchUpdate();
            try
            {
                foreach (var change in changes)
                {
                    lock (_source)
                    {
                        switch (change.Action)
                        {
                            case NotifyCollectionChangedAction.Add:
                                if (change.NewItems is null) continue;
                                _uiCollection.AddRange(change.NewItems.Cast<T>());
                                break;

                            case NotifyCollectionChangedAction.Remove:
                                if (change.OldItems is null) continue;
                                _uiCollection.RemoveRange(change.OldItems.Cast<T>());
                                break;

                            case NotifyCollectionChangedAction.Replace:
                                if (change.NewItems is null) continue;
                                // Only the first new item is used, placed at the old starting
                                // index. A null item skips the change.
                                T? replaceItem = change.NewItems.Cast<T>().FirstOrDefault();
                                if (replaceItem is null) continue;
                                _uiCollection.Replace(change.OldStartingIndex, replaceItem);
                                break;

                            case NotifyCollectionChangedAction.Move:
                                _uiCollection.Move(change.OldStartingIndex, change.NewStartingIndex);
                                break;

                            case NotifyCollectionChangedAction.Reset:
                                // A reset event carries no items, so this step only clears the UI
                                // collection.
                                _uiCollection.Clear();
                                break;
                        }
                    }
                }
            }
            finally
            {
                _uiCollection.EndBatchUpdate();
            }
        }

        public ObservableCollection<T> UICollection => _uiCollection;

        /// <summary>
        /// Changes still in the queue are not applied after disposal.
        /// </summary>
        public void Dispose()
        {
            _debounceTimer.Tick -= OnDebounceTimerTick;
            _debounceTimer.Stop();
            _semaphore.Dispose();
            _source.CollectionChanged -= OnSourceCollectionChanged;
        }
    }
}
