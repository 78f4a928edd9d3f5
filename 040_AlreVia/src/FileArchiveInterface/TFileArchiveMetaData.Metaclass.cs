/*
 * Supplies the class reference for TFileArchiveMetaData. It records the type's handle, keeps a
 * shared instance in nx that is set before the type's static initialiser is forced, and creates
 * metadata objects from a file name.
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
    [TUnitName("FileArchiveInterface")]
    public partial class TFileArchiveMetaData : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class aj : __na21253d601aa31a4612b438b
        {
            public aj()
            {
                FInstanceTypeHandle = typeof(TFileArchiveMetaData).TypeHandle;
            }
            static aj()
            {
                nx = new TFileArchiveMetaData.aj();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFileArchiveMetaData).TypeHandle);
            }
            /// <summary>
            /// The file name goes straight to the constructor; the new object is returned as
            /// object, so callers cast it to TFileArchiveMetaData.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string FileName)
            {
                return new TFileArchiveMetaData(FileName);
            }
        }
    }
}
