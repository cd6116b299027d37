// Stand-in for the vendor library Oblatia.AdminTools.DataModel (the network, devices, libraries,
// device pages and requests of the core): only the types and members the Avalonia classes use.
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Oblatia.AdminTools.DataModel
{
    /// <summary>A library loaded by the core (device type, channel or protocol module).</summary>
    public interface AtLibrary { }

    public class AtLibraryDevice { }

    /// <summary>A library file as the core found it.</summary>
    public class AtLibraryFs
    {
        public string Caption { get; set; } = "";
        public string Symbol { get; set; } = "";
    }

    public class DeviceLibraryFs : AtLibraryFs
    {
        public byte[]? PanelDevicesImage { get; set; }
    }

    public class DirectoryLibraryFs : AtLibraryFs { }

    public enum LibraryType { CommChannel, ExchangeProtocol }

    public class NetDirectoryLib { }

    public interface IAtNetCommChannel { }

    public interface IAtNetExchangeProtocol { }

    public enum CommChannelConnectionState { Disconnected, Connecting, Connected }

    public partial class AtNetCommChannel : ObservableObject, IAtNetCommChannel
    {
        [ObservableProperty] private CommChannelConnectionState _ConnectionState;
    }

    /// <summary>The network: its objects, each holding its devices.</summary>
    public class AtNet
    {
        public ObservableCollection<AtNetObject> Objects { get; } = new();
    }

    public partial class AtNetObject : ObservableObject
    {
        [ObservableProperty] private string _Caption = "";
        [ObservableProperty] private bool _Expanded;
        [ObservableProperty] private DirectoryShowTypes _ShowType;
        public ObservableCollection<AtNetDevice> NetDevices { get; } = new();
    }

    public partial class AtNetDevice : ObservableObject
    {
        [ObservableProperty] private string _Caption = "";
        [ObservableProperty] private AtNetObject? _NetObject;
        [ObservableProperty] private DeviceData _Data = null!;
        [ObservableProperty] private string? _SerialNumber;
        [ObservableProperty] private TreeNode? _SelectedNode;
        [ObservableProperty] private bool _CheckedInNetMode;
        [ObservableProperty] private AtNetCommChannel? _CommChannel;
        public ObservableCollection<TreeNode> TreeNodes { get; } = new();
    }

    public enum AtNetDeviceExchangeStatus { Disabled, Idle, Success, Error, InProgress, Connecting, Exchanging, Maintenance }

    public class DeviceData(DeviceVersion version)
    {
        public DeviceVersion DeviceVersion { get; set; } = version;
        public DeviceVersion DeviceVersionObj { get => DeviceVersion; set => DeviceVersion = value; }
        public DeviceSession? Session { get; set; }
    }

    public class DeviceSession
    {
        public string DestinationAddr { get; set; } = "";
    }

    /// <summary>A version of a device type, from its device library.</summary>
    public class DeviceVersion(DeviceLibraryFs library)
    {
        public DeviceLibraryFs DeviceLibrary { get; set; } = library;
        public string Symbol { get; set; } = "";
        public string Caption { get; set; } = "";
        public SessionRequiredSettings RequiredSessionSettings { get; set; }
    }

    [Flags]
    public enum SessionRequiredSettings { None = 0, CommChannel = 1, ExchangeProtocol = 2, All = ~0 }

    public enum DeviceTypeGroups { Oblatia, Other }

    public static class DeviceTypeGroupsDesc
    {
        public static string NameGet(DeviceTypeGroups group) => group.ToString();
    }

    /// <summary>The state of the application that the core keeps between runs.</summary>
    public partial class AtApplicationState : ObservableObject
    {
        [ObservableProperty] private CultureInfo _CultureInfo = CultureInfo.CurrentUICulture;
        [ObservableProperty] private AtNetDevice? _SelectedDevice;
    }

    public interface IKeyValueStore
    {
        string? Load(string key);
        void Save(string key, string value);
    }

    public interface ICoreClient
    {
        Task Send(object request);
    }

    public class OperationResult
    {
        public bool Success { get; set; } = true;
        public string? Error { get; set; }
    }

    public class OperationResult<T> : OperationResult
    {
        public T? Result { get; set; }
    }

    // The device tree of pages, groups and parameters.
    // The first values follow the tabs of the device tree, in their order.
    public enum TreeNodesType : byte { DateTime, Information, Commands, Configuration, State, MeasurementsData, EventsLogs, Other, TariffScheduler, Plugins, CommModules, Favorite, Aliases, TreeNodeJournal }

    public enum NodesTypes { Node, UnionNode }

    public partial class TreeNode : ObservableObject
    {
        [ObservableProperty] private string _Symbol = "";
        [ObservableProperty] private string _Caption = "";
        [ObservableProperty] private TreeNodesType _TreeNodesType;
        [ObservableProperty] private ObservableCollection<TreeNode> _TreeNodes = new();
        [ObservableProperty] private byte[]? _Icon;
        [ObservableProperty] private bool _IsExpanded;
        [ObservableProperty] private bool _Visible = true;
        [ObservableProperty] private PageObject? _PageObj;
        [ObservableProperty] private NodesTypes _NodesType;
        [ObservableProperty] private ParameterExecutionState _ExecState;
        [ObservableProperty] private DateTime? _ExecTime;

        /// <summary>This node and all the nodes below it, depth first.</summary>
        public IEnumerable<TreeNode?> Flatten => TreeNodes.SelectMany(x => x.Flatten).Prepend(this);
    }

    public partial class PageObject : ObservableObject
    {
        [ObservableProperty] private object? _Data;
        [ObservableProperty] private Group? _SelectedGroup;
    }

    public class JournalPageData { }

    public class SpecialDaysPageData
    {
        public ObservableCollection<SpecialDays>? Store { get; set; }
    }

    public class SpecialDays
    {
        public int Number { get; set; }
        public int Day { get; set; }
        public int Month { get; set; }
        public int? Year { get; set; }
        public byte DayProfile { get; set; }
    }

    public class MeasPageData
    {
        public string DataType { get; set; } = "";
        public DateTimePeriodKind TimePeriodKind { get; set; }
        public DateTimeOffset? From { get; set; }
        public DateTimeOffset? To { get; set; }
    }

    public enum DateTimePeriodKind { Millisecond, Second, Second_1, Minute, Minute_10, Hour, Hour_1, Day, Week, Month, Year, Year_10 }

    public enum MeasurementDateTimePeriodKind { Minute, Hour, Day, Month, Year }

    public enum ParameterExecutionState { Undefined, Success, Failure, Changed, Absent }

    /// <summary>A group of parameters on a device page.</summary>
    public partial class Group : ObservableObject
    {
        [ObservableProperty] private ParameterExecutionState _ExecState;
        [ObservableProperty] private DateTime? _ExecTime;
        [ObservableProperty] private bool _IsExpanded = true;
        [ObservableProperty] private bool _IsFavorite;
        [ObservableProperty] private bool _ShowHeader = true;
        public ObservableCollection<string> Errors { get; } = new();
        public ObservableCollection<string> Tags { get; } = new();
        public bool HasErrors => Errors.Count > 0;
    }

    public partial class Parameter : ObservableObject
    {
        [ObservableProperty] private bool _IsEnabled = true;
    }

    public partial class ParameterValue : ObservableObject
    {
        [ObservableProperty] private ParameterEditor? _Editor;
    }

    public class ParameterEditor
    {
        public EditorValueType EditorValueType { get; set; }
        public IList<object>? ValidValues { get; set; }
    }

    public enum EditorValueType { String, Enum, Hidden }

    public enum EditorsTypes { Text, Number, List, Flags, DateTime }

    /// <summary>An action offered for the selected device in the device tabs tree.</summary>
    public class DmAction
    {
        public string Description { get; set; } = "";
        public string? SvgSourcePath { get; set; }
        public ICommand? Command { get; set; }
        public ObservableCollection<DmAction> Children { get; } = new();
    }

    public enum DirectoryShowTypes { Mode, Tile, Table }

    public enum DeviceActionType { Read, Write, Execute }

    public enum ExchangeMode { Single, Multiple }

    public enum MessageType { Info, Warning, Error }

    public enum ReadDataStrategy { ReadDataStrategyLast, Depth, Interval, Time, File }

    // Requests and criteria the core is asked with.
    public class AtNetDeviceRequest
    {
        public DeviceLibraryFs? DeviceLibrary { get; set; }
        public DeviceVersion? Version { get; set; }
    }

    public class AddAtNetObjectRequest
    {
        public string Name { get; set; } = "";
        public string? About { get; set; }
    }

    public class AddAtNetDeviceRequest
    {
        public AtNetObject? Object { get; set; }
        public DeviceLibraryFs? DeviceLibrary { get; set; }
        public string Caption { get; set; } = "";
        public string? SerialNumber { get; set; }
        public DeviceVersion? Version { get; set; }
    }

    public class AddAtNetDeviceFromDeviceModeToNet
    {
        public AtNetDevice? NetDevice { get; set; }
        public AtNetObject? Object { get; set; }
        public string NetObjectCation { get; set; } = "";
    }

    public class AddAtNetCommChannelRequest(DirectoryLibraryFs libFs, string caption)
    {
        public DirectoryLibraryFs LibFs { get; } = libFs;
        public string Caption { get; } = caption;
    }

    public class AddAtNetExchangeProtocolRequest(DirectoryLibraryFs libFs, string name)
    {
        public DirectoryLibraryFs LibFs { get; } = libFs;
        public string Name { get; } = name;
    }

    public class ChannelIdFilterListCriteria
    {
        public List<string>? Filter { get; set; }
    }

    public class ProtocolIdFilterListCriteria
    {
        public List<string>? Filter { get; set; }
    }

    public class DirectoryLibraryFsCriteria
    {
        public LibraryType Type { get; set; }
    }

    public class DirectoryLibraryFsFilterList
    {
        public LibraryType Type { get; set; }
        public List<string>? Filter { get; set; }
    }
}

