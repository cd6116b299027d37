/*
 * Bridges device operations to Core. It offers a blocking lookup of a device for a library and
 * optional version, an exchange command built from the currently selected tree node, and job
 * scheduling. The lookup and Exchange report failures to Main.ExceptionCommonProc, while
 * ScheduleJob lets exceptions reach its caller.
 */
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.Application.Features.Devices.Shared.Commands;
using Oblatia.AdminTools.Core.Models;
using System;
using System.Threading.Tasks;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        public AtNetDevice? AtLibraryDeviceDeviceModeGet(DeviceLibraryFs device, DeviceVersion? version = null)
        {
            try
            {
                AtNetDeviceRequest request = new AtNetDeviceRequest
                {
                    DeviceLibrary = device,
                    Version = version
                };
                return Core.Get<AtNetDevice, AtNetDeviceRequest>(request).GetAwaiter().GetResult().Result;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }

        public async Task Exchange(DeviceActionType deviceActionType
                  , AtNetDevice dev
                  , ExchangeMode mode)
        {
            if (dev == null)
                return;

            try
            {
                // The command targets the selected node of the selected device in RootState, and
                // dev only has to be non-null. With no selected device or node, nothing is sent.
                TreeNode? treeNode = Core.RootState.SelectedDevice?.SelectedNode;
                if (treeNode is not null)
                {
                    RunExchangeCommonCommand command = new RunExchangeCommonCommand(deviceActionType, mode, treeNode);
                    await Core.Send(command);
                }
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }

        public async Task ScheduleJob(AtJob job)
        {
            await Core.Send(new Oblatia.AdminTools.Application.Features.Jobs.Commands.ScheduleJobCommand(job));
        }
    }
}
