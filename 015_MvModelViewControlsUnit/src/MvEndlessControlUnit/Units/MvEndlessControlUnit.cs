/*
 * Holds static state shared by the endless grid code: a default option set, a registry of endless
 * column handlers and a pattern brush. The static constructor nulls the registry, forces the
 * listed units in order, passes Finalization as a _FinalizeHandler to a System unit helper, and
 * then calls Initialization. Initialization draws a checkerboard into an 8 by 8 monochrome bitmap,
 * turns it into TreeLineBrush and clears TMvEndless.InitProc, while Finalization frees the
 * registry.
 */
namespace MvEndlessControlUnit.Units {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MvViewUnit;
    using MvModelUnit;
    using MvLoopIteratorUnit;
    using SortedObjectListUnit;
    using System.Drawing;
    using System.Windows.Forms;
    using GridOptionSet = Borland.Vcl.TGridOptions;
    
    
    public sealed partial class MvEndlessControlUnit {
        
        /// <summary>
        /// Combines the four line flags with goEditing. Because it is a const, its value is copied
        /// into callers at compile time.
        /// </summary>
        public const GridOptionSet DefaultEndlessGridOptions = GridOptionSet.goFixedVertLine |
                GridOptionSet.goFixedHorzLine |
                GridOptionSet.goVertLine |
                GridOptionSet.goHorzLine |
                GridOptionSet.goEditing;
        
        /// <summary>
        /// Null from the static constructor onward unless other code assigns it. Finalization frees
        /// whatever it holds and leaves it null.
        /// </summary>
        internal static TRegisteredEndlessColumnHandlers RegisteredEndlessColumnHandlers;
        
        /// <summary>
        /// Brush handle created once in Initialization from the checkerboard bitmap. Because that
        /// bitmap is 1 bit per pixel, the brush draws with the text and background colors of the
        /// device context it is used in.
        /// </summary>
        internal static nint TreeLineBrush;
        
        static MvEndlessControlUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit).TypeHandle);
            RegisteredEndlessColumnHandlers = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            // Finalization is handed over before Initialization runs, so it has already been
            // passed on even if Initialization throws.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        
        /// <summary>
        /// FreeAndNil takes a ref object, so the typed field is copied into a local, that local is
        /// passed by reference, and it is then cast back with as. The field ends up holding
        /// whatever FreeAndNil leaves in the local.
        /// </summary>
        public static void Finalization() {
            object tmp_FreeObjectValue = RegisteredEndlessColumnHandlers;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmp_FreeObjectValue);
            RegisteredEndlessColumnHandlers = (tmp_FreeObjectValue as TRegisteredEndlessColumnHandlers);
        }
        
        public static void Initialization() {
            nint bitmap;
            nint dc;
            int Y;
            int X;
            Borland.Vcl.TRect bitmapRect;
            // Creates an 8 by 8 bitmap with one plane, one bit per pixel and no initial bits, so
            // its pixels are undefined until the fill below.
            bitmap = Borland.Vcl.Units.Windows.CreateBitmap(8, 8, 1, 1, System.IntPtr.Zero);
            dc = Borland.Vcl.Units.Windows.CreateCompatibleDC(System.IntPtr.Zero);
            // SelectObject returns the DC's previously selected object, so after this line bitmap
            // holds the DC's original bitmap rather than the new one. The second SelectObject
            // swaps the two back.
            bitmap = Borland.Vcl.Units.Windows.SelectObject(dc, bitmap);
            bitmapRect = Borland.Vcl.Units.Types.Rect(0, 0, 8, 8);
            // Fills the whole 8 by 8 rectangle with stock object 0, so every pixel has a defined
            // value before the loop marks half of them.
            Borland.Vcl.Units.Windows.FillRect(dc, ref bitmapRect, Borland.Vcl.Units.Windows.GetStockObject(0));
            Y = 0;
            do {
                X = 0;
                do {
                    // Sets a pixel to color 0 where X and Y have the same parity: (0,0), (1,1) and
                    // (2,0) are set, while (1,0) and (0,1) are not. The result is a checkerboard
                    // with 32 of the 64 pixels set.
                    if ((Y % 2) == (X % 2)) {
                        Borland.Vcl.Units.Windows.SetPixel(dc, X, Y, 0u);
                    }
                    X = (X + 1);
                } while (!(X == 8));
                Y = (Y + 1);
            } while (!(Y == 8));
            // Puts the original bitmap back into the DC and the drawn one back into bitmap. The
            // drawn bitmap is therefore no longer selected when the DC is deleted and the brush is
            // made from it.
            bitmap = Borland.Vcl.Units.Windows.SelectObject(dc, bitmap);
            Borland.Vcl.Units.Windows.DeleteDC(dc);
            TreeLineBrush = Borland.Vcl.Units.Windows.CreatePatternBrush(bitmap);
            Borland.Vcl.Units.Windows.DeleteObject(bitmap);
            TMvEndless.InitProc = null;
        }
        
        private sealed class TypeReferences {
            
            private TInitProc TInitProc;
            
            private IEndlessColumnControl IEndlessColumnControl;
            
            private TRegisteredEndlessColumnHandlers TRegisteredEndlessColumnHandlers;

            private TEndlessOptions TEndlessOptions;

            private TEndlessOptionsSet TEndlessOptionsSet;

            private TDeleteEndlessRowEvent TDeleteEndlessRowEvent;

            private TSpecialDrawCellEvent TSpecialDrawCellEvent;

            private TGetCellFontEvent TGetCellFontEvent;

            private TMeasureRowEvent TMeasureRowEvent;
        
            private TImageClickedEvent TImageClickedEvent;
            
            private TMvInplaceEdit TMvInplaceEdit;

            private TMvEndless TMvEndless;
        }
    }
}
