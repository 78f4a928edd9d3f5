/*
 * Defines printable report items, namely three typed fields, an expression item and a page-number
 * item, and gives each one a nested class-reference type. Every such reference records the item's
 * type handle and a parent reference in its constructor. It stores a new instance of itself in a
 * static field before forcing the item type's own initialiser. It also exposes
 * __n44d8890f883820620ec58307, which passes its arguments unchanged to the item constructor and
 * returns the item as object. The field items keep what they were built with and, when played,
 * hand it to a type-specific print method of the report passed in. The page-number item keeps only
 * a format and fills in its text each time it is drawn.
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
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.ComCtrls;
using Borland.Delphi.System;
using Borland.VclRtl;
using Borland.Delphi.XmlDoc;
using Borland.VclXmlRtl;
using ReportTypesUnit;
using ReportCommonUnit;
using ReportLogoUnit;
using RenderOptionsUnit;
using RendableReportUnit;
using IxreVo;
using VelriVo;
using MideRex;
using FormatListUnit;
using CyveviaFormattingUnit;
using DataProviderInterfaceUnit;
namespace AlreVia
{
    [TUnitName("AlreVia")]
    public partial class TPrnNumberField : TPrnFieldObj
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public new class cw : TPrnFieldObj.cv
        {
            /// <summary>
            /// Sets the handle of the type this reference creates and chains FClassParent to
            /// TPrnFieldObj.cv.qj, mirroring TPrnNumberField's own base class TPrnFieldObj.
            /// </summary>
            public cw()
            {
                FInstanceTypeHandle = typeof(TPrnNumberField).TypeHandle;
                FClassParent = TPrnFieldObj.cv.qj;
            }
            static cw()
            {
                // qk is assigned before TPrnNumberField's type initialiser is forced, so that
                // initialiser already finds it set; RunClassConstructor runs an initialiser at
                // most once, so a later forced or implicit run changes nothing.
                qk = new TPrnNumberField.cw();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnNumberField).TypeHandle);
            }
            /// <summary>
            /// Arguments pass through in the same order and unchanged; the new field comes back
            /// typed as object, so callers must cast it to TPrnNumberField before use.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TCyveviaReport aCyveviaReport, ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatFloat aFormatData, bool aTreatAsLabel, TCyveviaFrame aFrame)
            {
                return new TPrnNumberField(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aFrame);
            }
        }
        /// <summary>
        /// Only a TFormatFloat is accepted, which is the type Play casts back to; the base receives
        /// a fixed -1.0 after aTreatAsLabel, so callers of this constructor cannot choose that
        /// value.
        /// </summary>
        public TPrnNumberField(TCyveviaReport aCyveviaReport, ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatFloat aFormatData, bool aTreatAsLabel, TCyveviaFrame aFrame) : base(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, -1.0, aFrame)
        {
        }
        public override void Play(TCyveviaReport Page)
        {
            // Prints through the report passed as Page. The as-cast returns the TFormatFloat
            // stored by the constructor; if FFormatData ever held another type, NumberFieldPrint
            // would receive null rather than an exception being raised here.
            Page.NumberFieldPrint(FAddress, FXPos, FFont, FTabAlignment, FFormatData as TFormatFloat, FTreatAsLabel, FFrame);
        }
    }

    [TUnitName("AlreVia")]
    public partial class TPrnExprObj : TPrnObj, IDisposable
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class cy : TPrnObj.bo
        {
            public cy()
            {
                // Like the field references, but the parent is TPrnObj.bo.pd, matching
                // TPrnExprObj's direct base TPrnObj.
                FInstanceTypeHandle = typeof(TPrnExprObj).TypeHandle;
                FClassParent = TPrnObj.bo.pd;
            }
            static cy()
            {
                // qm is assigned first, then TPrnExprObj's initialiser is forced, so the
                // initialiser sees qm already set.
                qm = new TPrnExprObj.cy();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnExprObj).TypeHandle);
            }
            /// <summary>
            /// The expression and frame given here become owned by the new item, because its
            /// Dispose frees both; the caller must not free them as well.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TCyveviaReport aCyveviaReport, TCyveviaReportExprEval aExpr, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatFieldData aFormatData, [Extended] double aTextWidth, TCyveviaFrame aFrame)
            {
                return new TPrnExprObj(aCyveviaReport, aExpr, aXPos, aFont, aTabAlignment, aFormatData, aTextWidth, aFrame);
            }
        }
        /// <summary>
        /// Only the report and false reach the base; every other argument is kept in this item's
        /// own fields for Play to use later.
        /// </summary>
        public TPrnExprObj(TCyveviaReport aCyveviaReport, TCyveviaReportExprEval aExpr, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatFieldData aFormatData, [Extended] double aTextWidth, TCyveviaFrame aFrame) : base(aCyveviaReport, false)
        {
            FExpr = aExpr;
            FXPos = aXPos;
            FFont = aFont;
            FTabAlignment = aTabAlignment;
            FFormatData = aFormatData;
            FTextWidth = aTextWidth;
            FFrame = aFrame;
        }
        public virtual void Dispose()
        {
            // Disposed_ makes repeated calls do nothing: FExpr and FFrame are freed only on the
            // first call.
            if (!Disposed_)
            {
                FExpr.Free();
                FFrame.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Prints through the owning CyveviaReport and not through the Page argument, unlike the field
        /// classes.
        /// </summary>
        public override void Play(TCyveviaReport Page)
        {
            CyveviaReport.ExprPrint(FExpr, FXPos, FFont, FTabAlignment, FFormatData, FTextWidth, FFrame);
        }
        /// <summary>
        /// Returns false without evaluating the expression, so an item whose expression later
        /// yields blank text is still counted as non-empty.
        /// </summary>
        public override bool Empty()
        {
            return false;
        }
        /// <summary>
        /// Always reports a font: aFontId is overwritten with the font id given at construction and
        /// true is returned whatever was passed in.
        /// </summary>
        public override bool GetFont(ref string aFontId)
        {
            aFontId = FFont;
            return true;
        }
        /// <summary>
        /// Returns the frame this item owns and frees in Dispose; callers must not free it or use
        /// it after the item is disposed.
        /// </summary>
        public override TCyveviaFrame GetFrame()
        {
            return FFrame;
        }
    }

    [TUnitName("AlreVia")]
    public partial class TPrnPageNoObj : TPrnTextObj
    {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class da : TPrnTextObj.bx
        {
            public da()
            {
                FInstanceTypeHandle = typeof(TPrnPageNoObj).TypeHandle;
                // The parent is TPrnTextObj.bx.pm, matching the item's base class TPrnTextObj.
                FClassParent = TPrnTextObj.bx.pm;
            }
            static da()
            {
                qo = new TPrnPageNoObj.da();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnPageNoObj).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307(TCyveviaReport aCyveviaReport, string aFormat, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TCyveviaFrame aFrame)
            {
                return new TPrnPageNoObj(aCyveviaReport, aFormat, aXPos, aFont, aTabAlignment, aFrame);
            }
        }
        /// <summary>
        /// The base gets an empty text because the real text depends on the page being drawn, and
        /// Draw fills it in; the boolean arguments, -1.0 and the trailing empty string are fixed
        /// for every page-number item.
        /// </summary>
        public TPrnPageNoObj(TCyveviaReport aCyveviaReport, string aFormat, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TCyveviaFrame aFrame) : base(aCyveviaReport, "", aXPos, aFont, aTabAlignment, true, -1.0, aFrame, false, TTextObjType.totPageNo, "")
        {
            FFormat = aFormat;
        }
        public override void Draw(TCanvas aCanvas, ushort aPage, ushort aMaxPage, int ExtAndAscent, int Descent, int MaxTopFrameHeight, int MaxBottomFrameHeight)
        {
            // Sets FText before base.Draw so the base draws the current page; for page 3 of 10 it
            // uses GetPageString(3, 10, FFormat). Reversing the two steps would draw the text left
            // from the previous call, or the empty text on the first call.
            FText = TCyveviaFormatting.GetPageString(aPage, aMaxPage, FFormat);
            base.Draw(aCanvas, aPage, aMaxPage, ExtAndAscent, Descent, MaxTopFrameHeight, MaxBottomFrameHeight);
        }
    }

    [TUnitName("AlreVia")]
    public partial class TPrnBooleanField : TPrnFieldObj
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class db : TPrnFieldObj.cv
        {
            public db()
            {
                FInstanceTypeHandle = typeof(TPrnBooleanField).TypeHandle;
                // Same parent as the number field, TPrnFieldObj.cv.qj, since both derive from
                // TPrnFieldObj.
                FClassParent = TPrnFieldObj.cv.qj;
            }
            static db()
            {
                qp = new TPrnBooleanField.db();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnBooleanField).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307(TCyveviaReport aCyveviaReport, ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatBoolean aFormatData, bool aTreatAsLabel, TCyveviaFrame aFrame)
            {
                return new TPrnBooleanField(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aFrame);
            }
        }
        /// <summary>
        /// Only a TFormatBoolean is accepted, the type Play casts back to; -1.0 is fixed here as
        /// for the other field items.
        /// </summary>
        public TPrnBooleanField(TCyveviaReport aCyveviaReport, ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatBoolean aFormatData, bool aTreatAsLabel, TCyveviaFrame aFrame) : base(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, -1.0, aFrame)
        {
        }
        public override void Play(TCyveviaReport Page)
        {
            // Unlike the number and date-time fields, this one prints through
            // BooleanFieldAddrPrint on the report passed as Page.
            Page.BooleanFieldAddrPrint(FAddress, FXPos, FFont, FTabAlignment, FFormatData as TFormatBoolean, FTreatAsLabel, FFrame);
        }
    }

    [TUnitName("AlreVia")]
    public partial class TPrnDateTimeField : TPrnFieldObj
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class dd : TPrnFieldObj.cv
        {
            public dd()
            {
                FInstanceTypeHandle = typeof(TPrnDateTimeField).TypeHandle;
                FClassParent = TPrnFieldObj.cv.qj;
            }
            static dd()
            {
                qr = new TPrnDateTimeField.dd();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrnDateTimeField).TypeHandle);
            }
            public virtual object __n44d8890f883820620ec58307(TCyveviaReport aCyveviaReport, ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatDateTime aFormatData, bool aTreatAsLabel, TCyveviaFrame aFrame)
            {
                return new TPrnDateTimeField(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aFrame);
            }
        }
        /// <summary>
        /// Only a TFormatDateTime is accepted, matching the cast in Play.
        /// </summary>
        public TPrnDateTimeField(TCyveviaReport aCyveviaReport, ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, TTabAlignment aTabAlignment, TFormatDateTime aFormatData, bool aTreatAsLabel, TCyveviaFrame aFrame) : base(aCyveviaReport, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, -1.0, aFrame)
        {
        }
        public override void Play(TCyveviaReport Page)
        {
            // Prints through the report passed as Page; a format of any other type would reach
            // DateTimeFieldPrint as null.
            Page.DateTimeFieldPrint(FAddress, FXPos, FFont, FTabAlignment, FFormatData as TFormatDateTime, FTreatAsLabel, FFrame);
        }
    }
}
