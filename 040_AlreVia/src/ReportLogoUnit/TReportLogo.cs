/*
 * Provides the class reference for TReportLogo. It records the type handle, stores a shared
 * instance in ny before forcing the type's initialiser, and creates logos without arguments.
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
using Borland.Vcl.Graphics;
using ReportTypesUnit;
#endregion
namespace ReportLogoUnit
{
    [TUnitName("ReportLogoUnit")]
    public partial class TReportLogo : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ak : __na21253d601aa31a4612b438b
        {
            public ak()
            {
                FInstanceTypeHandle = typeof(TReportLogo).TypeHandle;
            }
            static ak()
            {
                ny = new TReportLogo.ak();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportLogo).TypeHandle);
            }
            /// <summary>
            /// Returns a new TReportLogo typed as object, so callers cast it.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TReportLogo();
            }
        }
    }
}
