/*
 * Loads the list when the control joins the visual tree, refreshing it through its
 * ScenariosListViewModel data context and passing any exception to Main.ExceptionCommonProc.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class ScenariosListView : UserControl
{
    public ScenariosListView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// При открытии View загружает данные
    /// </summary>
    protected override async void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
    {
        // An async void override has no caller to observe exceptions, so they are caught here.
        try
        {
            base.OnAttachedToVisualTree(e);
            // With any other data context, nothing is loaded.
            if (DataContext is ScenariosListViewModel vm)
            {
                await vm.UpdateListAsync();
            }
        }
        catch (Exception ex)
        {
            Main.ExceptionCommonProc(ex);
        }
    }
}
