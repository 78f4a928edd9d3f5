/*
 * Provides the class reference for the abstract TReportLogoFile. It records the type handle and
 * stores a shared instance in nz before forcing the type's initialiser; derived references such as
 * am use nz as their parent.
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
#endregion
namespace ReportLogoUnit
{
    [TUnitName("ReportLogoUnit")]
    public abstract partial class TReportLogoFile
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new partial class al : __na21253d601aa31a4612b438b
        {
            public al()
            {
                FInstanceTypeHandle = typeof(TReportLogoFile).TypeHandle;
            }
            static al()
            {
                nz = new TReportLogoFile.al();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportLogoFile).TypeHandle);
            }
            /// <summary>
            /// Returns null because TReportLogoFile is abstract; derived references override this
            /// method to create a concrete logo file.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return null;
            }
        }
    }
}
