/*
 * Fetches every AtNetDevice through Core and keeps only those whose NetObject is null, returning
 * an empty list on any failure.
 */
using Oblatia.AdminTools.DataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        public async Task<List<AtNetDevice>> GetAllAtNetDevicesForDeviceMode()
        {
            try
            {
                if (Core == null)
                    return [];

                List<AtNetDevice>? list = (await Core.List<AtNetDevice>()).Result;
                // A null list from Core becomes an empty list, never null.
                return list?.Where(x => x.NetObject == null)?.ToList() ?? [];
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return [];
        }
    }
}
