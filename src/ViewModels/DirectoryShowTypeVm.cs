/*
 * Base view model that holds the directory service used to show the directory, with an overridable
 * dispose hook.
 */
using AdminTools.DataModels;
using System;

namespace AdminTools.ViewModels
{ 

    public class DirectoryShowTypeVm : ViewModelBase, IDisposable
    {
        public DirectoryService DirectoryServiceObj { get; set; }
        public DirectoryShowTypeVm(DirectoryService directoryServiceObj)
        {
            DirectoryServiceObj = directoryServiceObj;
        }

        /// <summary>
        /// Does nothing here; subclasses override it to release their own resources.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
