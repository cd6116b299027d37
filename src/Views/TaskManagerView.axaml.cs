/*
 * Code-behind for a view: the constructor builds the Avalonia layout, then fetches two SVG icons
 * by name from the "Operations" group and exposes them as properties.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Metadata;
using Avalonia.Styling;
using Avalonia.Svg.Skia;
using Avalonia.Threading;
using AdminTools.Common.Utils;
using AdminTools.ViewModels;
using AdminTools.Common;
using Oblatia.AdminTools.Core.Models;
using Oblatia.AdminTools.SystemInfo;
using static Avalonia.Controls.Shapes.Path;

namespace AdminTools.Views;

public partial class TaskManagerView : UserControl
{
    public TaskManagerView()
    {
        InitializeComponent();
        // The icons are fetched after InitializeComponent, so both properties still hold their
        // default value while the layout is built.
        CancelBtnIcon = Main.SvgImageGet("Cancel", "Operations");
        DeleteBtnIcon = Main.SvgImageGet("Delete", "Operations");
    }

    /// <summary>
    /// The private setters mean only this class assigns the icons, and the constructor is the only
    /// place that does.
    /// </summary>
    public SvgSource CancelBtnIcon { get; private set; }
    public SvgSource DeleteBtnIcon { get; private set; }
}
