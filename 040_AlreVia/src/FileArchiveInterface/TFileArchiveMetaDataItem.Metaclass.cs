/*
 * Supplies the class reference for TFileArchiveMetaDataItem. It records the type handle, sets nw
 * to a shared instance before forcing the type's initialiser, and builds items from a directory
 * name and a string of files.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using Borland.Delphi.Windows;
using Borland.Vcl;
using Borland.VclRtl;
using DataProviderInterfaceUnit;
using ReportTypesUnit;

namespace FileArchiveInterface
{
    /// <summary>
    /// TFileArchiveMetaDataItem
    /// </summary>
    [TUnitName("FileArchiveInterface")]
    public partial class TFileArchiveMetaDataItem : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ai : __na21253d601aa31a4612b438b
        {
            public ai()
            {
                FInstanceTypeHandle = typeof(TFileArchiveMetaDataItem).TypeHandle;
            }
            static ai()
            {
                // nw is set first, so TFileArchiveMetaDataItem's initialiser, forced on the next
                // line, already finds it assigned.
                nw = new TFileArchiveMetaDataItem.ai();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileArchiveMetaDataItem).TypeHandle);
            }
            /// <summary>
            /// Both strings pass through in order, FileDirName first, and the item is returned as
            /// object for the caller to cast.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string FileDirName, string FilesStr)
            {
                return new TFileArchiveMetaDataItem(FileDirName, FilesStr);
            }
        }
    }
}
