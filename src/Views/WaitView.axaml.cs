/*
 * User control whose code-behind only loads its markup, so its layout and bindings come from the
 * paired markup file.
 */
#nullable disable
using Avalonia.Controls;
using AdminTools.ViewModels;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using CommunityToolkit.Mvvm.Input;
using Avalonia.Interactivity;
using e = Avalonia.Markup.Xaml.MarkupExtensions;
using AdminTools.Common.i18n;
using global::Avalonia.Data;

namespace AdminTools.Views;

/// <summary>
/// Панель отображения прогресса долгих операций
/// </summary>
/// <seealso cref="global::Avalonia.Controls.UserControl" />
public partial class WaitView : UserControl
{
    public WaitView()
    {
        // Builds the child controls from the markup, so it must run before any child control is
        // used.
        InitializeComponent();
    }
}
