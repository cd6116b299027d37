namespace AdminTools.ViewModels;

/// <summary>A directory shown as tiles, in groups; all the groups share the directory's selection.</summary>
public class DirectoryShowTypeTileVm : DirectoryShowTypeVm
{
    public DirectoryShowTypeTileVm(DirectoryService directoryService) : base(directoryService)
    {
        TileDirectorySelectedElemsObj = new TileDirectorySelectedElems(directoryService);
        ObservableGroup = new DirectoryGroupSelection(directoryService.Selection);
    }

    public TileDirectorySelectedElems TileDirectorySelectedElemsObj { get; }

    /// <summary>The selection the tiles' lists share.</summary>
    public DirectoryGroupSelection ObservableGroup { get; }
}

public class DirectoryGroupSelection(AdminTools.Utils.DirectorySelectionService item)
{
    public AdminTools.Utils.DirectorySelectionService Item { get; } = item;
}
