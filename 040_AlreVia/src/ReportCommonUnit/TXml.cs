/*
 * Provides the class reference for TXml. It records the type handle, stores a shared instance in
 * ns before forcing the type's initialiser, and creates TXml objects without arguments.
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
    public partial class TXml
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class ae : __na21253d601aa31a4612b438b
        {
            public ae()
            {
                FInstanceTypeHandle = typeof(TXml).TypeHandle;
            }
            static ae()
            {
                // ns is set first, so TXml's initialiser already finds it assigned.
                ns = new TXml.ae();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TXml).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TXml();
            }
        }
    }
}
