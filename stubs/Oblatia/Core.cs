// Stand-in for the vendor library Oblatia.AdminTools.Core (core abstractions, events, job models):
// only the members the Avalonia classes use.
using Oblatia.AdminTools.DataModel;

namespace Oblatia.AdminTools.Core.Abstractions
{
    /// <summary>The core of the system: data access by type, commands and the application state.</summary>
    public interface IAdminToolsCore
    {
        AtApplicationState RootState { get; }
        IKeyValueStore GetStore(string name);
        Task<OperationResult<T>> Get<T>();
        Task<OperationResult<T>> Get<T, TRequest>(TRequest request);
        Task<OperationResult<T>> Add<T, TRequest>(TRequest request);
        Task<OperationResult<List<T>>> List<T>();
        Task<OperationResult<List<T>>> List<T, TCriteria>(TCriteria criteria);
        Task<OperationResult<T>> Update<T>(T item);
        Task<OperationResult> Delete<T>(T item);
        Task<OperationResult<T>> Clone<T>(T source, string newName);
        Task Send(object command);
        Task<TResult> Send<TRequest, TResult>(TRequest request);
        Task<TResult> Send<TRequest, TResult>(TRequest request, CancellationToken ct);
    }
}

namespace Oblatia.AdminTools.Core.Events
{
    /// <summary>Publish/subscribe bus of the core; disposing a subscription ends it.</summary>
    public interface IAdminToolsEventBus
    {
        IDisposable Subscribe<T>(Action<object?, T> handler);
    }

    public class NewNotificationEvent
    {
        public Oblatia.AdminTools.DataModel.Notifications.Notification Notification { get; set; } = null!;
    }
}

namespace Oblatia.AdminTools.Core.Models
{
    public class AtJob
    {
        public string Name { get; set; } = "";
    }

    public enum AtJobStatus { Created, InProgress, Completed, Failed, Cancelled }
}
