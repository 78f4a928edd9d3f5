/*
 * Provides the class reference for TReportGeneratorManager. It records the manager's type handle,
 * stores a shared instance in of before forcing the manager type's initialiser, and creates
 * managers through the parameterless constructor.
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
using DataProviderInterfaceUnit;
using Borland.Vcl.ComCtrls;
using Borland.Delphi.System;
using Borland.VclRtl;
using Borland.Vcl.Controls;
using ReportTypesUnit;
using ReportCommonUnit;
using ReportLogoUnit;
using RenderOptionsUnit;
using RendableReportUnit;
using PageSequenceListUnit;
namespace ReportGeneratorManagerUnit
{
    [TUnitName("ReportGeneratorManagerUnit")]
    public partial class TReportGeneratorManager : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ar : __na21253d601aa31a4612b438b
        {
            public ar()
            {
                // Only the instance type is set; no FClassParent is assigned here.
                FInstanceTypeHandle = typeof(TReportGeneratorManager).TypeHandle;
            }
            static ar()
            {
                of = new TReportGeneratorManager.ar();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportGeneratorManager).TypeHandle);
            }
            /// <summary>
            /// Takes no arguments; the new manager is returned as object and must be cast to
            /// TReportGeneratorManager.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TReportGeneratorManager();
            }
        }
    }
}
