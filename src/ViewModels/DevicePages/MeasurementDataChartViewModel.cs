using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using AdminTools.DataModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>
/// The measured data of a device as a chart or a vector diagram, read from the device on request.
/// </summary>
public partial class MeasurementDataChartViewModel(DmNode node, AtTabContext context) : AdminTools.ViewModels.ViewModelBase
{
    [ObservableProperty] private string _Title = node.TreeNodeObj?.Caption ?? "";
    [ObservableProperty] private string _DeviceType = context.SelectedDevice?.Data.DeviceVersion.Caption ?? "";
    [ObservableProperty] private string _SerialNumber = context.SelectedDevice?.SerialNumber ?? "";
    [ObservableProperty] private string _ReadDateTime = "";
    [ObservableProperty] private bool _IsNotBusy = true;
    [ObservableProperty] private object? _MeasurementDataVisualizationViewModel;

    [RelayCommand]
    private async Task ReadMeasurementData()
    {
        if (context.SelectedDevice is not { } device)
            return;
        IsNotBusy = false;
        await context.Core.Exchange(DeviceActionType.Read, device, ExchangeMode.Single);
        ReadDateTime = System.DateTime.Now.ToString("G");
        IsNotBusy = true;
        node.OperationsComplete();
    }
}

/// <summary>Measured values over time as lines.</summary>
public partial class MeasurementDataLineChartViewModel : AdminTools.ViewModels.ViewModelBase
{
    public ObservableCollection<ISeries> Series { get; } = new();
}

/// <summary>The vectors of voltages and currents on a polar diagram.</summary>
public partial class MeasurementDataVectorDiagramViewModel : AdminTools.ViewModels.ViewModelBase
{
    public ObservableCollection<ISeries> Series { get; } = new();

    public bool IsAvailable => Series.Count > 0;
}

/// <summary>The tooltip of the vector diagram: the points under the pointer.</summary>
public partial class MeasurementDataVectorDiagramTooltipViewModel : AdminTools.ViewModels.ViewModelBase, IChartTooltip
{
    [ObservableProperty] private bool _IsOpen;

    public ObservableCollection<ChartPoint> Points { get; } = new();

    public void Show(IEnumerable<ChartPoint> foundPoints, Chart chart)
    {
        Points.Clear();
        foreach (var point in foundPoints)
            Points.Add(point);
        IsOpen = Points.Count > 0;
    }

    public void Hide(Chart chart) => IsOpen = false;
}
