/*
 * Holds a report's printable objects and splits memo text into width-limited lines. Each print
 * object records one instruction and, in Play, replays it against a TCyveviaReport page, either to
 * draw a graphic or to open and close regions such as loop sections, no-page-break blocks and runs
 * that skip empty lines. TMemoLines.TextSplit walks a string one character at a time. It breaks it
 * into TMemoLine rows of TMemoText and TMemoTab items, measuring widths on a canvas. A width
 * counter shared by the splitting helpers tracks how much of the current row is filled.
 */
namespace AlreVia {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MemoTextSplitUnit;
    
    
/// <summary>
/// Groups header, body and footer object lists for one page; the three lists are created here and
/// released only through Dispose.
/// </summary>
[TUnitName("AlreVia")]
public class TPage : IDisposable {
    
    public bool HeaderAllreadyExec;
    
    public bool FooterAllreadyExec;
    
    public int HeaderLen;
    
    public int FooterLen;
    
    public TObjectList Header;
    
    public TObjectList Body;
    
    public TObjectList Footer;
    
    protected internal bool Disposed_;

    public TPage () {
        this.HeaderAllreadyExec = false;
        this.FooterAllreadyExec = false;
        this.HeaderLen = 0;
        this.FooterLen = 0;
        this.Header = new TObjectList() ;
        this.Body = new TObjectList() ;
        this.Footer = new TObjectList() ;
    }
    
    /// <summary>
    /// The Disposed_ flag makes repeated Dispose or Free calls harmless; each list is freed once.
    /// </summary>
    public virtual void Dispose () {
        if ( !this.Disposed_ ) {
            this.Footer.Free() ;
            this.Body.Free() ;
            this.Header.Free() ;
            this.Disposed_ = true;
        }
    }

    /// <summary>
    /// Routes through the IDisposable interface so an overriding Dispose in a subclass is the one
    /// that runs.
    /// </summary>
    public void Free () {
        ((object) (this) as IDisposable).Dispose() ;
    }
    
    /// <summary>
    /// Forces the type initializer of the AlreVia unit class to run before this type is first used,
    /// so unit-level setup is done; every class here repeats this pattern for its own unit.
    /// </summary>
    static TPage () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
}

/// <summary>
/// A graphic placed in a row at a horizontal position with a fixed pixel size; the picture itself
/// is produced on demand by report callbacks.
/// </summary>
[TUnitName("AlreVia")]
public class TPrnGraphObj : TPrnObj, IDisposable {
    
    internal TPicture FPicture;
    
    internal double FXPos;
    
    internal int FWidth;
    
    internal int FHeight;
    
    /// <summary>
    /// Owned by this object: Dispose frees it when it is not null, so callers must not free it
    /// themselves.
    /// </summary>
    internal object FDataCarrier;
    
    protected internal bool Disposed_;
    
    /// <summary>
    /// Passes false as the base's new-row argument and sets the inherited FPrintUnderWatermark
    /// flag.
    /// </summary>
    public TPrnGraphObj ( TCyveviaReport aCyveviaReport, object DataCarrier, [Extended()] double XPos, int Width, int Height ) : 
            base(aCyveviaReport, false) {
        this.FPicture = new TPicture() ;
        this.FDataCarrier = DataCarrier;
        this.FXPos = XPos;
        this.FWidth = Width;
        this.FHeight = Height;
        this.FPrintUnderWatermark = true;
    }
    
    public virtual void Dispose () {
        if ( !this.Disposed_ ) {
            if ( this.FDataCarrier != null ) {
                TObjectHelper.Free(this.FDataCarrier);
            }
            this.FPicture.Free() ;
            this.Disposed_ = true;
        }
    }
    
    /// <summary>
    /// Runs the base replay first, then asks the page to draw the graphic with the stored carrier,
    /// position and size.
    /// </summary>
    public override void Play ( TCyveviaReport Page ) {
        base.Play(Page);
        Page.DrawGraph(this.FDataCarrier, this.FXPos, this.FWidth, this.FHeight);
    }
    
