/*
 * Provides the class reference for the abstract TRendableReport. It records the type handle and,
 * in its static constructor, stores a shared instance in oc before forcing TRendableReport's
 * initialiser. Derived references such as TCyveviaReport's an point their FClassParent at oc.
 */
using System;using Borland.Delphi;
using Borland.Vcl.Forms;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Borland.Delphi.ExtCtrls;
using Borland.Vcl.Graphics;
using ReportTypesUnit;
using System.Runtime.InteropServices;
using Borland.Vcl.ComCtrls;
using Borland.Delphi.Graphics;
using FileArchiveInterface;
using Borland.Vcl.Db;
using ReportLogoUnit;using RenderOptionsUnit;using ReportCommonUnit;using PageSequenceListUnit;
using DataProviderInterfaceUnit;
using MideRex;
using AlreVia.Units;
using IxreVo;
using VelriVo;
namespace RendableReportUnit
{
    [TUnitName("RendableReportUnit")]
    public abstract partial class TRendableReport : IRendableReportData, IRendableReportContainer, IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new partial class ao : __na21253d601aa31a4612b438b
        {
            public ao()
            {
                FInstanceTypeHandle = typeof(TRendableReport).TypeHandle;
            }
            static ao()
            {
                oc = new TRendableReport.ao();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRendableReport).TypeHandle);
            }
            /// <summary>
            /// Returns null because TRendableReport is abstract and cannot be constructed; a
            /// derived reference must supply its own creation method to get a report.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(IDataProvider DataProvider)
            {
                return null;
            }
        }
    }
}
