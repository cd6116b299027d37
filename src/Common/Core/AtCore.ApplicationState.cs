/*
 * Records a chosen culture in the shared application state and then persists that state by sending
 * a save-root-state request through Core. Exceptions from either step go to
 * Main.ExceptionCommonProc and are not rethrown.
 */
using Oblatia.AdminTools.Core.Models;
using System;
using System.Globalization;

namespace AdminTools.Common.Core
{
    public partial class AtCore
    {
        public void SetCulture(CultureInfo culture)
        {
            try
            {
                // Core is checked before ApplicationState because that property reads
                // Core.RootState.
                if (Core == null)
                    return;

                if (ApplicationState == null)
                    return;

                ApplicationState.CultureInfo = culture;

                ApplicationStateSave();
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }

        public async void ApplicationStateSave()
        {
            try
            {
                await Core.Send(new Oblatia.AdminTools.Application.Features.ApplicationRootState.Commands.SaveRootStateRequest());
            }
            catch (Exception ex)
            {
                Main.ExceptionCommonProc(ex);
            }
        }
    }
}
