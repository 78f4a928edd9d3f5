/*
 * Provides the class reference for TFontList. It records the list's type handle, sets nu to a
 * shared instance before forcing the list's initialiser, and creates font lists without arguments.
 */
#region Uses
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Classes;
using Borland.Delphi.Windows;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;
using ReportTypesUnit;
#endregion
namespace ReportCommonUnit
{
    [TUnitName("ReportCommonUnit")]
    public partial class TFontList : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ag : __na21253d601aa31a4612b438b
        {
            public ag()
            {
                FInstanceTypeHandle = typeof(TFontList).TypeHandle;
            }
            static ag()
            {
                nu = new TFontList.ag();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFontList).TypeHandle);
            }
            /// <summary>
            /// Returns a new TFontList as object; callers cast it before use.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TFontList();
            }
        }
    }
}
