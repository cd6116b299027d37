// Stand-in for the vendor library Oblatia.AdminTools.Application (the core's commands and queries):
// only the members the Avalonia classes use. Each request keeps what it was built with.
using Oblatia.AdminTools.Core.Models;
using Oblatia.AdminTools.DataModel;

namespace Oblatia.AdminTools.Application.Features.Devices.Shared.Commands
{
    public class RunExchangeCommonCommand(DeviceActionType type, ExchangeMode mode, TreeNode node)
    {
        public DeviceActionType Type { get; } = type;
        public ExchangeMode Mode { get; } = mode;
        public TreeNode Node { get; } = node;
    }
}

namespace Oblatia.AdminTools.Application.Features.Jobs.Commands
{
    public class ScheduleJobCommand(AtJob job)
    {
        public AtJob Job { get; } = job;
    }
}

namespace Oblatia.AdminTools.Application.Features.Basic.GetDefaultNetDirectoryLibInstance.Queries
{
    public class GetDefaultNetDirectoryLibInstanceRequest(DirectoryLibraryFs libFs)
    {
        public DirectoryLibraryFs LibFs { get; } = libFs;
    }

    public class GetDefaultNetDirectoryLibInstanceResponse
    {
        public NetDirectoryLib? Instance { get; set; }
    }
}

namespace Oblatia.AdminTools.Application.Features.ApplicationRootState.Commands
{
    public class SaveRootStateRequest { }
}

namespace Oblatia.AdminTools.Application.Features.Notifications.Commands
{
    using Oblatia.AdminTools.DataModel.Notifications;

    public class NotificationButtonCommandInvokeRequest(NotificationType type, object command)
    {
        public NotificationType Type { get; } = type;
        public object Command { get; } = command;
    }

    public class NotificationSetReadRequest(int[] ids)
    {
        public int[] Ids { get; } = ids;
    }

    public class NotificationDeleteRequest(int[] ids, object? filter, bool all)
    {
        public int[] Ids { get; } = ids;
        public object? Filter { get; } = filter;
        public bool All { get; } = all;
    }
}

namespace Oblatia.AdminTools.Application.Features.Jobs.JobsHandlers.Exchange
{
    using CommunityToolkit.Mvvm.ComponentModel;

    /// <summary>An exchange job: the pipeline of each device it runs on.</summary>
    public class ExchangeJob : ObservableObject
    {
        public ExchangeJobData JobData { get; } = new();
    }

    public class ExchangeJobData
    {
        public Dictionary<AtNetDevice, DevicePipeline> DevicePipelines { get; } = new();
    }

    public class DevicePipeline
    {
        public DevicePipelineData PipelineData { get; } = new();
    }

    public class DevicePipelineData
    {
        public AtJobStatus JobStatus { get; set; }
        public PipelineStepStatus CurrentStepStatus { get; set; } = new();
    }

    public class PipelineStepStatus
    {
        public string Text { get; set; } = "";
    }
}
