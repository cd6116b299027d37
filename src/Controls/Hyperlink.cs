using System.Diagnostics;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Media;

namespace AdminTools.Controls;

/// <summary>
/// A link: shows Alias (or the Url) underlined; a click runs Command with CommandParameter, or,
/// without a command, opens the Url in the system's browser.
/// </summary>
public class Hyperlink : TemplatedControl
{
    public static readonly StyledProperty<string?> UrlProperty = AvaloniaProperty.Register<Hyperlink, string?>(nameof(Url));
    public static readonly StyledProperty<string?> AliasProperty = AvaloniaProperty.Register<Hyperlink, string?>(nameof(Alias));
    public static readonly StyledProperty<ICommand?> CommandProperty = AvaloniaProperty.Register<Hyperlink, ICommand?>(nameof(Command));
    public static readonly StyledProperty<object?> CommandParameterProperty = AvaloniaProperty.Register<Hyperlink, object?>(nameof(CommandParameter));

    static Hyperlink()
    {
        AffectsRender<Hyperlink>(UrlProperty, AliasProperty, ForegroundProperty);
        AffectsMeasure<Hyperlink>(UrlProperty, AliasProperty);
        CursorProperty.OverrideDefaultValue<Hyperlink>(new Cursor(StandardCursorType.Hand));
    }

    public string? Url { get => GetValue(UrlProperty); set => SetValue(UrlProperty, value); }
    public string? Alias { get => GetValue(AliasProperty); set => SetValue(AliasProperty, value); }
    public ICommand? Command { get => GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object? CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

    private FormattedText Text() => new(Alias ?? Url ?? "", System.Globalization.CultureInfo.CurrentUICulture, FlowDirection,
        new Typeface(FontFamily), FontSize, Foreground ?? Brushes.Blue);

    protected override Size MeasureOverride(Size availableSize)
    {
        var text = Text();
        return new Size(text.Width, text.Height);
    }

    public override void Render(DrawingContext context)
    {
        var text = Text();
        text.SetTextDecorations(TextDecorations.Underline);
        context.DrawText(text, new Point(0, 0));
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        if (Command is { } command)
        {
            if (command.CanExecute(CommandParameter))
                command.Execute(CommandParameter);
        }
        else if (!string.IsNullOrEmpty(Url))
        {
            Process.Start(new ProcessStartInfo(Url) { UseShellExecute = true });
        }
        e.Handled = true;
    }
}
