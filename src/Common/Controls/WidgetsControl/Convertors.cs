/*
 * Converts the data model's panel orientation into Avalonia's layout orientation for use in
 * bindings.
 */
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using Oblatia.AdminTools.DataModel;
using Oblatia.AdminTools.DataModel.AbstractUI;

namespace AdminTools.Common.Controls.WidgetsControl
{
    public static class Convertors
	{
		public static FuncValueConverter<PanelOrientation, Orientation> AtPanelsOrientationToAvalonia = new FuncValueConverter<PanelOrientation, Orientation>(o =>
		{
			// Any value other than Horizontal or Vertical, including an undefined enum value,
			// falls back to Vertical.
			return o switch
			{
				PanelOrientation.Horizontal => Orientation.Horizontal,
				PanelOrientation.Vertical => Orientation.Vertical,
				_ => Orientation.Vertical
			};
		});
	}
}
