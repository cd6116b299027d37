using AdminTools.Common.i18n;
using AdminTools.ViewModels;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;

namespace AdminTools.Views;

public partial class Search : UserControl
{
    #region Constructor 

    public Search()
    {
        InitializeComponent();
    }

    #endregion

    #region Methods

    private void ShowSearchResults(object c)
    {
        var ctxt = DataContextGet();
        // Without a SearchVm as DataContext, no search runs.
        if (ctxt == null)
        {
            return;
        }

        ctxt.SearchExecute(SearchBox, ScrollMain);

        // Focus returns to the text box so further typing and the Up, Down and Enter bindings keep
        // reaching this control.
        SearchBox.Focus();
    }
 
    /// <summary>
    /// Down, Up and Enter drive the control's navigation and selection KeyBindings, so releasing
    /// them must not start a new search.
    /// </summary>
    public void TbSearch_KeyPressUp(object sender, KeyEventArgs e)
    {
        //block keys Down, Up, Enter
        if (e.Key == Key.Down || e.Key == Key.Up || e.Key == Key.Enter)
        {
            return;
        }

        ShowSearchResults(sender);
    }

    public void TbSearch_PointerEnter(object sender, PointerEventArgs e)
    {
        // if flyout window is open - do not do anything
        // this situation may occur if you pointed to textbox and pressed alt-tab then back  
        if (TbSearch.ContextFlyout != null && TbSearch.ContextFlyout.IsOpen)
        {
            return;
        }

        ShowSearchResults(sender);
    }

    /// <summary>
    /// Получить модель данных;
    /// </summary>
    /// <returns></returns>
    private SearchVm DataContextGet()
    {
        // DataContext - это SearchVm
        var vm = DataContext as SearchVm;
        if (vm != null)
        {
            return vm;
        }
        return null;
    }

    public void B_Clean_PointerEnter(object sender, PointerEventArgs e)
    {
    }
    #endregion
}
