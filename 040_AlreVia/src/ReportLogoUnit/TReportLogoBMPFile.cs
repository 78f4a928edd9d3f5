/*
 * Provides the class reference for TReportLogoBMPFile. It derives from TReportLogoFile's reference
 * al, chains FClassParent to nz, stores its own instance in oa before forcing the type's
 * initialiser, and overrides al's creation method.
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
    public partial class TReportLogoBMPFile : TReportLogoFile, IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class am : TReportLogoFile.al
        {
            public am()
            {
                FInstanceTypeHandle = typeof(TReportLogoBMPFile).TypeHandle;
                // nz is the TReportLogoFile reference assigned in al's static constructor, so the
                // parent chain follows the class hierarchy.
                FClassParent = TReportLogoFile.al.nz;
            }
            static am()
            {
                oa = new TReportLogoBMPFile.am();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportLogoBMPFile).TypeHandle);
            }
            /// <summary>
            /// Overrides al's method, which returns null, so a call through an al reference that is
            /// really an am yields a TReportLogoBMPFile.
            /// </summary>
            public override object __n44d8890f883820620ec58307()
            {
                return new TReportLogoBMPFile();
            }
        }
    }
}
