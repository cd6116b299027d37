// Stand-in for LoadingIndicators.Avalonia's LoadingIndicator (the package is not served here):
// the properties the views set, drawn as a row of dots (Wave, ThreeDots) or one pulsing dot.
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using Avalonia.Threading;

namespace LoadingIndicators.Avalonia
{
    public enum LoadingIndicatorMode { Wave, ThreeDots, Pulse }

    public class LoadingIndicator : TemplatedControl
    {
        public static readonly StyledProperty<bool> IsActiveProperty =
            AvaloniaProperty.Register<LoadingIndicator, bool>(nameof(IsActive), true);

        public static readonly StyledProperty<LoadingIndicatorMode> ModeProperty =
            AvaloniaProperty.Register<LoadingIndicator, LoadingIndicatorMode>(nameof(Mode));

        public static readonly StyledProperty<double> SpeedRatioProperty =
            AvaloniaProperty.Register<LoadingIndicator, double>(nameof(SpeedRatio), 1.0);

        private readonly DispatcherTimer _timer;
        private double _phase;

        static LoadingIndicator()
        {
            AffectsRender<LoadingIndicator>(IsActiveProperty, ModeProperty, ForegroundProperty);
        }

        public LoadingIndicator()
        {
            _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(50), DispatcherPriority.Render, (_, _) =>
            {
                _phase = (_phase + 0.05 * SpeedRatio) % 1.0;
                InvalidateVisual();
            });
        }

        public bool IsActive { get => GetValue(IsActiveProperty); set => SetValue(IsActiveProperty, value); }

        public LoadingIndicatorMode Mode { get => GetValue(ModeProperty); set => SetValue(ModeProperty, value); }

        public double SpeedRatio { get => GetValue(SpeedRatioProperty); set => SetValue(SpeedRatioProperty, value); }

        protected override Size MeasureOverride(Size availableSize) => new(Math.Min(availableSize.Width, 40), Math.Min(availableSize.Height, 16));

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            _timer.Start();
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            _timer.Stop();
            base.OnDetachedFromVisualTree(e);
        }

        /// <summary>
        /// Unlike the library's control, which draws its animation through a control template and
        /// styles, this stub paints the dots itself in Render, redrawn each 50 ms by the timer, and
        /// MeasureOverride caps its size at 40 by 16.
        /// </summary>
        public override void Render(DrawingContext context)
        {
            if (!IsActive)
                return;

            var brush = Foreground ?? Brushes.Gray;
            var size = Bounds.Size;
            var r = Math.Min(size.Width / 8, size.Height / 2);
            if (Mode == LoadingIndicatorMode.Pulse)
            {
                var pr = r * (0.5 + 0.5 * Math.Sin(_phase * 2 * Math.PI));
                context.DrawEllipse(brush, null, new Point(size.Width / 2, size.Height / 2), pr, pr);
                return;
            }

            for (int i = 0; i < 3; i++)
            {
                var wave = Math.Sin((_phase - i / 6.0) * 2 * Math.PI);
                var y = Mode == LoadingIndicatorMode.Wave ? size.Height / 2 - wave * (size.Height / 2 - r) : size.Height / 2;
                var dr = Mode == LoadingIndicatorMode.ThreeDots ? r * (0.6 + 0.4 * wave) : r;
                context.DrawEllipse(brush, null, new Point(size.Width / 2 + (i - 1) * 3 * r, y), dr, dr);
            }
        }
    }
}