    /// <summary>
    /// Converts XPos from report metrics to pixels and offsets it by the left margin; the vertical
    /// position is the top margin plus the parent row's saved Y. It raises an exception when no
    /// OnDrawGraph handler is assigned, before anything is drawn.
    /// </summary>
    public override void Draw ( TCanvas aCanvas, ushort aPage, ushort aMaxPage, int ExtAndAscent, int Descent, int MaxTopFrameHeight, int MaxBottomFrameHeight ) {
        base.Draw(aCanvas, aPage, aMaxPage, ExtAndAscent, Descent, MaxTopFrameHeight, MaxBottomFrameHeight);
        if ( this.CyveviaReport.get_OnDrawGraph() == null ) {
            throw new System.Exception("OnDrawGraph not set.");
        }
        this.FCyveviaReport.get_OnDrawGraph()(aCanvas, this.FDataCarrier, (this.FCyveviaReport.AddToLeftMargin() + this.FCyveviaReport.MetricsToPixels(this.FXPos)), (this.FCyveviaReport.AddToTopMargin() + this.ParentRow.SavedYPos), this.FWidth, this.FHeight, this.FCyveviaReport.GetViewPortCurrentScale());
    }
    
    /// <summary>
    /// Orders graphics within a row by their horizontal position.
    /// </summary>
    [return: Extended()]
    public override double SortValue () {
        double SortValue_result;
        SortValue_result = this.FXPos;
        return (double) (SortValue_result);
    }
    
    /// <summary>
    /// The caller owns the returned picture. The image from OnGetGraph is copied with Assign and
    /// then freed in the finally block, even if Assign throws.
    /// </summary>
    public TPicture GetPicture () {
        if ( this.CyveviaReport.get_OnGetGraph() == null ) {
            throw new System.Exception("OnGetGraph not set.");
        }
        TImage imOut = null;
        TPicture GetPicture_result;
        GetPicture_result = new TPicture() ;
        try {
            imOut = this.FCyveviaReport.get_OnGetGraph()(this.FDataCarrier, this.FWidth, this.FHeight, this.FCyveviaReport.GetViewPortCurrentScale());
            GetPicture_result.Assign(imOut.Picture);
        } finally {
            imOut?.Free();
        }
        return GetPicture_result;
    }
    
    [Extended()]
    [Browsable(false)]
    public double XPos {
        [return: Extended()]
        get {
            double result;
            result = this.FXPos;
            return (double) (result);
        }
    }
    
    [Browsable(false)]
    public int Width {
        get {
            return this.FWidth;
        }
    }
    
    [Browsable(false)]
    public int Height {
        get {
            return this.FHeight;
        }
    }

    static TPrnGraphObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
}
}

namespace MemoTextSplitUnit {
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
    
    
[TUnitName("MemoTextSplitUnit")]
public partial class TMemoLine : IDisposable {
    
    /// <summary>
    /// Items of one output row, kept in insertion order.
    /// </summary>
    internal TObjectList FItems;
    
    /// <summary>
    /// Running sum of the item widths added through Add; it is never decreased.
    /// </summary>
    internal int FWidth;
    
    protected internal bool Disposed_;
    
    internal int GetCount () {
        return this.FItems.Count;
    }
    
    internal TLineItem GetItem ( int I ) {
        return this.FItems[I] as TLineItem;
    }

    public TMemoLine () {
        this.FItems = new TObjectList() ;
        this.FWidth = 0;
    }
    
    public virtual void Dispose () {
        if ( !this.Disposed_ ) {
            this.FItems.Free() ;
            this.Disposed_ = true;
        }
    }
    
    /// <summary>
    /// Concatenates each item's ToText; tabs contribute a single space, so the result is not the
    /// original source text.
    /// </summary>
    public string JustGetText () {
        string Result = "";
        {
            int _stop = (this.Count - 1);
            for (int I = 0; I <= _stop; I++) {
                Result = (Result + this[I].ToText());
            }
        }
        return Result;
    }
    