namespace Oblatia.AdminTools.DataModel.AbstractUI
{
    public enum PanelOrientation { Horizontal, Vertical }

    /// <summary>A widget that the program draws as an editor control.</summary>
    public interface IDrawableWidget { }
}

namespace Oblatia.AdminTools.DataModel.Dialogs
{
    public interface IDialog
    {
        string Title { get; }
        string Message { get; }
    }
}

namespace Oblatia.AdminTools.DataModel.Events
{
    public class SelectedDeviceChangedEvent
    {
        public AtNetDevice? OldValue { get; set; }
        public AtNetDevice? NewValue { get; set; }
    }

    public class CultureChangedEvent
    {
        public CultureInfo? Culture { get; set; }
    }
}

namespace Oblatia.AdminTools.DataModel.Notifications
{
    using Oblatia.Hes.Exchanger.Core;

    public class Notification
    {
        public object? Id { get; set; }
        /// <summary>Serial number of the device the notification is about, when it is about one.</summary>
        public string? SourceSerialNumber { get; set; }
        public NotificationContent? Content { get; set; }
        public NotificationType Type { get; set; } = new();
        public bool IsRead { get; set; }
        public DateTime ReceivedAt { get; set; } = DateTime.Now;
    }

    public class NotificationType
    {
        public ICEStringLocalizer? Localizer { get; set; }
        public MessageType Level { get; set; }
    }

    public class NotificationContent
    {
        public NotificationText? Title { get; set; }
        public NotificationBody? Body { get; set; }
        public NotificationActions? Actions { get; set; }
    }

    public class NotificationText
    {
        public string? Text { get; set; }
        public string? TextKey { get; set; }
    }

    public class NotificationBody
    {
        public NotificationContentElement? Content { get; set; }
    }

    public class NotificationContentElement { }

    public class NotificationTextContentElement : NotificationContentElement
    {
        public NotificationText? Text { get; set; }
    }

    public class NotificationActions
    {
        public List<NotificationButton> Buttons { get; set; } = new();
    }

    public class NotificationButton
    {
        public string? Title { get; set; }
        public NotificationButtonStyle Style { get; set; }
        public object? Command { get; set; }
    }

    public enum NotificationButtonStyle { Primary, Secondary, Link }
}
