/*
 * Code-behind for a tile control that, whenever its DataContext changes to a
 * NetModePanelModeTileVm, passes the NetModePanelList control to that view model's
 * TileNetModePanelSelectedElemsObj through ListBoxObjSet.
 */
using Avalonia.Controls;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class NetModePanelModeTile : UserControl
{
    public NetModePanelModeTile()
    {
        InitializeComponent();
        this.PropertyChanged += PropertyChangedHandler;
    }

    private void PropertyChangedHandler(object? sender, Avalonia.AvaloniaPropertyChangedEventArgs e)
    {
        if(e.Property.Name == nameof(this.DataContext))
        {
            var tileVm = this.DataContext as NetModePanelModeTileVm;
            // A null DataContext, or one of any other type, returns without handing the list over.
            if (tileVm is null) return;
            tileVm.TileNetModePanelSelectedElemsObj.ListBoxObjSet(NetModePanelList);
        }
    }
}
