using System.Threading.Tasks;
using AdminTools.Common.Overlay;
using AdminTools.ViewModels;
using Oblatia.AdminTools.DataModel.Dialogs;

namespace AdminTools.Dialogs;

/// <summary>
/// Shows a dialog over the window and gives back how the user closed it.
/// </summary>
public class DialogsService(OverlayManager overlay)
{
    public async Task<AdminToolsDialogResult> ShowDialog(IDialog dialog)
    {
        var viewModel = new DialogViewModel(dialog.Title, dialog.Message);
        overlay.Show(viewModel);
        try
        {
            return await viewModel.Result;
        }
        finally
        {
            overlay.Close();
        }
    }
}
