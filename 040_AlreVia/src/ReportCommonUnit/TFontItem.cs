/*
 * Provides the class reference for TFontItem. It records the type handle, stores a shared instance
 * in nt before forcing the type's initialiser, and creates font items either empty or from an id,
 * name, size, style, colour and default font reference.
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
    public partial class TFontItem
    {
        #region TFontItem
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class af : __na21253d601aa31a4612b438b
        {
            public af()
            {
                FInstanceTypeHandle = typeof(TFontItem).TypeHandle;
            }
            static af()
            {
                nt = new TFontItem.af();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFontItem).TypeHandle);
            }
            /// <summary>
            /// Builds an item with the parameterless constructor, leaving every font value to that
            /// constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307()
            {
                return new TFontItem();
            }
            /// <summary>
            /// Color defaults to black and DefaultFontRef to an empty string; Id, Name, Size and
            /// Style have no default and pass through in the same order as the constructor's
            /// parameters.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string Id, string Name, int Size, TFontStyles Style, [DefaultParameterValue(TColor.clBlack)] TColor Color, [DefaultParameterValue("")] string DefaultFontRef)
            {
                return new TFontItem(Id, Name, Size, Style, Color, DefaultFontRef);
            }
        }
        #endregion
    }
}
