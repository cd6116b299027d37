/*
 * Avalonia user control that loads its XAML layout and passes through the router held by its view
 * model.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using AdminTools.Common.Router;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class PreferencesView : UserControl {
	public PreferencesView() {
		InitializeComponent();
	}

	/// <summary>
	/// Yields null whenever DataContext is unset or is not a PreferencesViewModel.
	/// </summary>
	public Router? Router => (DataContext as PreferencesViewModel)?.Router;
}
