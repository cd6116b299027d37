/*
 * Asks Core for the default NetDirectoryLib instance of a library descriptor by sending a
 * GetDefaultNetDirectoryLibInstance request with no cancellation, and returns the response's
 * Instance. A null descriptor returns null without a request. Exceptions go to
 * Main.ExceptionCommonProc and also produce null.
 */
using Oblatia.AdminTools.DataModel;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        public async Task<NetDirectoryLib?> GetDefaultInstance(DirectoryLibraryFs libFs)
        {
            if (libFs == null)
                return null;

            try
            {
                Oblatia.AdminTools.Application.Features.Basic.GetDefaultNetDirectoryLibInstance.Queries.GetDefaultNetDirectoryLibInstanceRequest request = new(libFs);
                return (await Core.Send<Oblatia.AdminTools.Application.Features.Basic.GetDefaultNetDirectoryLibInstance.Queries.GetDefaultNetDirectoryLibInstanceRequest, Oblatia.AdminTools.Application.Features.Basic.GetDefaultNetDirectoryLibInstance.Queries.GetDefaultNetDirectoryLibInstanceResponse>(request, CancellationToken.None)).Instance;
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
            return null;
        }
    }
}
