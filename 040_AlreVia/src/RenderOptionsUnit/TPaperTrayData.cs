/*
 * Provides the class reference for TPaperTrayData. It records the type handle, stores a shared
 * instance in oi before forcing the type's initialiser, and creates tray data through the
 * parameterless constructor.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Classes;
using Borland.Delphi.Windows;
using System.Runtime.InteropServices;
using Borland.Vcl.ComCtrls;
using Borland.Delphi.System;
using Borland.VclRtl;
using Borland.Vcl.Controls;
using ReportTypesUnit;
using ReportCommonUnit;
using ReportLogoUnit;
using RendableReportUnit;
using PageSequenceListUnit;
using DataProviderInterfaceUnit;
using IxreVo;
using VelriVo;
namespace RenderOptionsUnit
{
    [TUnitName("RenderOptionsUnit")]
    public partial class TPaperTrayData
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class av : __na21253d601aa31a4612b438b
        {
            public av()
            {
                // Only the instance type is set; this reference assigns no FClassParent, unlike
                // the references for list types.
                FInstanceTypeHandle = typeof(TPaperTrayData).TypeHandle;
            }
            static av()
            {
                oi = new TPaperTrayData.av();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPaperTrayData).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                // Returns a new TPaperTrayData typed as object, so callers cast it before use.
                return new TPaperTrayData();
            }
        }
    }
}