    /// <summary>
    /// Width grows by the item's own stored width, not by re-measuring text.
    /// </summary>
    public void Add ( TLineItem Item ) {
        this.FItems.Add(Item);
        this.FWidth = (this.FWidth + Item.Width);
    }
    
    [Browsable(false)]
    public int Width {
        get {
            return this.FWidth;
        }
    }
    
    [Browsable(false)]
    public int Count {
        get {
            return this.GetCount();
        }
    }
    
    [IndexerName("Items")]
    [Browsable(false)]
    public TLineItem this[int I] {
        get {
            return this.GetItem(I);
        }
    }
    
    public void Free () {
        ((object) (this) as IDisposable).Dispose() ;
    }
    
    static TMemoLine () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
    }
}

/// <summary>
/// Base row item with a pixel width; the base ToText yields an empty string.
/// </summary>
[TUnitName("MemoTextSplitUnit")]
public class TLineItem {
    
    internal int FWidth;
    
    public TLineItem ( int Width ) {
        this.FWidth = Width;
    }
    
    public virtual string ToText () {
        return "";
    }
    
    [Browsable(false)]
    public int Width {
        get {
            return this.FWidth;
        }
    }
    
    public void Free () {
        TObjectHelper.Free(this);
    }
    
    static TLineItem () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
    }
}

[TUnitName("MemoTextSplitUnit")]
public partial class TMemoLines : IDisposable {
    
    /// <summary>
    /// Rows in output order; the constructor always adds one, so the list is never empty after
    /// construction.
    /// </summary>
    internal TObjectList FLines;
    
    /// <summary>
    /// Width already used on the current row; NewLine resets it, and PrintText adds to it through a
    /// ref parameter that aliases this field.
    /// </summary>
    internal int FPrintedWidth;
    
    protected internal bool Disposed_;
    
    internal int GetCount () {
        return this.FLines.Count;
    }
    
    internal TMemoLine GetItem ( int I ) {
        return this.FLines[I] as TMemoLine;
    }
    
    /// <summary>
    /// Starts a fresh row and resets the used width so fitting restarts at the full width.
    /// </summary>
    internal void NewLine () {
        this.FPrintedWidth = 0;
        this.FLines.Add(new TMemoLine() );
    }
    
    /// <summary>
    /// Returns the row being filled; it depends on the constructor's initial NewLine for the list
    /// never to be empty.
    /// </summary>
    internal TMemoLine LastLine () {
        TMemoLine LastLine_result;
        LastLine_result = this[(this.FLines.Count - 1)];
        return LastLine_result;
    }

    public TMemoLines () {
        this.FLines = new TObjectList() ;
        this.NewLine();
    }
    
    public virtual void Dispose () {
        if ( !this.Disposed_ ) {
            this.FLines.Free() ;
            this.Disposed_ = true;
        }
    }
    
    /// <summary>
    /// True when no row has visible text; rows made only of tabs or spaces count as empty because
    /// Trim removes the spaces that tabs render as.
    /// </summary>
    public bool IsEmpty () {
        bool IsEmpty_result;
        IsEmpty_result = true;
        {
            int _stop = (this.GetCount() - 1);
            for (int I = 0; I <= _stop; I++) {
                if ( SysUtils.Trim(this.GetItem(I).JustGetText()) != "" ) {
                    IsEmpty_result = false;
                    break;
                }
            }
        }
        return IsEmpty_result;
    }
    
