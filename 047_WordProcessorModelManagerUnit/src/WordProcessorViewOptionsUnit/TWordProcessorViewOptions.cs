/*
 * Holds the display flags for a word processor view and a set of single-slot callbacks that
 * callers query through the Do methods. Each callback lives in one field. It is set through a
 * synchronized add accessor that replaces any earlier handler, and it is fired through a matching
 * Do method that returns a fixed default when no handler is set. The query-style Do methods pass a
 * preset local by reference, so a handler changes the result only if it assigns to it.
 * AllowReplace compares just two of the flags to decide whether another options object is
 * compatible.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace WordProcessorViewOptionsUnit
{
    [TUnitNameAttribute("WordProcessorViewOptionsUnit")]
    public class TWordProcessorViewOptions : System.Object
    {
        #region Fields

        internal bool FHidden;
        internal bool FModal;
        internal bool FReadOnly;
        /// <summary>
        /// Each On field holds at most one delegate, and null means no handler. Every Do method
        /// checks for null before invoking, so an unset handler never throws.
        /// </summary>
        internal TCursorPosUpdated FOnCursorPosUpdated;
        internal TStopPrint FOnStopPrint;
        internal TIsPdfExport FOnIsPdfExport;
        internal TGetPrintDC FOnGetPrintDC;
        internal TGetPDFResolution FOnGetPDFResolution;
        internal TSetAbortDlg FOnSetAbortDlg;
        /// <summary>
        /// Both page notifications use TNotifyEvent and are raised with a null sender, not with
        /// this object.
        /// </summary>
        internal TNotifyEvent FOnInitPage;
        internal TNotifyEvent FOnClosePage;
        internal bool FShowDGD;
        internal bool FShowDoNotCompileOption;
        internal THideBookmarkActions FHideBookmarkActions;
        #endregion

        #region Constructors

        /// <summary>
        /// Only FReadOnly is set explicitly. The other flags start false and all handler fields
        /// start null by field default, so a new object fires no callbacks and every query returns
        /// its default.
        /// </summary>
        public TWordProcessorViewOptions()
        {
            FReadOnly = false;
        }
        #endregion

        #region Methods

        /// <summary>
        ///   <para>type TCursorPosUpdated = procedure(CurrentPage: integer; TotalNrOfPage : integer; CurrentRow, CurrentColumn: integer) of object;</para>
        /// </summary>
        public void DoCursorPosUpdated(int CurrentPage, int TotalNrOfPage, int CurrentRow, int CurrentColumn)
        {
            // With no handler the position update is dropped. The four values are passed on
            // unchanged, with no range check.
            if (FOnCursorPosUpdated != null)
                FOnCursorPosUpdated(CurrentPage,
                                    TotalNrOfPage,
                                    CurrentRow,
                                    CurrentColumn);
        } // DoCursorPosUpdated

      /// <summary>
        ///   <para>type TStopPrint = procedure(var Continue: boolean) of object;</para>
        /// </summary>
        /// <returns>boolean</returns>
        public bool DoStopPrint()
        {
            bool Result;

            // Result starts true, so with no handler DoStopPrint returns true. A handler receives
            // this value by reference and returns false only if it assigns false.
            Result = true;
            if (FOnStopPrint != null)
                FOnStopPrint(ref Result);
            return Result;
        } // DoStopPrint

      /// <summary>
        ///   <para>type TIsPdfExport = procedure(var PdfExport: boolean) of object;</para>
        /// </summary>
        /// <returns>boolean</returns>
        public bool DoIsPdfExport()
        {
            bool Result;

            // Defaults to false, so with no handler installed the caller is told there is no PDF
            // export.
            Result = false;
            if (FOnIsPdfExport != null)
                FOnIsPdfExport(ref Result);
            return Result;
        } // DoIsPdfExport

      /// <summary>
        ///   <para>type TGetPrintDC = procedure(var PrintDC: THandle) of object;</para>
        /// </summary>
        /// <returns>THandle</returns>
        public IntPtr DoGetPrintDC()
        {
            IntPtr Result;

            // The caller gets IntPtr.Zero both when no handler is set and when the handler leaves
            // the value alone.
            Result = new IntPtr(0);
            if (FOnGetPrintDC != null)
                FOnGetPrintDC(ref Result);
            return Result;
        } // DoGetPrintDC

      /// <summary>
        ///   <para>type TGetPDFResolution = procedure(var PDFResolution: integer) of object;</para>
        /// </summary>
        /// <returns>integer</returns>
        public int DoGetPDFResolution()
        {
            int Result;

            // Zero comes back both when no handler exists and when the handler leaves
            // PDFResolution untouched, so a zero result cannot tell those two cases apart.
            Result = 0;
            if (FOnGetPDFResolution != null)
                FOnGetPDFResolution(ref Result);
            return Result;
        } // DoGetPDFResolution

      /// <summary>
        ///   <para>type TSetAbortDlg   = procedure(AText: string) of object;</para>
        /// </summary>
        public void DoSetAbortDlg(string aText)
        {
            // aText goes to the handler exactly as given, including null or empty strings.
            if (FOnSetAbortDlg != null)
                FOnSetAbortDlg(aText);
        } // DoSetAbortDlg

      /// <summary>
        ///   <para>procedure DoInitPage;</para>
        /// </summary>
        public void DoInitPage()
        {
            // The sender argument is always null here, so a handler cannot use Sender to find this
            // options object.
            if (FOnInitPage != null)
                FOnInitPage(null);
        } // DoInitPage

      /// <summary>
        ///   <para>procedure DoClosePage;</para>
        /// </summary>
        public void DoClosePage()
        {
            if (FOnClosePage != null)
                FOnClosePage(null);
        } // DoClosePage
        #endregion  // Methods

        #region Properties

        /// <summary>
        /// Synchronized locks on this instance, so the getter, setter, add and remove for the same
        /// object cannot interleave across threads. The Do methods read the fields without taking
        /// that lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TCursorPosUpdated get_OnCursorPosUpdated()
        {
            return FOnCursorPosUpdated;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCursorPosUpdated(TCursorPosUpdated Value)
        {
            FOnCursorPosUpdated = Value;
        }

        /// <summary>
        ///   <para>property OnCursorPosUpdated: TCursorPosUpdated read FOnCursorPosUpdated write FOnCursorPosUpdated;</para>
        /// </summary>
        [Browsable(false)]
        public event TCursorPosUpdated OnCursorPosUpdated
        {
            // Adding replaces the stored handler instead of combining delegates. For example,
            // after subscribing A and then B, only B runs.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnCursorPosUpdated(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removal clears the slot only when value equals the stored delegate. Removing A
                // after B has replaced it leaves B in place.
                if (FOnCursorPosUpdated == value)
                    set_OnCursorPosUpdated(null);
            }
        }

        /// <summary>
        ///   <para>property Modal : boolean read FModal write FModal;</para>
        /// </summary>
        [Browsable(false)]
        public bool Modal
        {
            // Modal and Hidden are the only flags AllowReplace checks, so changing either one
            // changes which other options objects count as compatible.
            get
            {
                return FModal;
            }

            set
            {
                FModal = value;
            }
        }

        /// <summary>
        ///   <para>property Hidden  : boolean read FHidden write FHidden;</para>
        /// </summary>
        [Browsable(false)]
        public bool Hidden
        {
            get
            {
                return FHidden;
            }

            set
            {
                FHidden = value;
            }
        }

        /// <summary>
        ///   <para>property ShowDGD : boolean read FShowDGD write FShowDGD;</para>
        /// </summary>
        [Browsable(false)]
        public bool ShowDGD
        {
            get
            {
                return FShowDGD;
            }

            set
            {
                FShowDGD = value;
            }
        }

        /// <summary>
        ///   <para>property ShowDoNotCompileOption : boolean read FShowDoNotCompileOption write FShowDoNotCompileOption;</para>
        /// </summary>
        [Browsable(false)]
        public bool ShowDoNotCompileOption
        {
            get
            {
                return FShowDoNotCompileOption;
            }

            set
            {
                FShowDoNotCompileOption = value;
            }
        }

        /// <summary>
        ///   <para>property HideBookmarkActions : THideBookmarkActions read FHideBookmarkActions write FHideBookmarkActions;</para>
        /// </summary>
        [Browsable(false)]
        public THideBookmarkActions HideBookmarkActions
        {
            get
            {
                return FHideBookmarkActions;
            }

            set
            {
                FHideBookmarkActions = value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TStopPrint get_OnStopPrint()
        {
            return FOnStopPrint;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStopPrint(TStopPrint Value)
        {
            FOnStopPrint = Value;
        }

        /// <summary>
        ///   <para>property OnStopPrint: TStopPrint read FOnStopPrint write FOnStopPrint;</para>
        /// </summary>
        [Browsable(false)]
        public event TStopPrint OnStopPrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnStopPrint(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // This follows the same single-slot rule as OnCursorPosUpdated. Once the
                // stop-print handler is cleared, DoStopPrint falls back to returning true.
                if (FOnStopPrint == value)
                    set_OnStopPrint(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TIsPdfExport get_OnIsPdfExport()
        {
            return FOnIsPdfExport;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnIsPdfExport(TIsPdfExport Value)
        {
            FOnIsPdfExport = Value;
        }

        /// <summary>
        ///   <para>property OnIsPdfExport: TIsPdfExport read FOnIsPdfExport write FOnIsPdfExport;</para>
        /// </summary>
        [Browsable(false)]
        public event TIsPdfExport OnIsPdfExport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnIsPdfExport(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Once this handler is cleared, DoIsPdfExport returns false again.
                if (FOnIsPdfExport == value)
                    set_OnIsPdfExport(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetPrintDC get_OnGetPrintDC()
        {
            return FOnGetPrintDC;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetPrintDC(TGetPrintDC Value)
        {
            FOnGetPrintDC = Value;
        }

        /// <summary>
        ///   <para>property OnGetPrintDC: TGetPrintDC read FOnGetPrintDC  write FOnGetPrintDC;</para>
        /// </summary>
        [Browsable(false)]
        public event TGetPrintDC OnGetPrintDC
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetPrintDC(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // After this handler is cleared, DoGetPrintDC returns IntPtr.Zero.
                if (FOnGetPrintDC == value)
                    set_OnGetPrintDC(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetPDFResolution get_OnGetPDFResolution()
        {
            return FOnGetPDFResolution;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetPDFResolution(TGetPDFResolution Value)
        {
            FOnGetPDFResolution = Value;
        }

        /// <summary>
        ///   <para>property OnGetPDFResolution: TGetPDFResolution read FOnGetPDFResolution  write FOnGetPDFResolution;</para>
        /// </summary>
        [Browsable(false)]
        public event TGetPDFResolution OnGetPDFResolution
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetPDFResolution(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // After this handler is cleared, DoGetPDFResolution returns 0.
                if (FOnGetPDFResolution == value)
                    set_OnGetPDFResolution(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetAbortDlg get_OnSetAbortDlg()
        {
            return FOnSetAbortDlg;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSetAbortDlg(TSetAbortDlg Value)
        {
            FOnSetAbortDlg = Value;
        }

        /// <summary>
        ///   <para>property OnSetAbortDlg: TSetAbortDlg read FOnSetAbortDlg write FOnSetAbortDlg;</para>
        /// </summary>
        [Browsable(false)]
        public event TSetAbortDlg OnSetAbortDlg
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnSetAbortDlg(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnSetAbortDlg == value)
                    set_OnSetAbortDlg(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnInitPage()
        {
            return FOnInitPage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInitPage(TNotifyEvent Value)
        {
            FOnInitPage = Value;
        }

        /// <summary>
        ///   <para>property OnInitPage : TNotifyEvent read FOnInitPage write FOnInitPage;</para>
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnInitPage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnInitPage(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Clearing this slot makes DoInitPage a no-op. OnClosePage behaves the same way
                // for DoClosePage.
                if (FOnInitPage == value)
                    set_OnInitPage(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClosePage()
        {
            return FOnClosePage;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClosePage(TNotifyEvent Value)
        {
            FOnClosePage = Value;
        }

        /// <summary>
        ///   <para>property OnClosePage  : TNotifyEvent read FOnClosePage write FOnClosePage ;</para>
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnClosePage
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnClosePage(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnClosePage == value)
                    set_OnClosePage(null);
            }
        }

        /// <summary>
        ///   <para>property ReadOnly: boolean read FReadOnly write FReadOnly;</para>
        /// </summary>
        [Browsable(false)]
        public bool ReadOnly
        {
            // ReadOnly, ShowDGD, ShowDoNotCompileOption and HideBookmarkActions are plain field
            // accessors without the lock used by the handler accessors, and AllowReplace ignores
            // all of them.
            get
            {
                return FReadOnly;
            }

            set
            {
                FReadOnly = value;
            }
        }
        #endregion  // Properties

        #region Unknown's methods

        /// <summary>
        ///   <para>function AllowReplace(NewOptions : TWordProcessorViewOptions): boolean;</para>
        /// </summary>
        public bool AllowReplace(TWordProcessorViewOptions NewOptions)
        {
            // Example: if this object has Hidden=false and Modal=true while NewOptions has
            // Hidden=false and Modal=false, the result is false. The result is true only when both
            // flags match, whatever ReadOnly or the handlers hold. A null NewOptions throws
            // NullReferenceException.
            return (Hidden == NewOptions.Hidden) && (Modal == NewOptions.Modal);
        }
        #endregion  // Unknown's methods

        /// <summary>
        /// FieldAddress, Free and Dispatch forward to TObjectHelper with this object, the same as
        /// in the model manager creator.
        /// </summary>
        public object FieldAddress(string Name)
        {
            return TObjectHelper.FieldAddress(this, Name);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this,
                                   ref Message);
        }
    }
}
