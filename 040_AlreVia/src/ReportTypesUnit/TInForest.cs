/*
 * Provides the class reference for TInForest. It records the type handle, stores a shared instance
 * in nv before forcing the type's static initialiser, and creates TInForest objects without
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
using System.Runtime.InteropServices;
#endregion
namespace ReportTypesUnit
{
    [TUnitName("ReportTypesUnit")]
    public partial class TInForest
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ah : __na21253d601aa31a4612b438b
        {
            public ah()
            {
                FInstanceTypeHandle = typeof(TInForest).TypeHandle;
            }
            static ah()
            {
                nv = new TInForest.ah();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInForest).TypeHandle);
            }
            /// <summary>
            /// Returns a new TInForest as object; callers cast it before use.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TInForest();
            }
        }
    }
}
