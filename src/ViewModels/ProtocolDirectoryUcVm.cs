/*
 * Directory view model that hands a ProtocolDirectoryService to the DirectoryUcVm base.
 */
using AdminTools.DataModels;

namespace AdminTools.ViewModels;

public class ProtocolDirectoryUcVm : DirectoryUcVm
{
    public ProtocolDirectoryUcVm(ProtocolDirectoryService service) : base(service)
    {
    }
}
