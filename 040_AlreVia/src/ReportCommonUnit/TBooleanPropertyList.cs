/*
 * Provides the class reference for TBooleanPropertyList. It records the list's type handle, sets
 * nr to a shared instance before forcing the type's initialiser, and builds lists without
 * arguments.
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
    public partial class TBooleanPropertyList : IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ad : __na21253d601aa31a4612b438b
        {
            public ad()
            {
                FInstanceTypeHandle = typeof(TBooleanPropertyList).TypeHandle;
            }
            static ad()
            {
                // RunClassConstructor runs TBooleanPropertyList's initialiser at most once, so any
                // later forced run does nothing.
                nr = new TBooleanPropertyList.ad();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBooleanPropertyList).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TBooleanPropertyList();
            }
        }
    }
}
