/*
 * Code-behind for an Avalonia user control defined in AXAML markup.
 */
using Avalonia.Controls;

namespace AdminTools.Views.DevicePages;

public partial class JournalsCompositeView : UserControl
{
	public JournalsCompositeView()
	{
		// Generated method that builds the controls declared in the markup.
		InitializeComponent();
	}
}
