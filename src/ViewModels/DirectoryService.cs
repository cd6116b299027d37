using System.Collections.ObjectModel;
using AdminTools.DataModels;
using AdminTools.Utils;
using Oblatia.AdminTools.DataModel;

namespace AdminTools.ViewModels;

/// <summary>
/// A directory of the program (communication channels or protocols): its elements and which of
/// them are selected.
/// </summary>
public class DirectoryService(LibraryType type)
{
    public LibraryType Type { get; } = type;

    public ObservableCollection<DmDirectoryElem> Elems { get; } = new();

    public DirectorySelectionService Selection { get; } = new();
}

public class CommChanDirectoryService() : DirectoryService(LibraryType.CommChannel);

public class ProtocolDirectoryService() : DirectoryService(LibraryType.ExchangeProtocol);
