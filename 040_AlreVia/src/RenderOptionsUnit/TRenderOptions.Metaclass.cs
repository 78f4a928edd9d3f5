/*
 * Provides the class reference for TRenderOptions. It records the type handle, stores a shared
 * instance in og before forcing the type's static initialiser, and creates option objects through
 * the parameterless constructor.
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
    public partial class TRenderOptions : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class at : __na21253d601aa31a4612b438b
        {
            public at()
            {
                FInstanceTypeHandle = typeof(TRenderOptions).TypeHandle;
            }
            static at()
            {
                // og is assigned first, so TRenderOptions' initialiser, forced on the next line,
                // already finds it set.
                og = new TRenderOptions.at();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRenderOptions).TypeHandle);
            }
            /// <summary>
            /// Returns a new TRenderOptions as object; callers cast it before use.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TRenderOptions();
            }
        }
    }
}
