using System.Collections.ObjectModel;
using System.Threading.Tasks;
using AdminTools.DataModels;
using AdminTools.Language;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.PluginSDK.Abstractions;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// The command bar of a device page: read, write and execute for the page's node, the device's
/// own commands and the plug-ins' commands.
/// </summary>
public partial class PageCommandsVm : ViewModelBase
{
    public enum PageCommandPositions { Top, Bottom }

    private readonly DmNode _node;
    private readonly AtTabContext _context;

    public PageCommandsVm(DmNode node, AtTabContext context, PageCommandPositions position)
    {
        _node = node;
        _context = context;
        Position = position;
        Device = new PageDeviceVm(node);
        // Captions are shown in the bar above a page; in a side panel the buttons keep to icons.
        ShowCaptions = position == PageCommandPositions.Bottom;
        Main.LangString(() =>
        {
            ReadToolTip = Resources.DataRead;
            WriteToolTip = Resources.DataWrite;
            ExecuteToolTip = Resources.Execute;
        });
    }

    public PageCommandPositions Position { get; }

    public PageDeviceVm Device { get; }

    public ObservableCollection<AtCommandVm> Commands { get; } = new();

    public ObservableCollection<IPluginCommand> PluginCommands { get; } = new();

    /// <summary>What the plug-in commands are invoked with: the page's node.</summary>
    public object? PluginContext => _node;

    [ObservableProperty] private bool _CanWrite = true;
    [ObservableProperty] private bool _IsReadVisible = true;
    [ObservableProperty] private bool _IsWriteVisible = true;
    [ObservableProperty] private bool _IsExecuteVisible;
    [ObservableProperty] private bool _ShowCaptions;
    [ObservableProperty] private bool _ShowKeyGestures = true;
    [ObservableProperty] private string _ReadToolTip = "";
    [ObservableProperty] private string _WriteToolTip = "";
    [ObservableProperty] private string _ExecuteToolTip = "";

    /// <summary>Runs the action on the selected device; when the exchange ends the page reloads.</summary>
    [RelayCommand]
    private async Task DeviceAction(DeviceActionType type)
    {
        var device = _context.SelectedDevice;
        if (device == null)
            return;
        await _context.Core.Exchange(type, device, ExchangeMode.Single);
        _node.OperationsComplete();
    }
}
