using Avalonia.Controls;
using Avalonia.Controls.Templates;
namespace AdminTools.Views;
public partial class NetPanel : UserControl { public NetPanel() { InitializeComponent(); } }