    /// <summary>
    /// Splits Txt into rows no wider than Width on Canvas, appending to the existing rows. Text
    /// between tabs and line feeds is flushed by PrintToken; tabs become TMemoTab items and line
    /// feeds start new rows. With DeleteTrim, chunks that are only whitespace are dropped.
    /// </summary>
    public void TextSplit ( TCanvas Canvas, string Txt, int Width, [DefaultParameterValue(false)] bool DeleteTrim ) {
        TSplitState S = new TSplitState();
        S.DeleteTrim = DeleteTrim;
        S.Width = Width;
        S.Canvas = Canvas;
        S.S = Txt;
        this.FPrintedWidth = 0;
        // Carriage returns are removed so CR LF pairs leave only the line feed as the row break.
        S.S = SysUtils.StringReplace(S.S, "\r", SysUtils.EmptyStr, (TReplaceFlags) (1 << (int) TReplaceFlag.rfReplaceAll));
        S.NextToPrint = 1;
        {
            // S.I is 1-based and lives in the shared state so PrintToken can see which character
            // ended the pending text.
            int _stop = S.S?.Length ?? 0;
            for (S.I = 1; S.I <= _stop; S.I++) {
                char Token;
                int TokenWidth;
                int PrintedChars;
                Token = S.S[S.I - 1];
                switch (Token) {
                    case '\t': 
                    PrintToken(this, ref S);
                    // A tab stop spans eight average character widths, e.g. 7 pixels average gives
                    // 56.
                    TokenWidth = (GetAverageCharWidth(ref S) << 3);
                    // Advances the used width to the next tab stop. With TokenWidth 56 and 20
                    // pixels used, (20+56+1) mod 56 is 21, so PrintedChars is 56-21+1 = 36 and the
                    // row reaches 56.
                    PrintedChars = (TokenWidth - ((this.FPrintedWidth + TokenWidth + 1) % TokenWidth)) + 1;
                    this.FPrintedWidth = (this.FPrintedWidth + PrintedChars);
                    // A tab that would pass the row width is not stored; it only starts a new row.
                    if ( this.FPrintedWidth > S.Width ) {
                        this.NewLine();
                    } else {
                        this.LastLine().Add(new TMemoTab(PrintedChars) );
                    }
                    break;

                    // The line feed itself is not stored; the pending text is flushed, then a new
                    // row begins.
                    case '\n': 
                    PrintToken(this, ref S);
                    this.NewLine();
                    break;
                }
            }
        }
        // Flushes whatever follows the last tab or line feed; after the loop S.I is one past the
        // end, so the substring reaches the final character.
        PrintToken(this, ref S);
    }
    
    [Browsable(false)]
    public int Count {
        get {
            return this.GetCount();
        }
    }
    
    [IndexerName("Items")]
    [Browsable(false)]
    public TMemoLine this[int I] {
        get {
            return this.GetItem(I);
        }
    }
    
    public void Free () {
        ((object) (this) as IDisposable).Dispose() ;
    }
    
