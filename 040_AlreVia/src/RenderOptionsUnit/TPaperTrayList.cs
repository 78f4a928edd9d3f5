/*
 * Provides the class reference for TPaperTrayList, a string list. It records the type handle,
 * chains FClassParent to TStringList's reference, and stores a shared instance in oh before
 * forcing the list's initialiser.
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
    public partial class TPaperTrayList : TStringList, IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class au : TStringList.__nc06299aa81f37dc9f40982cd
        {
            public au()
            {
                FInstanceTypeHandle = typeof(TPaperTrayList).TypeHandle;
                // The parent is TStringList's class reference rather than TObjectList's, matching
                // TPaperTrayList's base class.
                FClassParent = TStringList.__nc06299aa81f37dc9f40982cd.__nb235c1e93c71e7796b98d39c;
            }
            static au()
            {
                oh = new TPaperTrayList.au();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPaperTrayList).TypeHandle);
            }
            /// <summary>
            /// Takes no arguments; the new list comes back typed as object and must be cast to
            /// TPaperTrayList.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TPaperTrayList();
            }
        }
    }
}
