// Stand-in for the vendor libraries Oblatia.AdminTools.Shared, .Utils, .SystemInfo, .PluginSDK and
// Oblatia.Hes.Exchanger.Core: only the members the Avalonia classes use.
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Oblatia.AdminTools.Shared
{
    public static class TaskExtension
    {
        /// <summary>Waits for the task on the calling thread.</summary>
        public static void RunSync(Task task) => task.GetAwaiter().GetResult();
    }

    public static class ListExtensions
    {
        /// <summary>The item at index, or default when the index is out of range.</summary>
        public static T? GetValueSafe<T>(this IList<T> list, int index)
            => index >= 0 && index < list.Count ? list[index] : default;
    }
}

namespace Oblatia.AdminTools.Shared.RX
{
    /// <summary>Disposes everything added to it, once, in the order added.</summary>
    public class DisposableContainer : IDisposable, IEnumerable<IDisposable>
    {
        private readonly List<IDisposable> _items = new();

        public void Add(IDisposable d) => _items.Add(d);

        public void Add(Action onDispose) => _items.Add(new ActionDisposable(onDispose));

        public void Dispose()
        {
            foreach (var item in _items)
                item.Dispose();
            _items.Clear();
        }

        public IEnumerator<IDisposable> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    internal sealed class ActionDisposable(Action action) : IDisposable
    {
        private Action? _action = action;

        public void Dispose() => Interlocked.Exchange(ref _action, null)?.Invoke();
    }

    public static class Observer
    {
        public static IObserver<T> Create<T>(Action<T> onNext) => new ActionObserver<T>(onNext);

        private sealed class ActionObserver<T>(Action<T> onNext) : IObserver<T>
        {
            public void OnNext(T value) => onNext(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }
    }

    public static class NotifyPropertyChangedExtensions
    {
        /// <summary>Subscribes the handler; disposing the result unsubscribes it.</summary>
        public static IDisposable SubscribeOnPropertyChanged(this INotifyPropertyChanged source, PropertyChangedEventHandler handler)
        {
            source.PropertyChanged += handler;
            return new ActionDisposable(() => source.PropertyChanged -= handler);
        }
    }
}

namespace Oblatia.AdminTools.Utils
{
    public class AboutInfo
    {
        public string? FileVersion { get; set; }
        public string? ProductVersion { get; set; }
    }

    public static class About
    {
        public static AboutInfo GetAssemblyAboutInfo(Assembly assembly) => new()
        {
            FileVersion = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version,
            ProductVersion = assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
        };
    }

    public static class EnumerableExtensions
    {
        /// <summary>The roots and every item below them, depth first.</summary>
        public static IEnumerable<T> LinearizeTree<T>(this IEnumerable<T> roots, Func<T, IEnumerable<T>> children)
        {
            foreach (var root in roots)
            {
                yield return root;
                foreach (var item in children(root).LinearizeTree(children))
                    yield return item;
            }
        }
    }

    /// <summary>Raises PropertyChanged for IsComplete when the task ends.</summary>
    public class NotifyTaskCompletion : INotifyPropertyChanged
    {
        private readonly Task _task;

        public NotifyTaskCompletion(Task task)
        {
            _task = task;
            if (!task.IsCompleted)
                task.ContinueWith(_ => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsComplete))), TaskScheduler.Default);
        }

        public bool IsComplete => _task.IsCompleted;

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}

namespace Oblatia.AdminTools.SystemInfo
{
    public class SystemInfo
    {
        public OsInfo OS { get; set; } = new();
        public List<CpuInfo> CpuInfo { get; set; } = new();
        public RamInfo RAMInfo { get; set; } = new();
    }

    public class OsInfo
    {
        public string Name { get; set; } = "";
    }

    public class CpuInfo
    {
        public string ModelName { get; set; } = "";
        public double ClockSpeedMHz { get; set; }
    }

    public class RamInfo
    {
        public string HumanizedTotalMemory { get; set; } = "";
    }

    /// <summary>Reads what the runtime tells of this machine, once.</summary>
    public static class SystemInfoProvider
    {
        private static readonly Lazy<SystemInfo> _info = new(Read);

        public static Task LoadTask { get; } = Task.Run(() => _info.Value);

        public static SystemInfo GetSystemInfo() => _info.Value;

        private static SystemInfo Read() => new()
        {
            OS = new OsInfo { Name = RuntimeInformation.OSDescription },
            CpuInfo = [new CpuInfo { ModelName = $"{RuntimeInformation.ProcessArchitecture} x {Environment.ProcessorCount}" }],
            RAMInfo = new RamInfo { HumanizedTotalMemory = $"{GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)} MB" }
        };
    }
}

namespace Oblatia.Hes.Exchanger.Core
{
    public interface ICEStringLocalizer
    {
        string this[string key] { get; }
    }
}

namespace Oblatia.AdminTools.PluginSDK.Abstractions
{
    /// <summary>A command a plug-in adds to a device page.</summary>
    public interface IPluginCommand
    {
        string? Caption { get; }
        string? ToolTip { get; }
        object? Icon { get; }
        Task InvokeAsync(object? context);
    }

    public interface IPluginCommandsGroup
    {
        string? Caption { get; }
        string? ToolTip { get; }
        object? Icon { get; }
        IReadOnlyList<object> Commands { get; }
    }
}