    static TMemoLines () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
    }
    
    /// <summary>
    /// Returns how many leading characters of Text fit in the remaining row width, preferring to
    /// break just after the last space that fits. With 50 pixels left and 10-pixel characters in
    /// "ab cd", widths 10 to 40 fit and a space sits at 3; at J=5 the width is 50, so the result is
    /// 3 and the chunk is "ab ". When everything fits, it returns the full length.
    /// </summary>
    private static int GetFittingLength ( [In] TMemoLines Self, [In] ref TSplitState S, [In] string Text ) {
        int Result = Text.Length;
        int LastPrintableChar = 0;
        {
            int _stop = Text.Length;
            for (int J = 1; J <= _stop; J++) {
                int TmpWidth = S.Canvas.TextWidth(Text.Substring(1-1, J));
                // Strict comparison: text exactly as wide as the remaining space does not fit.
                if ( TmpWidth < (S.Width - Self.FPrintedWidth) ) {
                    if ( Text[J - 1] == ' ' ) {
                        LastPrintableChar = J;
                    }
                } else {
                    // Without a fitting space the break falls before the first non-fitting
                    // character, which can be 0 when even one character is too wide.
                    if ( LastPrintableChar > 0 ) {
                        Result = LastPrintableChar;
                    } else {
                        Result = J - 1;
                    }
                    break;
                }
            }
        }
        return Result;
    }
    
    /// <summary>
    /// PrintedWidth is passed as a ref to Self.FPrintedWidth, so the NewLine calls here, which
    /// reset the field, also reset this parameter.
    /// </summary>
    private static void PrintText ( [In] ref TSplitState S, [In] TMemoLines Self, ref int PrintedWidth, string Text ) {
        // Each pass takes one line's worth of text until nothing is left. When nothing fits, a
        // new line is started, or on an empty line one character is taken anyway.
        while ( Text != "" ) {
            int NewLineLen = GetFittingLength(Self, ref S, Text);
            if ( NewLineLen == 0 ) {
                if ( Self.FPrintedWidth > 0 ) {
                    Self.NewLine();
                    continue;
                }
                NewLineLen = 1;
            }
            string Txt = Text.Substring(1-1, NewLineLen);
            int TxtWidth = S.Canvas.TextWidth(Txt);
            bool TextPrintet = false;
            // With DeleteTrim, a chunk that is only whitespace is consumed but not stored, and no
            // new row is forced for it.
            if ( (!S.DeleteTrim || (S.DeleteTrim && (SysUtils.Trim(Txt) != ""))) ) {
                Self.LastLine().Add(new TMemoText(Txt, TxtWidth) );
                PrintedWidth = PrintedWidth + TxtWidth;
                TextPrintet = true;
            }
            Text = Text.Remove(1-1, NewLineLen);
            // A new row is opened only when a stored chunk is followed by more text; the last
            // chunk leaves the row open for a following tab or text.
            if ( TextPrintet && Text != "" ) {
                Self.NewLine();
            }
        }
    }
    
    /// <summary>
    /// Reads the average character width of the canvas's current font through the Win32
    /// GetTextMetrics call, narrowed to ushort.
    /// </summary>
    private static ushort GetAverageCharWidth ( [In] ref TSplitState S ) {
        ushort Result;
        tagTEXTMETRIC Tm;
        Windows.GetTextMetrics(S.Canvas.Handle, out Tm);
        Result = (ushort) (Tm.tmAveCharWidth);
        return Result;
    }
    
    /// <summary>
    /// Sends the text from NextToPrint up to, but not including, the character at S.I. For "ab\tc",
    /// the tab at 3 sends "ab" and sets NextToPrint to 4; the final call sends "c".
    /// </summary>
    private static void PrintToken ( [In] TMemoLines Self, [In] ref TSplitState S ) {
        PrintText(ref S, Self, ref Self.FPrintedWidth, (S.S ?? "").Substring(S.NextToPrint-1, (S.I - S.NextToPrint)));
        S.NextToPrint = S.I + 1;
    }
    
    /// <summary>
    /// Per-call split state passed by ref so the helpers update the same cursor fields.
    /// </summary>
    private struct TSplitState {
        public bool DeleteTrim;
        public int Width;
        public TCanvas Canvas;
        public string S;
        public int NextToPrint;
        public int I;
    }
}

/// <summary>
/// A measured run of text; its width is fixed when it is created.
/// </summary>
[TUnitName("MemoTextSplitUnit")]
public class TMemoText : TLineItem {
    
    internal string FText;
    
    public TMemoText ( string Text, int Width ) : 
            base(Width) {
        this.FText = Text;
    }
    
    public override string ToText () {
        return this.FText;
    }
    
    [Browsable(false)]
    public string Text {
        get {
            return this.FText;
        }
    }

    static TMemoText () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
    }
}

/// <summary>
/// Tab spacing in a row; the width comes from the tab-stop calculation in TextSplit.
/// </summary>
[TUnitName("MemoTextSplitUnit")]
public class TMemoTab : TLineItem {
    
    public override string ToText () {
        return " ";
    }

    static TMemoTab () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
    }

    public TMemoTab ( int Width ) : 
            base(Width) {
    }
}
}

