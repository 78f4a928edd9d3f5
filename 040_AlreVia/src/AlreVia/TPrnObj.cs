/*
 * Defines the base type for an item printed in a report row, with default behaviour that
 * subclasses override. The base Play and Draw do nothing, Empty returns true, GetFont returns
 * false, GetFrame returns null and SortValue returns -1. TRowObj.Add calls SetParentRow and, when
 * GetFont returns true, reads the item's font and frame to size the row. The sorted row list
 * orders items by SortValue, and TRowObj.Draw draws each item only in the pass whose watermark
 * flag matches PrintUnderWatermark. Free and the class-level helpers pass straight through to
 * Borland.Delphi.TObjectHelper.
 */
using System;

namespace AlreVia
{
    [global::Borland.Delphi.TUnitName("AlreVia")]
    public partial class TPrnObj
    {
        /// <summary>
        /// The report this item belongs to. The constructor sets it once, and the CyveviaReport
        /// property only reads it.
        /// </summary>
        internal global::AlreVia.TCyveviaReport FCyveviaReport;
        /// <summary>
        /// The row that holds this item. It is null until TRowObj.Add calls SetParentRow. Drawing
        /// code in subclasses, such as the picture item, reads its SavedYPos, so it must be set
        /// before Draw runs.
        /// </summary>
        internal global::AlreVia.TRowObj FParentRow;
        internal bool FNewRow;
        /// <summary>
        /// Starts false here. TRowObj.Draw compares it with its aUnderWatermark argument to decide
        /// in which pass this item is drawn.
        /// </summary>
        internal bool FPrintUnderWatermark;

        /// <summary>
        /// ParentRow is cleared here and is set later, when a row adopts the item through
        /// TRowObj.Add.
        /// </summary>
        public TPrnObj(global::AlreVia.TCyveviaReport aCyveviaReport, bool aNewRow)
        {
            FCyveviaReport = aCyveviaReport;
            NewRow = aNewRow;
            ParentRow = null;
            FPrintUnderWatermark = false;
        }

        /// <summary>
        /// The base version does nothing. Subclasses override it to send their content to the given
        /// report.
        /// </summary>
        public virtual void Play(global::AlreVia.TCyveviaReport Page)
        {
        }

        /// <summary>
        /// The base item reports itself as empty. Subclasses that carry content override this.
        /// </summary>
        public virtual bool Empty()
        {
            return true;
        }

        /// <summary>
        /// TRowObj.Draw supplies the row's largest ascent, descent and frame heights, so an item
        /// can line itself up with the rest of its row.
        /// </summary>
        public virtual void Draw(global::Borland.Vcl.TCanvas aCanvas, ushort aPage, ushort aMaxPage, int ExtAndAscent, int Descent, int MaxTopFrameHeight, int MaxBottomFrameHeight)
        {
        }

        public bool IsNewRow()
        {
            return NewRow;
        }

        /// <summary>
        /// Returning true with a font id makes TRowObj.Add set that font on the report's split
        /// canvas, measure it, and grow the row's ascent and descent. The default false means the
        /// item adds no text metrics.
        /// </summary>
        public virtual bool GetFont(ref string aFontId)
        {
            return false;
        }

        /// <summary>
        /// TRowObj.Add reads this only when GetFont has returned true. A non-null frame then raises
        /// the row's largest top and bottom frame heights.
        /// </summary>
        public virtual global::VelriVo.TCyveviaFrame GetFrame()
        {
            return null;
        }

        public void SetParentRow(global::AlreVia.TRowObj Parent)
        {
            ParentRow = Parent;
        }

        [return: global::Borland.Delphi.Extended]
        public virtual double SortValue()
        {
            return -1;
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::AlreVia.TCyveviaReport CyveviaReport
        {
            get
            {
                return FCyveviaReport;
            }
        }

        [global::System.ComponentModel.Browsable(false)]
        public global::AlreVia.TRowObj ParentRow
        {
            get
            {
                return FParentRow;
            }

            set => FParentRow = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool NewRow
        {
            get
            {
                return FNewRow;
            }

            set => FNewRow = value;
        }

        [global::System.ComponentModel.Browsable(false)]
        public bool PrintUnderWatermark
        {
            get
            {
                return FPrintUnderWatermark;
            }

            set => FPrintUnderWatermark = value;
        }

        /// <summary>
        /// Free and every class-level method below hand the call to Borland.Delphi.TObjectHelper
        /// without adding any logic.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string ClassName(global::AlreVia.TPrnObj.bo Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(global::AlreVia.TPrnObj.bo Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::AlreVia.TPrnObj.bo Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(global::AlreVia.TPrnObj.bo Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(global::AlreVia.TPrnObj.bo Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::AlreVia.TPrnObj.bo Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string MethodName(global::AlreVia.TPrnObj.bo Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
