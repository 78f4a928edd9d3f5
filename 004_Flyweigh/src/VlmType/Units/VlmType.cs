/*
 * Draws text into a rectangle on a device context, wrapping at word boundaries and handling tab,
 * carriage-return and line-feed characters, and also sets up scaled GDI mapping. DrawMemoRect
 * fills a TPrnRec with the pen position and limits, PrnString splits the text at control
 * characters, FlushSegment hands each run to PrnOutStr, and PrnOutStr asks FindLineEnd how much
 * fits, prints it and moves down through NewLine. The TPrnRec passed by reference is the state
 * they share.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VlmType.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    public sealed class VlmType
    {
        public const ushort A4Height = 297;
        public const byte A4Width = 210;
        public const byte CtrlIPtSize = 9;
        public const ushort VlmDpi = 300;
        public const byte FooterPtSize = 8;
        public const ushort FooterYOffset = 3430;
        public const byte PtPerInch = 72;
        public const byte YGrAdjust = 65;
        public const byte YTxAdjust = 60;
        static VlmType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            Initialize();
        }
        public static int MulDivTrunc(int A, int B, int C)
        {
            int Result;
            // A * B is formed in 32-bit int before dividing, so it must fit in int; division
            // truncates toward zero: 7 * 3 / 2 gives 10, -7 * 3 / 2 gives -10, and C = 0 throws
            // DivideByZeroException.
            Result = A * B / C;
            return Result;
        }
        public static void ScaleDC(
            [Borland.Vcl.THandle] IntPtr DC,
            TScale XScale,
            TScale YScale)
        {
            // The mapping mode is set first because GDI applies window and viewport extents only
            // in modes that use them; in such a mode a logical length L becomes L * A / B device
            // units, so A = 300, B = 72 turns 72 into 300.
            Borland.Vcl.Units.Windows.SetMapMode(DC, 8);
            Borland.Vcl.Units.Windows.SetWindowExtEx(DC, XScale.B, YScale.B, IntPtr.Zero);
            Borland.Vcl.Units.Windows.SetViewportExtEx(DC, XScale.A, YScale.A, IntPtr.Zero);
        }
        public static void SetVlmMode(
            [Borland.Vcl.THandle] IntPtr DC,
            TScale XScale,
            TScale YScale,
            Borland.Vcl.TPoint MargOffset)
        {
            Borland.Vcl.Units.Windows.SetMapMode(DC, 8);
            Borland.Vcl.Units.Windows.SetWindowExtEx(DC, XScale.B, YScale.B, IntPtr.Zero);
            Borland.Vcl.Units.Windows.SetViewportExtEx(DC, XScale.A, YScale.A, IntPtr.Zero);
            Borland.Vcl.Units.Windows.SetViewportOrgEx(DC, MargOffset.X, MargOffset.Y, IntPtr.Zero);
        }
        internal static ushort CharHeight([Borland.Vcl.THandle] IntPtr DC)
        {
            ushort Result;
            Borland.Vcl.tagTEXTMETRIC TM;
            Borland.Vcl.Units.Windows.GetTextMetrics(DC, out TM);
            Result = (ushort)TM.tmHeight;
            return Result;
        }
        internal static void NewLine(ref TPrnRec Prn, int LineSpacing)
        {
            Prn.Cur.X = Prn.Left;
            // A line that printed text has a recorded Height (its tallest extent + 2); otherwise
            // the font's character height is used. With Height 0, char height 16 and LineSpacing
            // 2, Y grows by 18.
            if (Prn.Height == 0)
                Prn.Cur.Y = Prn.Cur.Y + (CharHeight(Prn.DC) + LineSpacing);
            else
                Prn.Cur.Y = Prn.Cur.Y + (Prn.Height + LineSpacing);
            Prn.Height = 0;
        }
        internal static ushort AvgCharWidth([Borland.Vcl.THandle] IntPtr DC)
        {
            ushort Result;
            Borland.Vcl.tagTEXTMETRIC TM;
            Borland.Vcl.Units.Windows.GetTextMetrics(DC, out TM);
            Result = (ushort)TM.tmAveCharWidth;
            return Result;
        }
        internal static void FindLineEnd([In] ref TPrnRec Prn, [In] ref TextPart Line, ref int LineEndPos, ref Borland.Vcl.TSize Extent)
        {
            int TextLen;
            int WordEndPos;
            // TextLen is the last valid index, and LineEndPos ends as the index of the last
            // character to print, not a count.
            TextLen = (Line.Len - 1);
            LineEndPos = 0;
            Extent.cx = 0;
            Extent.cy = 0;
            WordEndPos = 0;
            // Grows the line one character at a time, noting the last space, until the width from
            // Cur.X passes Finish.X or the text ends; the check after the loop backs off one
            // character if the limit was reached.
            while (LineEndPos < TextLen && Extent.cx + Prn.Cur.X <= Prn.Finish.X)
            {
                if (Line.Text[LineEndPos] == ' ') WordEndPos = LineEndPos;
                LineEndPos++;
                Borland.Vcl.Units.Windows.GetTextExtentPoint(Prn.DC, Line.Text, LineEndPos + 1, out Extent);
            }
            if (Extent.cx + Prn.Cur.X >= Prn.Finish.X) LineEndPos--;
            if (LineEndPos < TextLen)
            {
                // A break inside a word moves back to the last space seen after index 0: for
                // "hello world" overflowing at "hello wo", LineEndPos goes 7, 6, then 5, printing
                // "hello ". A following space run is taken onto this line instead.
                if (Line.Text[LineEndPos + 1] != ' ' && Line.Text[LineEndPos] != ' ' && WordEndPos > 0) LineEndPos = WordEndPos;
                else if (Line.Text[LineEndPos + 1] == ' ')
                {
                    WordEndPos = LineEndPos + 1;
                    while (WordEndPos < TextLen && Line.Text[WordEndPos] == ' ') WordEndPos++;
                    if (Line.Text[WordEndPos] != ' ') LineEndPos = WordEndPos - 1;
                }
            }
            return;
        }
        internal static void PrnOutStr(ref TPrnRec Prn, string Text, int Len, int LineSpacing)
        {
            TextPart Line;
            int LineLen;
            Borland.Vcl.TSize Extent;
            Line.Len = Len;
            Line.Text = Text;
            LineLen = default;
            Extent = default;
            while (Line.Len > 0 && Prn.Cur.Y < Prn.Finish.Y)
            {
                FindLineEnd(ref Prn, ref Line, ref LineLen, ref Extent);
                LineLen++;
                // Height keeps the tallest piece on the current line plus 2 units of padding; a
                // piece no taller leaves it unchanged.
                if (Extent.cy > Prn.Height) Prn.Height = Extent.cy + 2;
                Borland.Vcl.Units.Windows.TextOut(Prn.DC, Prn.Cur.X, Prn.Cur.Y, Line.Text, LineLen);
                Line.Len = Line.Len - LineLen;
                Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Line.Text, 1, LineLen);
                // If text remains, the pen starts a new line; otherwise X moves past the printed
                // width so the next segment continues on the same line.
                if (Line.Len > 0)
                    NewLine(ref Prn, LineSpacing);
                else
                    Prn.Cur.X = Prn.Cur.X + Extent.cx;
            }
            return;
        }
        internal static void FlushSegment([In] ref TPrnRec Prn, [In] ref TextLineInfo Pending)
        {
            // A zero-length segment prints nothing; either way Len loses the segment plus the one
            // control character after it, and L restarts at 0.
            if (Pending.L != 0) PrnOutStr(ref Prn, Pending.Text, Pending.L, Pending.LineSpacing);
            Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref Pending.Text, 1, Pending.L + 1);
            Pending.Len = Pending.Len - (Pending.L + 1);
            Pending.L = 0;
            return;
        }
        internal static void PrnString(ref TPrnRec Prn, string Text, int Len, int LineSpacing)
        {
            TextLineInfo Pending;
            ushort TabWidth;
            Pending.LineSpacing = LineSpacing;
            Pending.Len = Len;
            Pending.Text = Text;
            Pending.L = 0;
            // L counts ordinary characters since the last control character; scanning stops at the
            // text's end or when the pen reaches the bottom limit.
            while (Pending.L < Pending.Len && Prn.Cur.Y < Prn.Finish.Y)
                switch (Pending.Text[Pending.L])
                {
                    case '\x09':
                        FlushSegment(ref Prn, ref Pending);
                        TabWidth = (ushort)((uint)AvgCharWidth(Prn.DC) << 3);
                        // Tab stops are 8 average widths apart, counted from device X 0 rather
                        // than Prn.Left: with TabWidth 64 and X 10, (10 + 64 + 1) % 64 = 11, so X
                        // grows by 54 to 64.
                        Prn.Cur.X = Prn.Cur.X + (TabWidth - (Prn.Cur.X + TabWidth + 1) % TabWidth + 1);
                        if (Prn.Cur.X > Prn.Finish.X) NewLine(ref Prn, Pending.LineSpacing);
                        break;
                    // A carriage return ends the segment without moving down; only a line feed
                    // starts a new line.
                    case '\x0D':
                        FlushSegment(ref Prn, ref Pending);
                        break;
                    case '\x0A':
                        FlushSegment(ref Prn, ref Pending);
                        NewLine(ref Prn, Pending.LineSpacing);
                        break;
                    default:
                        Pending.L++;
                        break;
                }
            FlushSegment(ref Prn, ref Pending);
        }
        public static void DrawMemoRect(Borland.Vcl.TCanvas Canvas, [In] Borland.Vcl.TRect Bounds, string TextBuf, int Length, int LineSpacing)
        {
            TPrnRec Prn = default;
            Prn.Left = Bounds.Left;
            Prn.Cur.X = Bounds.Left;
            Prn.Cur.Y = Bounds.Top;
            Prn.Finish.X = Bounds.Right;
            Prn.Finish.Y = Bounds.Bottom;
            Prn.DC = Canvas.Handle;
            // The bottom limit is checked before each line is printed, so the last line may extend
            // below Bounds.Bottom.
            PrnString(ref Prn, TextBuf, Length, LineSpacing);
        }
        public static void Initialize()
        {
        }
    }
}