namespace AlreVia {
using System;
using Borland.Delphi;
using Borland.Vcl;
using IxreVo;
using MideRex;
using DataProviderTypesUnit;
    
    
/// <summary>
/// Marker replayed to make the page stop printing empty lines; TDontPrintEmptyLinesEndObj below
/// turns printing them back on.
/// </summary>
[TUnitName("AlreVia")]
public class TDontPrintEmptyLinesBeginObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.DontPrintEmptyLines();
    }

    static TDontPrintEmptyLinesBeginObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TDontPrintEmptyLinesBeginObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

[TUnitName("AlreVia")]
public class TDontPrintEmptyLinesEndObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.PrintEmptyLines();
    }

    static TDontPrintEmptyLinesEndObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TDontPrintEmptyLinesEndObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

/// <summary>
/// Marker whose replay opens a line on the page; TLineEndObj closes it.
/// </summary>
[TUnitName("AlreVia")]
public class TLineBeginObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.LineBegin();
    }

    static TLineBeginObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TLineBeginObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

[TUnitName("AlreVia")]
public class TLineEndObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.LineEnd();
    }

    static TLineEndObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TLineEndObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

/// <summary>
/// Marker whose replay opens a block that the page should not split across pages; TNoPgBreakEndObj
/// closes it.
/// </summary>
[TUnitName("AlreVia")]
public class TNoPgBreakBeginObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.NoPgBreakBegin();
    }

    static TNoPgBreakBeginObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TNoPgBreakBeginObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

[TUnitName("AlreVia")]
public class TNoPgBreakEndObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.NoPgBreakEnd();
    }

    static TNoPgBreakEndObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TNoPgBreakEndObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

/// <summary>
/// Marker whose replay opens a loop section; the matching TLoopSectionEndObj supplies the loop's
/// data address, sort and filter.
/// </summary>
[TUnitName("AlreVia")]
public class TLoopSectionBeginObj : TPrnObj {
    
    public override void Play ( TCyveviaReport Page ) {
        Page.LoopSectionBegin();
    }

    static TLoopSectionBeginObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TLoopSectionBeginObj ( TCyveviaReport aCyveviaReport, bool aNewRow ) : 
            base(aCyveviaReport, aNewRow) {
    }
}

[TUnitName("AlreVia")]
public class TLoopSectionEndObj : TPrnObj {
    
    internal ICyveviaAddress FLoopAddress;
    
    internal TCyveviaReportExprEval FSortExprEval;
    
    internal TDataProviderSortOrder FSortOrder;
    
    internal TCyveviaReportExprEval FFilterExprEval;

    /// <summary>
    /// Takes its own duplicates of the address and both expression evaluators, so the caller's
    /// instances can change or be freed; a null argument stays null.
    /// </summary>
    public TLoopSectionEndObj ( TCyveviaReport aCyveviaReport, ICyveviaAddress LoopAddress, TCyveviaReportExprEval SortExprEval, TDataProviderSortOrder SortOrder, TCyveviaReportExprEval FilterExprEval ) : 
            base(aCyveviaReport, false) {
        this.FLoopAddress = null;
        this.FSortExprEval = null;
        this.FFilterExprEval = null;
        if ( LoopAddress != null ) {
            this.FLoopAddress = LoopAddress.Duplicate();
        }
        if ( SortExprEval != null ) {
            this.FSortExprEval = SortExprEval.Duplicate();
        }
        this.FSortOrder = SortOrder;
        if ( FilterExprEval != null ) {
            this.FFilterExprEval = FilterExprEval.Duplicate();
        }
    }
    
    /// <summary>
    /// Hands the stored loop address, sort evaluator, sort order and filter evaluator to the page
    /// to close the loop section.
    /// </summary>
    public override void Play ( TCyveviaReport Page ) {
        Page.LoopSectionEnd(this.FLoopAddress, this.FSortExprEval, this.FSortOrder, this.FFilterExprEval);
    }

    static TLoopSectionEndObj () {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
}
}
