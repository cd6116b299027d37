/*
 * Lets XAML set each side of a Decorator's padding on its own through four attached double
 * properties that default to 0. When a side changes, its Changed subscription or its coercion
 * callback calls UpdatePadding. UpdatePadding reads all four sides back from the decorator and
 * writes them as one Thickness into Padding. A Padding assigned directly to the decorator is
 * therefore replaced the next time any side changes.
 */
using System;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

using Oblatia.AdminTools.Shared.RX;

namespace AdminTools.Common.AvaloniaExt;

public class PaddingExt : AvaloniaObject
{
	public static readonly AttachedProperty<double> PaddingLeftProperty;
	public static readonly AttachedProperty<double> PaddingRightProperty;
	public static readonly AttachedProperty<double> PaddingTopProperty;
	public static readonly AttachedProperty<double> PaddingBottomProperty;

	static PaddingExt()
	{
		// Arguments in order are the name, owner type, default 0, not inherited, one-way default
		// binding, no validation, and a coercion callback used only to refresh the padding.
		PaddingLeftProperty = AvaloniaProperty.RegisterAttached<Decorator, double>(
			"PaddingLeft", typeof(Decorator), 0,
			false, BindingMode.OneWay, null,
			(o, v) => CoerPaddingLeft(o, v));

		PaddingRightProperty = AvaloniaProperty.RegisterAttached<Decorator, double>(
			"PaddingRight", typeof(Decorator), 0,
			false, BindingMode.OneWay, null,
			(o, v) => CoerPaddingRight(o, v));

		PaddingTopProperty = AvaloniaProperty.RegisterAttached<Decorator, double>(
			"PaddingTop", typeof(Decorator), 0,
			false, BindingMode.OneWay, null,
			(o, v) => CoerPaddingTop(o, v));

		PaddingBottomProperty = AvaloniaProperty.RegisterAttached<Decorator, double>(
			"PaddingBottom", typeof(Decorator), 0,
			false, BindingMode.OneWay, null,
			(o, v) => CoerPaddingBottom(o, v));

		// Coercion runs before the new value is stored, so these Changed handlers are what let
		// UpdatePadding read the value just set.
		PaddingLeftProperty.Changed.Subscribe(Observer.Create<AvaloniaPropertyChangedEventArgs<double>>(e =>
		{
			UpdatePadding(e.Sender);
		}));

		PaddingRightProperty.Changed.Subscribe(Observer.Create<AvaloniaPropertyChangedEventArgs<double>>(e =>
		{
			UpdatePadding(e.Sender);
		}));

		PaddingTopProperty.Changed.Subscribe(Observer.Create<AvaloniaPropertyChangedEventArgs<double>>(e =>
		{
			UpdatePadding(e.Sender);
		}));

		PaddingBottomProperty.Changed.Subscribe(Observer.Create<AvaloniaPropertyChangedEventArgs<double>>(e =>
		{
			UpdatePadding(e.Sender);
		}));
	}

	public static double GetPaddingLeft(Decorator decorator)
	{
		return decorator.GetValue(PaddingLeftProperty);
	}

	public static void SetPaddingLeft(Decorator decorator, double value)
	{
		decorator.SetValue(PaddingLeftProperty, value);
	}

	/// <summary>
	/// Returns the value unchanged and only uses coercion as a hook to rebuild Padding, as do the
	/// three matching callbacks below.
	/// </summary>
	private static double CoerPaddingLeft(AvaloniaObject avaloniaObject, double value)
	{
		if (avaloniaObject is Decorator decorator)
		{
			UpdatePadding(decorator);
		}

		return value;
	}

	public static double GetPaddingRight(Decorator decorator)
	{
		return decorator.GetValue(PaddingRightProperty);
	}

	public static void SetPaddingRight(Decorator decorator, double value)
	{
		decorator.SetValue(PaddingRightProperty, value);
	}

	private static double CoerPaddingRight(AvaloniaObject avaloniaObject, double value)
	{
		if (avaloniaObject is Decorator decorator)
		{
			UpdatePadding(decorator);
		}

		return value;
	}

	public static double GetPaddingTop(Decorator decorator)
	{
		return decorator.GetValue(PaddingTopProperty);
	}

	public static void SetPaddingTop(Decorator decorator, double value)
	{
		decorator.SetValue(PaddingTopProperty, value);
	}

	private static double CoerPaddingTop(AvaloniaObject avaloniaObject, double value)
	{
		if (avaloniaObject is Decorator decorator)
		{
			UpdatePadding(decorator);
		}

		return value;
	}

	public static double GetPaddingBottom(Decorator decorator)
	{
		return decorator.GetValue(PaddingBottomProperty);
	}

	public static void SetPaddingBottom(Decorator decorator, double value)
	{
		decorator.SetValue(PaddingBottomProperty, value);
	}

	private static double CoerPaddingBottom(AvaloniaObject avaloniaObject, double value)
	{
		if (avaloniaObject is Decorator decorator)
		{
			UpdatePadding(decorator);
		}

		return value;
	}

	private static void UpdatePadding(AvaloniaObject avaloniaObject)
	{
		if (avaloniaObject is not Decorator decorator)
		{
			return;
		}

		var left = GetPaddingLeft(decorator);
		var right = GetPaddingRight(decorator);
		var top = GetPaddingTop(decorator);
		var bottom = GetPaddingBottom(decorator);

		// Thickness takes the sides in the order left, top, right, bottom, so PaddingLeft 4 and
		// PaddingTop 2 with the rest at 0 gives Padding 4,2,0,0.
		var thickness = new Thickness(left, top, right, bottom);
		// Skips the assignment when nothing differs, so a side refreshed by both the coercion and
		// Changed paths does not raise a second Padding change.
		if (!decorator.Padding.Equals(thickness))
		{
			decorator.Padding = thickness;
		}
	}
}
