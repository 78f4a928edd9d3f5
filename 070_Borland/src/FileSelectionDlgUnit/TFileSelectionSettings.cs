/*
 * Holds the settings handed to a file selection dialog: a required list of file extensions copied
 * at construction, the selected extension index, the initial file type, identity and year values,
 * two flags, a local path and a set of callbacks. Each callback event keeps one handler at most,
 * because add stores the new handler through its set_ method and remove clears it only when the
 * given handler is the stored one. The event accessors and the get_/set_ methods are marked
 * Synchronized, so each call locks on the instance. The main constructor copies the extensions and
 * rejects an empty list, and Dispose frees that copy once, guarded by Disposed_.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace FileSelectionDlgUnit
{
  /// <remarks>Ways of passing file types to FileSelectionDlgUnit</remarks>
  [Borland.Delphi.TUnitName("FileSelectionDlgUnit")]
  public partial class TFileSelectionSettings : System.IDisposable
  {
        // _document_summary: 'Ways of passing file types to FileSelectionDlgUnit'
        [Browsable(false)]
        public TFileType FileType
        {
            // The value comes from the constructor's aFileType and can be replaced at any time;
            // the setter does not validate it.
            get
            {
              return FFileType;
            }
            set
            {
                FFileType = value;
            }
        }

        /// <summary>
        /// Read-only reference to the list this object creates in its constructor and frees in
        /// Dispose; callers can still change its contents, and must not use it after Dispose has
        /// freed it.
        /// </summary>
        [Browsable(false)]
        public TStringList FileExtensions
        {
            get
            {
                return FFileExtensions;
            }
        }

        /// <summary>
        /// No public setter; the constructor sets it to 0, the first entry of FileExtensions, and
        /// only same-assembly code can change FFileExtensionIndex.
        /// </summary>
        [Browsable(false)]
        public int FileExtensionIndex
        {
            get
            {
                return FFileExtensionIndex;
            }
        }
        
        /// <summary>
        /// Starts as an empty string from the main constructor; nothing in this class checks that
        /// Ssn or Guid is filled in before the settings are used.
        /// </summary>
        [Browsable(false)]
        public string Ssn
        {
            get
            {
                return FSsn;
            }
            set
            {
                FSsn = value;
            }
        }

        [Browsable(false)]
        public string Guid
        {
            get
            {
                return FGuid;
            }
            set
            {
                FGuid = value;
            }
        }

        /// <summary>
        /// Starts at 0 from the main constructor, and the setter stores any int without a range
        /// check.
        /// </summary>
        [Browsable(false)]
        public int FiscalYearEndMonth
        {
            get
            {
                return FFiscalYearEndMonth;
            }
            set
            {
                FFiscalYearEndMonth = value;
            }
        }

        /// <summary>
        /// Starts at 0 from the main constructor and, like FiscalYearEndMonth, is stored without a
        /// range check.
        /// </summary>
        [Browsable(false)]
        public int TaxIncomeYear
        {
            get
            {
                return FTaxIncomeYear;
            }
            set
            {
                FTaxIncomeYear = value;
            }
        }

        /// <summary>
        /// Defaults to true in the main constructor but stays false after the parameterless
        /// constructor, so the two constructors do not give the same settings.
        /// </summary>
        [Browsable(false)]
        public bool IsBureauUsed
        {
            get
            {
                return FIsBureauUsed;
            }
            set
            {
                FIsBureauUsed = value;
            }
        }

        /// <summary>
        /// Neither constructor assigns FLocalPath, so this returns null until a caller sets it.
        /// </summary>
        [Browsable(false)]
        public string LocalPath
        {
            get
            {
                return FLocalPath;
            }
            set
            {
                FLocalPath = value;
            }
        }

        /// <summary>
        /// Set to false by the main constructor and left at false by the parameterless one.
        /// </summary>
        [Browsable(false)]
        public bool DirectSearch
        {
            get
            {
                return FDirectSearch;
            }
            set
            {
                FDirectSearch = value;
            }
        }

        /// <summary>
        /// Owned by this object: created in the constructor as a copy of the caller's list and
        /// freed in Dispose.
        /// </summary>
        internal TStringList FFileExtensions;
        internal string FSsn;
        internal string FGuid;
        internal int FFiscalYearEndMonth;
        internal int FTaxIncomeYear;
        internal TFileType FFileType;
        internal bool FIsBureauUsed;

        /// <summary>
        /// Not a multicast event: adding handler A and then B leaves only B stored, and then
        /// removing A does nothing because the stored handler is B, not A.
        /// </summary>
        [Browsable(false)]
        public event TOnAnalysisReport OnAnalysisReport
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAnalysisReport(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnAnalysisReport == value)
                    set_OnAnalysisReport(null);
            }
        }
        /// <summary>
        /// Null until a handler is added; code reading it through get_OnAnalysisReport must allow
        /// for null.
        /// </summary>
        internal TOnAnalysisReport FOnAnalysisReport;

        /// <summary>
        /// Lets callers read or replace the single handler directly, under the same instance lock
        /// the event accessors use.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnAnalysisReport get_OnAnalysisReport()
        {
            return FOnAnalysisReport;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAnalysisReport(TOnAnalysisReport Value)
        {
            FOnAnalysisReport = Value;
        }
        
        /// <summary>
        /// Keeps the same single-handler rule: a second add replaces the first handler instead of
        /// joining it.
        /// </summary>
        [Browsable(false)]
        public event TOnAnalysisReportEnabled OnAnalysisReportEnabled
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnAnalysisReportEnabled(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnAnalysisReportEnabled == value)
                    set_OnAnalysisReportEnabled(null);
            }
        }
        /// <summary>
        /// Null until a handler is added or set_OnAnalysisReportEnabled is called with a value.
        /// </summary>
        internal TOnAnalysisReportEnabled FOnAnalysisReportEnabled;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnAnalysisReportEnabled get_OnAnalysisReportEnabled() 
        {
    	    return FOnAnalysisReportEnabled;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnAnalysisReportEnabled(TOnAnalysisReportEnabled Value)
        {
  	    FOnAnalysisReportEnabled = Value;
        }

        /// <summary>
        /// Same single-handler pattern; remove clears the field only when it holds exactly the
        /// handler passed in.
        /// </summary>
        [Browsable(false)]
        public event TOnConvertAll OnConvertAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnConvertAll(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnConvertAll == value)
                    set_OnConvertAll(null);
            }
        }
        internal TOnConvertAll FOnConvertAll;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnConvertAll get_OnConvertAll() 
        {
	    return FOnConvertAll;
	}

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnConvertAll(TOnConvertAll Value)
        {
	    FOnConvertAll = Value;
        }

        /// <summary>
        /// Same single-handler pattern as the other callback events in this class.
        /// </summary>
        [Browsable(false)]
        public event TOnEmailAction OnEmailAction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnEmailAction(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnEmailAction == value)
                    set_OnEmailAction(null);
            }
        }
        internal TOnEmailAction FOnEmailAction;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnEmailAction get_OnEmailAction() 
        {
  	    return FOnEmailAction;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEmailAction(TOnEmailAction Value)
        {
  	    FOnEmailAction = Value;
        }

        /// <summary>
        /// Same single-handler pattern; add overwrites whatever handler was stored before.
        /// </summary>
        [Browsable(false)]
        public event TOnFileContentOutline OnFileContentOutline
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnFileContentOutline(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnFileContentOutline == value)
                    set_OnFileContentOutline(null);
            }
        }
        internal TOnFileContentOutline FOnFileContentOutline;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnFileContentOutline get_OnFileContentOutline() 
        {
  	    return FOnFileContentOutline;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFileContentOutline(TOnFileContentOutline Value)
        {
  	    FOnFileContentOutline = Value;
        }

        /// <summary>
        /// The four fill-list events each keep their own field, so a handler on one of them does
        /// not affect the others.
        /// </summary>
        [Browsable(false)]
        public event TOnFillList1 OnFillList1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnFillList1(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnFillList1 == value)
                    set_OnFillList1(null);
            }
        }
        internal TOnFillList1 FOnFillList1;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnFillList1 get_OnFillList1() 
        {
  	    return FOnFillList1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFillList1(TOnFillList1 Value)
        {
  	    FOnFillList1 = Value;
        }

        
        [Browsable(false)]
        public event TOnFillList2 OnFillList2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnFillList2(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnFillList2 == value)
                    set_OnFillList2(null);
            }
        }
        internal TOnFillList2 FOnFillList2;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnFillList2 get_OnFillList2() 
        {
  	    return FOnFillList2;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFillList2(TOnFillList2 Value)
        {
  	    FOnFillList2 = Value;
        }

        [Browsable(false)]
        public event TOnFillList3 OnFillList3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnFillList3(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnFillList3 == value)
                    set_OnFillList3(null);
            }
        }
        internal TOnFillList3 FOnFillList3;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnFillList3 get_OnFillList3() 
        {
  	    return FOnFillList3;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFillList3(TOnFillList3 Value)
        {
  	    FOnFillList3 = Value;
        }


        [Browsable(false)]
        public event TOnFillList4 OnFillList4
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnFillList4(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnFillList4 == value)
                    set_OnFillList4(null);
            }
        }
        internal TOnFillList4 FOnFillList4;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnFillList4 get_OnFillList4() 
        {
  	    return FOnFillList4;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFillList4(TOnFillList4 Value)
        {
  	    FOnFillList4 = Value;
        }
 
        
        /// <summary>
        /// Same single-handler pattern; stored in FOnGetFileInfoList until replaced or removed.
        /// </summary>
        [Browsable(false)]
        public event TOnGetFileInfoList OnGetFileInfoList
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetFileInfoList(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnGetFileInfoList == value)
                    set_OnGetFileInfoList(null);
            }
        }
        internal TOnGetFileInfoList FOnGetFileInfoList;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnGetFileInfoList get_OnGetFileInfoList() 
        {
  	    return FOnGetFileInfoList;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetFileInfoList(TOnGetFileInfoList Value)
        {
  	    FOnGetFileInfoList = Value;
        }

        /// <summary>
        /// OnOpenSingleForm and OnOpenSingleFormDlg are separate events with separate fields, and
        /// each holds at most one handler.
        /// </summary>
        [Browsable(false)]
        public event TOnOpenSingleForm OnOpenSingleForm
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnOpenSingleForm(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnOpenSingleForm == value)
                    set_OnOpenSingleForm(null);
            }
        }
        internal TOnOpenSingleForm FOnOpenSingleForm;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnOpenSingleForm get_OnOpenSingleForm() 
        {
  	    return FOnOpenSingleForm;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOpenSingleForm(TOnOpenSingleForm Value)
        {
  	    FOnOpenSingleForm = Value;
        }

        [Browsable(false)]
        public event TOnOpenSingleFormDlg OnOpenSingleFormDlg
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnOpenSingleFormDlg(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnOpenSingleFormDlg == value)
                    set_OnOpenSingleFormDlg(null);
            }
        }
        internal TOnOpenSingleFormDlg FOnOpenSingleFormDlg;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnOpenSingleFormDlg get_OnOpenSingleFormDlg()
        {
            return FOnOpenSingleFormDlg;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOpenSingleFormDlg(TOnOpenSingleFormDlg Value)
        {
            FOnOpenSingleFormDlg = Value;
        }

            
        /// <summary>
        /// Same single-handler pattern as the other callback events; remove with a handler that is
        /// not the stored one is a no-op.
        /// </summary>
        [Browsable(false)]
        public event TOnPrint OnPrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPrint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnPrint == value)
                    set_OnPrint(null);
            }
        }
        internal TOnPrint FOnPrint;
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnPrint get_OnPrint() 
        {
  	    return FOnPrint;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrint(TOnPrint Value)
        {
  	   FOnPrint = Value;
        }     

        /// <remarks>Index for file extensions variable field. Used to indicate choice in the file type combobox.</remarks>
        internal int FFileExtensionIndex;

        /// <remarks>Constructor sets fields to defaults</remarks>
        /// <param name="aFileExtentions">File extensions that should be shown to the operator</param>
        /// <param name="aFileType">File type that should be initially shown.</param>
        public TFileSelectionSettings(TStringList aFileExtentions, TFileType aFileType)
        {
      // A new list is created so that later changes to the caller's list do not reach these
      // settings; for example a caller list holding *.txt and *.csv gives the CommaText
      // "*.txt,*.csv", which parses back into a copy with two entries.
      FFileExtensions = new TStringList();
      FFileExtensions.CommaText = aFileExtentions.CommaText;
      // Selects the first extension, which the check below guarantees exists.
      FFileExtensionIndex = 0;
      // The check runs on the copy, so a caller list whose CommaText parses to no entries is
      // rejected here.
      if (FFileExtensions.Count == 0)
        throw new System.Exception("TFileSelectionSettings.Create: Extension cannot be set to empty.");
      // The file type is stored only after the extension check passes, so a rejected call never
      // reaches this assignment.
      FFileType = aFileType;
      //The server needs SSN or GUID
      FSsn = "";
      FGuid = "";
      FFiscalYearEndMonth = 0;
      FTaxIncomeYear = 0;
      // The main constructor assumes the bureau is used unless the caller turns the flag off.
      FIsBureauUsed = true;
      FDirectSearch = false;
        }
    
        /// <summary>Frees the list of file extensions</summary>
        public virtual void Dispose()
        {
      // The guard makes a second Dispose call a no-op, so the list is freed only once.
      if (!Disposed_)
      {
        FFileExtensions.Free();
                Disposed_ = true;
      };
        }

      internal string FLocalPath;
      internal bool FDirectSearch;
      /// <summary>
      /// Set by Dispose after the extension list has been freed, and checked on entry to Dispose so
      /// a later call skips the Free.
      /// </summary>
      protected internal bool Disposed_;

        /// <summary>
        /// These TObject-style members each forward to TObjectHelper, passing this instance or the
        /// Self argument unchanged.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        [TMethod(4)]
        public static string ClassName(dg Self) => TObjectHelper.ClassName(Self);

        [TMethod(4)]
        public static bool ClassNameIs(dg Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(4)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(dg Self) => TObjectHelper.ClassParent(Self);

        [TMethod(4)]
        public static Type ClassInfo(dg Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(4)]
        public static bool InheritsFrom(dg Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(dg Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(4)]
        public static string MethodName(dg Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// RunClassConstructor makes the unit class's static initializer run before this type is
        /// first used, so unit-level setup is in place for any instance.
        /// </summary>
        static TFileSelectionSettings()
        {
          //ZInitialization
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FileSelectionDlgUnit).TypeHandle);
        }

        /// <summary>
        /// Leaves every field at its CLR default: null extension list and strings, zero numbers,
        /// false flags; no empty-extension check is done, unlike the main constructor.
        /// </summary>
        public TFileSelectionSettings()
        {
        }
    }
}
