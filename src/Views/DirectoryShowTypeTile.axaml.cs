using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Metadata;
using Avalonia.Styling;
using Avalonia.Svg.Skia;
using Avalonia.Xaml.Interactions.Core;
using Avalonia.Xaml.Interactions.Custom;
using Avalonia.Xaml.Interactivity;
using AdminTools.Common.Controls;
using Avalonia.Data;
using Avalonia.Controls;
using AdminTools.ViewModels;

namespace AdminTools.Views;

public partial class DirectoryShowTypeTile : UserControl
{
    public DirectoryShowTypeTile()
	{
        this.InitializeComponent(true);
        this.PropertyChanged += PropertyChangedHandler;
    }
    void PropertyChangedHandler(object? sender, AvaloniaPropertyChangedEventArgs e)
    {
        if (e.Property.Name == "DataContext")
        {
            if (DataContext is not DirectoryShowTypeTileVm vm)
                return;

            vm.TileDirectorySelectedElemsObj.UserControlSet(this);

        }
    }
    public void ListboxRefreshAll()
    {
        Common.Controls.DirectorySelectionBehavior.ListboxesRefreshAll(this);
    }
}
