/*
 * Holds the options for importing a SIE model into the active company: the company's name,
 * organizational number, financial year, an accounts manager and the SIE model, plus a list of
 * description/value rows about the imported file. TSieImportOptions is built once with the
 * active-company values, and its constructor proposes a new company name and number, using the SIE
 * model's company data when the active ones are blank. Callers append rows with AddFileInfo and
 * read them back through FileInfoCount and the FileInfo indexer. The tri-state import choices
 * start unset and change only through their setters. Dispose frees the row list once.
 */
namespace SieImportDlgUnit {
[Borland.Delphi.TUnitNameAttribute("SieImportDlgUnit")]
public partial class TFileInfo {
    internal System.String FDescription;
    internal System.String FValue;
    internal System.Boolean FIsBasicInfo;
    /// <summary>
    /// Stores the arguments exactly as given, with no null or empty checks, so Description and
    /// Value may be null or empty.
    /// </summary>
    public TFileInfo([System.Runtime.InteropServices.In] System.String Description, [System.Runtime.InteropServices.In] System.String Value, System.Boolean IsBasicInfo)
    {
        FDescription = Description;
        FValue = Value;
        FIsBasicInfo = IsBasicInfo;
    }
    [System.ComponentModel.Browsable(false)]
    public System.String Description {
        get {
            return FDescription;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public System.String Value {
        get {
            return FValue;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public System.Boolean IsBasicInfo {
        get {
            return FIsBasicInfo;
        }
    }
    /// <summary>
    /// Forwards to TObjectHelper.Free with this instance.
    /// </summary>
    public void Free()
    {
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    /// <summary>
    /// This and the following static methods take a class reference Self instead of an instance and
    /// pass it unchanged to the matching TObjectHelper method.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.String ClassName(TFileInfoClass Self)
    {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Boolean ClassNameIs(TFileInfoClass Self, [System.Runtime.InteropServices.In] System.String Name)
    {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFileInfoClass Self)
    {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(TFileInfoClass Self)
    {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Boolean InheritsFrom(TFileInfoClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TFileInfoClass Self, [System.Runtime.InteropServices.In] System.String AName)
    {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.String MethodName(TFileInfoClass Self, System.Reflection.MemberInfo ACode)
    {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    /// <summary>
    /// Forwards the name lookup to TObjectHelper.FieldAddress with this instance.
    /// </summary>
    public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref System.Object Message)
    {
        // The message is passed by reference, so TObjectHelper.Dispatch may replace the caller's
        // object.
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Makes sure the type initializer of SieImportDlgUnit.Units.SieImportDlgUnit has run before
    /// TFileInfo is first used.
    /// </summary>
    static TFileInfo()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieImportDlgUnit.Units.SieImportDlgUnit).TypeHandle);
    }
}
[Borland.Delphi.TUnitNameAttribute("SieImportDlgUnit")]
public partial class TSieImportOptions : System.IDisposable {
    /// <summary>
    /// Created in the constructor and freed in Dispose; AddFileInfo is the only shown code that
    /// adds to it, and it adds only TFileInfo objects.
    /// </summary>
    internal Borland.Vcl.TObjectList FFileInfoList;
    internal System.String FApplicationOwnJournalEntriesText;
    internal System.String FActiveCompanyName;
    internal System.String FActiveSsn;
    internal Borland.Delphi.TDateTime FActiveFinancialYearBegin;
    internal Borland.Delphi.TDateTime FActiveFinancialYearEnd;
    internal AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
    /// <summary>
    /// Both of these tri-states come from the constructor's caller, unlike the four import flags
    /// below.
    /// </summary>
    internal TNotDefinedBool FIsNewCOAT;
    internal TNotDefinedBool FUpdateBasicInfo;
    /// <summary>
    /// Proposed company name and number, chosen by the constructor and freely overwritten through
    /// the public setters.
    /// </summary>
    internal System.String FNewCompanyName;
    internal System.String FNewSsn;
    /// <summary>
    /// These four import choices always start as ndbNotSet and change only through their setters.
    /// </summary>
    internal TNotDefinedBool FImportPrevYearBalances;
    internal TNotDefinedBool FImportJournalEntries;
    internal TNotDefinedBool FDoNotClearOwnJournalEntries;
    internal TNotDefinedBool FImportObjectsAndObjectTypes;
    /// <summary>
    /// Becomes true after the first Dispose call.
    /// </summary>
    internal protected System.Boolean Disposed_;
    internal TFileInfo GetFileInfo(System.Int32 I)
    {
        // The as cast returns null for an element that is not a TFileInfo; with rows added only by
        // AddFileInfo, every element is one.
        return FFileInfoList[I] as TFileInfo;
    }
    internal System.Int32 GetFileInfoCount()
    {
        return FFileInfoList.Count;
    }
    /// <summary>
    /// Copies every argument into its field, then proposes NewCompanyName and NewSsn and resets the
    /// four import flags.
    /// </summary>
    public TSieImportOptions([System.Runtime.InteropServices.In] System.String ApplicationOwnJournalEntriesText, [System.Runtime.InteropServices.In] System.String ActiveCompanyName, [System.Runtime.InteropServices.In] System.String ActiveSsn, [Borland.Delphi.TDate] Borland.Delphi.TDateTime ActiveFinancialYearBegin, [Borland.Delphi.TDate] Borland.Delphi.TDateTime ActiveFinancialYearEnd, AccountsManagerInterfaceUnit.IAccountsManager AccountsManager, SieModelUnit.TSieModel SieModel, TNotDefinedBool IsNewCOAT, TNotDefinedBool UpdateBasicInfo)
    {
        this.FFileInfoList = new Borland.Vcl.TObjectList();
        FApplicationOwnJournalEntriesText = ApplicationOwnJournalEntriesText;
        FActiveCompanyName = ActiveCompanyName;
        FActiveSsn = ActiveSsn;
        FActiveFinancialYearBegin = ActiveFinancialYearBegin;
        FActiveFinancialYearEnd = ActiveFinancialYearEnd;
        FAccountsManager = AccountsManager;
        FSieModel = SieModel;
        FIsNewCOAT = IsNewCOAT;
        FUpdateBasicInfo = UpdateBasicInfo;
        // Only the blank test uses the trimmed text: "  " trims to "" and falls back to the SIE
        // model's company name, while " Acme " is kept with its spaces.
        if (!System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FActiveCompanyName)))
        {
            this.FNewCompanyName = FActiveCompanyName;
        }
        else
        {
            // SieModel and its SieCompany are read here and in the organizational-number fallback,
            // only when the matching active value is blank.
            this.FNewCompanyName = SieModel.SieCompany.Name;
        }
        // A whitespace-only ActiveSsn falls back to the SIE company's OrganizationalNumber; a
        // non-blank one such as " 556" is stored untrimmed.
        if (!System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FActiveSsn)))
        {
            this.FNewSsn = ActiveSsn;
        }
        else
        {
            this.FNewSsn = SieModel.SieCompany.OrganizationalNumber;
        }
        // Reset here even though the fields would already hold their default value, so the unset
        // state does not depend on what ndbNotSet's underlying value is.
        this.FImportPrevYearBalances = TNotDefinedBool.ndbNotSet;
        this.FImportJournalEntries = TNotDefinedBool.ndbNotSet;
        this.FDoNotClearOwnJournalEntries = TNotDefinedBool.ndbNotSet;
        this.FImportObjectsAndObjectTypes = TNotDefinedBool.ndbNotSet;
    }
    public virtual void Dispose()
    {
        // Skipped on later calls, so the list is freed at most once.
        if (!Disposed_)
        {
            FFileInfoList.Free();
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Appends a new row at the end, so its index equals FileInfoCount before the call; duplicate
    /// descriptions are allowed and each gets its own row.
    /// </summary>
    public void AddFileInfo([System.Runtime.InteropServices.In] System.String Description, [System.Runtime.InteropServices.In] System.String Value, System.Boolean IsBasicInfo)
    {
        FFileInfoList.Add(new TFileInfo(
            Description,
            Value,
            IsBasicInfo));
    }
    /// <summary>
    /// Reads the live list count, so it grows by one with each AddFileInfo call.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.Int32 FileInfoCount {
        get {
            return GetFileInfoCount();
        }
    }
    /// <summary>
    /// IndexerName exposes this indexer as FileInfo to other .NET languages, and Browsable(false)
    /// hides it from designer property grids, like every property here.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("FileInfo")]
    [System.ComponentModel.Browsable(false)]
    public TFileInfo this[System.Int32 I] {
        get {
            return GetFileInfo(I);
        }
    }
    /// <summary>
    /// The active-company values, the accounts manager and the SIE model are read-only after
    /// construction.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.String ApplicationOwnJournalEntriesText {
        get {
            return FApplicationOwnJournalEntriesText;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public System.String ActiveCompanyName {
        get {
            return FActiveCompanyName;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public System.String ActiveSsn {
        get {
            return FActiveSsn;
        }
    }
    [System.ComponentModel.Browsable(false)]
    [Borland.Delphi.TDate]
    public Borland.Delphi.TDateTime ActiveFinancialYearBegin {
        [return: Borland.Delphi.TDate]
        get {
            return FActiveFinancialYearBegin;
        }
    }
    [System.ComponentModel.Browsable(false)]
    [Borland.Delphi.TDate]
    public Borland.Delphi.TDateTime ActiveFinancialYearEnd {
        [return: Borland.Delphi.TDate]
        get {
            return FActiveFinancialYearEnd;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager {
        get {
            return FAccountsManager;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public SieModelUnit.TSieModel SieModel {
        get {
            return FSieModel;
        }
    }
    /// <summary>
    /// Plain setter with no validation, so any TNotDefinedBool value, including ndbNotSet, can be
    /// assigned.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public TNotDefinedBool IsNewCOAT {
        get {
            return FIsNewCOAT;
        }
        set {
            this.FIsNewCOAT = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TNotDefinedBool UpdateBasicInfo {
        get {
            return FUpdateBasicInfo;
        }
        set {
            this.FUpdateBasicInfo = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public System.String NewCompanyName {
        get {
            return FNewCompanyName;
        }
        set {
            // Overwrites the constructor's proposal as given, without trimming or a blank check.
            this.FNewCompanyName = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public System.String NewSsn {
        get {
            return FNewSsn;
        }
        set {
            // Like NewCompanyName, the value is stored without trimming or a blank check.
            this.FNewSsn = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TNotDefinedBool ImportPrevYearBalances {
        get {
            return FImportPrevYearBalances;
        }
        set {
            // Assigning ndbNotSet puts the option back into its initial unset state.
            this.FImportPrevYearBalances = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TNotDefinedBool ImportJournalEntries {
        get {
            return FImportJournalEntries;
        }
        set {
            this.FImportJournalEntries = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TNotDefinedBool DoNotClearOwnJournalEntries {
        get {
            return FDoNotClearOwnJournalEntries;
        }
        set {
            // Stored independently of ImportJournalEntries; the setter does not check the two
            // against each other.
            this.FDoNotClearOwnJournalEntries = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TNotDefinedBool ImportObjectsAndObjectTypes {
        get {
            return FImportObjectsAndObjectTypes;
        }
        set {
            this.FImportObjectsAndObjectTypes = value;
        }
    }
    public void Free()
    {
        // Forwards to TObjectHelper.Free with this instance.
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
    {
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.String ClassName(TSieImportOptionsClass Self)
    {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Boolean ClassNameIs(TSieImportOptionsClass Self, [System.Runtime.InteropServices.In] System.String Name)
    {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
    public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TSieImportOptionsClass Self)
    {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(TSieImportOptionsClass Self)
    {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Boolean InheritsFrom(TSieImportOptionsClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
    {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TSieImportOptionsClass Self, [System.Runtime.InteropServices.In] System.String AName)
    {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.String MethodName(TSieImportOptionsClass Self, System.Reflection.MemberInfo ACode)
    {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    public System.Object FieldAddress([System.Runtime.InteropServices.In] System.String AName)
    {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    /// <summary>
    /// The message is passed by reference, so TObjectHelper.Dispatch may replace the caller's
    /// object.
    /// </summary>
    public void Dispatch(ref System.Object Message)
    {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Runs the unit's type initializer before TSieImportOptions is first used, the same as for
    /// TFileInfo.
    /// </summary>
    static TSieImportOptions()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieImportDlgUnit.Units.SieImportDlgUnit).TypeHandle);
    }
}
}
