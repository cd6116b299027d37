/*
 * Directory view model that hands a CommChanDirectoryService to the DirectoryUcVm base.
 */
using AdminTools.DataModels;

namespace AdminTools.ViewModels;

public class CommChanDirectoryUcVm : DirectoryUcVm
{
    public CommChanDirectoryUcVm(CommChanDirectoryService service) : base(service)
    {
    }
}
