/*
 * Provides the class reference for TPageSequenceItem. Its constructor records the item's type
 * handle, and its static constructor stores a shared instance in oe before forcing the item type's
 * initialiser. Its parameterless creation method returns a new TPageSequenceItem as object.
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
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using System.Runtime.InteropServices;
using ReportCommonUnit;
#endregion
namespace PageSequenceListUnit
{
    [TUnitName("PageSequenceListUnit")]
    public partial class TPageSequenceItem : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class aq : __na21253d601aa31a4612b438b
        {
            public aq()
            {
                FInstanceTypeHandle = typeof(TPageSequenceItem).TypeHandle;
            }
            static aq()
            {
                // RunClassConstructor runs TPageSequenceItem's initialiser at most once, so any
                // later forced run changes nothing.
                oe = new TPageSequenceItem.aq();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPageSequenceItem).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TPageSequenceItem();
            }
        }
    }
}
