/*
 * Base for the devices panel's display modes: it holds the shared node manager and a Dispose that
 * subclasses override to clean up.
 */
using System;
using AdminTools.DataModels;

namespace AdminTools.ViewModels;

public class DevicesPanelShowTypeVm : ViewModelBase, IDisposable
{
    public DmNetNodesManager DeviceModeManagerObj { get; }

    public DevicesPanelShowTypeVm(DmNetNodesManager dmNetNodesManagerObj)
    {
        DeviceModeManagerObj = dmNetNodesManagerObj;
    }

    public virtual void Dispose()
    {
    }
}
