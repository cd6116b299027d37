namespace AdminTools.Views {
    using Avalonia.Controls;

    /// <summary>
    /// DirectoryUc
    /// </summary>
    public partial class DirectoryUc : UserControl
    {
        public DirectoryUc()
        {
            InitializeComponent();
        }
    }
}
