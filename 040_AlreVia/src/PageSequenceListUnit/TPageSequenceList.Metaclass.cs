/*
 * Provides the class reference for TPageSequenceList. It records the list's type handle, stores a
 * shared instance in od before forcing the list type's initialiser, and creates lists without
 * arguments.
 */
#region Uses
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Classes;
using Borland.Delphi.Windows;
using Borland.Delphi.Graphics;
using ReportTypesUnit;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using System.Runtime.InteropServices;
using ReportCommonUnit;
#endregion
namespace PageSequenceListUnit
{
    [TUnitName("PageSequenceListUnit")]
    public partial class TPageSequenceList : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ap : __na21253d601aa31a4612b438b
        {
            public ap()
            {
                FInstanceTypeHandle = typeof(TPageSequenceList).TypeHandle;
            }
            static ap()
            {
                od = new TPageSequenceList.ap();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageSequenceList).TypeHandle);
            }
            /// <summary>
            /// Takes no arguments, so every list made through this reference starts from the
            /// parameterless constructor; the result is typed object and must be cast.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TPageSequenceList();
            }
        }
    }
}
