using System.Threading.Tasks;

namespace AdminTools.ViewModels.DevicePages;

/// <summary>Base of the journals pages; reading the journals is an exchange with the device.</summary>
public class JournalsViewModelBase : ViewModelBase
{
    public virtual Task RunExchange() => Task.CompletedTask;
}
