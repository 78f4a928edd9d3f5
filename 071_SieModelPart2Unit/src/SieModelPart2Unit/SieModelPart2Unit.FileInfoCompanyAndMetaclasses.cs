/*
 * Holds two property classes, TSieFileInfo and TSieCompany, plus companion classes for a range of
 * SIE model types. The two property classes keep strings, plus one date or one int, in backing
 * fields without checks. They hand persistence, naming, ownership and class queries to the Borland
 * TPersistentHelper and TObjectHelper statics, passing either themselves or their companion as
 * subject. Every nested companion records its outer type handle, stores one instance of itself
 * from its static constructor, then forces the outer type's initializer. The two property classes
 * in turn force the initializer of SieModelPart2Unit.Units.SieModelPart2Unit, and the sorted-list
 * companions take TSieModelSortedList.m.jo as parent.
 */
using SieModelPart2Unit.Units;
using SieModelSortedListUnit;
using SieModelLedgerEntryUnit;
using SieModelJournalEntryUnit;

namespace SieModelPart2Unit {
[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TSieFileInfo : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e {
  /// <summary>
  /// Browsable(true) keeps the property visible in property grids. The setter stores the value as
  /// given, so a null or empty string passes through and nothing else is updated.
  /// </summary>
  [System.ComponentModel.Browsable(true)]
  public string SoftwareProduct {
    get {
      return FSoftwareProduct;
    }
    set { FSoftwareProduct = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string SoftwareVersion {
    get {
      return FSoftwareVersion;
    }
    set { FSoftwareVersion = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string CreatedBy {
    get {
      return FCreatedBy;
    }
    set { FCreatedBy = value; }
  }

  /// <summary>
  /// The TDate attribute is applied to the property, the getter's return and the setter's parameter
  /// alike. The getter and setter themselves pass the TDateTime through untouched, time part
  /// included.
  /// </summary>
  [Borland.Delphi.TDate]
  [System.ComponentModel.Browsable(true)]
  public Borland.Delphi.TDateTime CreatedDate {
    [return: Borland.Delphi.TDate]
    get {
      return FCreatedDate;
    }
    [param: Borland.Delphi.TDate]
    set { FCreatedDate = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string Comment {
    get {
      return FComment;
    }
    set { FComment = value; }
  }

  /// <summary>
  /// This is the overridable copy step. By default it hands this object and Dest to
  /// TPersistentHelper.AssignTo. Subclasses override this method, not the interface member, which
  /// only forwards here.
  /// </summary>
  protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
    Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
  }

  /// <summary>
  /// This explicit interface member forwards to the virtual AssignTo, so a caller holding the
  /// object as __n55dcf512b8b3d981086a5e3e still reaches a subclass override. Calling the helper
  /// directly here would bypass it.
  /// </summary>
  void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
    this.AssignTo(Dest);
  }

  /// <summary>
  /// By default the filer is passed to TPersistentHelper.DefineProperties. Override this to change
  /// what the object contributes through Filer.
  /// </summary>
  protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
    Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
  }

  /// <summary>
  /// This follows the same forwarding rule as the AssignTo interface member: keep it calling the
  /// virtual method so overrides stay reachable.
  /// </summary>
  void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) {
    this.DefineProperties(Filer);
  }

  /// <summary>
  /// Owner lookup is left to TPersistentHelper.GetOwner; override this to report a different owner.
  /// </summary>
  protected internal virtual System.MarshalByRefObject GetOwner() {
    return Borland.Vcl.TPersistentHelper.GetOwner(this);
  }

  System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
    return this.GetOwner();
  }

  /// <summary>
  /// The constructor hands the new object to TPersistentHelper.Create and sets no property itself.
  /// </summary>
  public TSieFileInfo() {
    Borland.Vcl.TPersistentHelper.Create(this);
  }

  /// <summary>
  /// Copying from Source goes through TPersistentHelper.Assign. This method adds no field copying
  /// of its own, so what gets copied depends on the helper and on any AssignTo override on Source.
  /// </summary>
  public virtual void Assign(System.MarshalByRefObject Source) {
    Borland.Vcl.TPersistentHelper.Assign(this, Source);
  }

  public virtual string GetNamePath() {
    return Borland.Vcl.TPersistentHelper.GetNamePath(this);
  }

  /// <summary>
  /// The root designer is looked up by TPersistentHelper with this object as subject; nothing is
  /// cached here.
  /// </summary>
  public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
    return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
  }

  /// <summary>
  /// Release goes through TObjectHelper.Free. The method is non-virtual, so a subclass cannot
  /// override what Free does.
  /// </summary>
  public void Free() {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  /// <summary>
  /// The class reference comes from TObjectHelper and is typed as __na21253d601aa31a4612b438b, the
  /// same base the ar companion derives from.
  /// </summary>
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class ar : Borland.Delphi.__na21253d601aa31a4612b438b {

    /// <summary>
    /// Points FInstanceTypeHandle at TSieFileInfo. Unlike the sorted-list companions further down,
    /// this constructor assigns no FClassParent.
    /// </summary>
    public ar()
    {
      FInstanceTypeHandle =
            typeof( SieModelPart2Unit.TSieFileInfo).TypeHandle;
    }

    /// <summary>
    /// The shared instance goes into kt before RunClassConstructor forces TSieFileInfo's
    /// initializer, which itself forces SieModelPart2Unit.Units.SieModelPart2Unit's. A second call
    /// is a no-op once an initializer has run.
    /// </summary>
    static ar() {
      kt = new TSieFileInfo.ar();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TSieFileInfo).TypeHandle);
    }

    /// <summary>
    /// This is a plain virtual factory with no owner parameter; it returns a new TSieFileInfo built
    /// through the public constructor.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307() {
      return new TSieFileInfo();
    }

  } // TSieFileInfo.ar

  /// <summary>
  /// The class-level methods take the companion as Self instead of an instance, so they can be
  /// called before any TSieFileInfo exists. Each passes Self straight to the matching TObjectHelper
  /// method.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string ClassName(SieModelPart2Unit.TSieFileInfo.ar Self
  ) {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  /// <summary>
  /// Compares Name against Self's class without needing an instance; the matching rules belong to
  /// TObjectHelper.ClassNameIs.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool ClassNameIs(SieModelPart2Unit.TSieFileInfo.ar Self,
    [System.Runtime.InteropServices.In] string Name
  ) {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  /// <summary>
  /// The parent comes back as a class reference of the shared base type, resolved by TObjectHelper
  /// from Self.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(SieModelPart2Unit.TSieFileInfo.ar Self
  ) {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  /// <summary>
  /// The result is a System.Type, so it can feed ordinary .NET reflection directly.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Type ClassInfo(SieModelPart2Unit.TSieFileInfo.ar Self
  ) {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  /// <summary>
  /// AClass is a class reference of the shared base type; the ancestry test itself is done by
  /// TObjectHelper.InheritsFrom.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool InheritsFrom(SieModelPart2Unit.TSieFileInfo.ar Self,
    Borland.Delphi.__na21253d601aa31a4612b438b AClass
  ) {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  /// <summary>
  /// Looks a method up by name through the companion and returns it as a MemberInfo. MethodName
  /// below maps such a MemberInfo back to a name.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Reflection.MemberInfo MethodAddress(SieModelPart2Unit.TSieFileInfo.ar Self,
    [System.Runtime.InteropServices.In] string AName
  ) {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static string MethodName(SieModelPart2Unit.TSieFileInfo.ar Self,
    System.Reflection.MemberInfo ACode
  ) {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  /// <summary>
  /// Unlike the class-level methods above, this is an instance method: it passes this rather than a
  /// companion, and returns object, so callers must cast the result.
  /// </summary>
  public object FieldAddress(
    [System.Runtime.InteropServices.In] string AName
  ) {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  /// <summary>
  /// Message is passed by ref, so any replacement the helper makes is seen by the caller.
  /// </summary>
  public void Dispatch(ref object Message) {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }


  /// <summary>
  /// Ensures SieModelPart2Unit.Units.SieModelPart2Unit's initializer has run before TSieFileInfo is
  /// first used. This holds whether use starts with new TSieFileInfo() or with the ar companion's
  /// static constructor.
  /// </summary>
  static TSieFileInfo() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TSieCompany : System.MarshalByRefObject, Borland.Vcl.__n55dcf512b8b3d981086a5e3e {
  /// <summary>
  /// Id is stored as a string with no format check. Like the other eleven string properties here,
  /// it is a direct field read and write.
  /// </summary>
  [System.ComponentModel.Browsable(true)]
  public string Id {
    get {
      return FId;
    }
    set { FId = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string Name {
    get {
      return FName;
    }
    set { FName = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string OrganizationalNumber {
    get {
      return FOrganizationalNumber;
    }
    set { FOrganizationalNumber = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string AcquisitionNumber {
    get {
      return FAcquisitionNumber;
    }
    set { FAcquisitionNumber = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string ActivityNumber {
    get {
      return FActivityNumber;
    }
    set { FActivityNumber = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string Contact {
    get {
      return FContact;
    }
    set { FContact = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string AddressLine1 {
    get {
      return FAddressLine1;
    }
    set { FAddressLine1 = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string PostAddress {
    get {
      return FPostAddress;
    }
    set { FPostAddress = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string PostCode {
    get {
      return FPostCode;
    }
    set { FPostCode = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string City {
    get {
      return FCity;
    }
    set { FCity = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string Telephone {
    get {
      return FTelephone;
    }
    set { FTelephone = value; }
  }

  /// <summary>
  /// BranchCode is the only non-string property; any int, including zero or a negative value, is
  /// stored as given.
  /// </summary>
  [System.ComponentModel.Browsable(true)]
  public int BranchCode {
    get {
      return FBranchCode;
    }
    set { FBranchCode = value; }
  }

  [System.ComponentModel.Browsable(true)]
  public string CompanyType {
    get {
      return FCompanyType;
    }
    set { FCompanyType = value; }
  }

  protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
    Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
  }

  /// <summary>
  /// As in TSieFileInfo, the explicit interface members forward to the virtual methods, so a
  /// subclass of TSieCompany has its overrides honoured.
  /// </summary>
  void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest) {
    this.AssignTo(Dest);
  }

  protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
    Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
  }

  void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler Filer) {
    this.DefineProperties(Filer);
  }

  protected internal virtual System.MarshalByRefObject GetOwner() {
    return Borland.Vcl.TPersistentHelper.GetOwner(this);
  }

  System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner() {
    return this.GetOwner();
  }

  /// <summary>
  /// The constructor's work is limited to TPersistentHelper.Create; the address, number and contact
  /// values are set afterwards through the properties.
  /// </summary>
  public TSieCompany() {
    Borland.Vcl.TPersistentHelper.Create(this);
  }

  public virtual void Assign(System.MarshalByRefObject Source) {
    Borland.Vcl.TPersistentHelper.Assign(this, Source);
  }

  public virtual string GetNamePath() {
    return Borland.Vcl.TPersistentHelper.GetNamePath(this);
  }

  public virtual Borland.Vcl.IDesignerNotify GetRootDesigner() {
    return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
  }

  public void Free() {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class at : Borland.Delphi.__na21253d601aa31a4612b438b {

    /// <summary>
    /// Stamps TSieCompany's handle. Like TSieFileInfo.ar, this companion sets no parent.
    /// </summary>
    public at()
    {
      FInstanceTypeHandle =
            typeof( SieModelPart2Unit.TSieCompany).TypeHandle;
    }

    /// <summary>
    /// The instance goes into ku first. Then TSieCompany's initializer is forced, and it reaches
    /// the same SieModelPart2Unit.Units.SieModelPart2Unit initializer as TSieFileInfo.
    /// </summary>
    static at() {
      ku = new TSieCompany.at();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TSieCompany).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307() {
      return new TSieCompany();
    }

  } // TSieCompany.at

  /// <summary>
  /// These static methods mirror TSieFileInfo's but are typed to the at companion, so a
  /// TSieFileInfo.ar cannot be passed in their place.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static string ClassName(SieModelPart2Unit.TSieCompany.at Self
  ) {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool ClassNameIs(SieModelPart2Unit.TSieCompany.at Self,
    [System.Runtime.InteropServices.In] string Name
  ) {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
  public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(SieModelPart2Unit.TSieCompany.at Self
  ) {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Type ClassInfo(SieModelPart2Unit.TSieCompany.at Self
  ) {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static bool InheritsFrom(SieModelPart2Unit.TSieCompany.at Self,
    Borland.Delphi.__na21253d601aa31a4612b438b AClass
  ) {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static System.Reflection.MemberInfo MethodAddress(SieModelPart2Unit.TSieCompany.at Self,
    [System.Runtime.InteropServices.In] string AName
  ) {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [Borland.Delphi.TMethodAttribute(4u)]
  public static string MethodName(SieModelPart2Unit.TSieCompany.at Self,
    System.Reflection.MemberInfo ACode
  ) {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  public object FieldAddress(
    [System.Runtime.InteropServices.In] string AName
  ) {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  public void Dispatch(ref object Message) {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }


  static TSieCompany() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
  }

} // TSieCompany

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TJournalCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class t : TSieModelSortedList.m {
    /// <summary>
    /// The base constructor m() fills both fields with TSieModelSortedList's values first; these
    /// lines replace them with TJournalCollection's handle and the m.jo parent.
    /// </summary>
    public t() {
      FInstanceTypeHandle = typeof( TJournalCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    /// <summary>
    /// The shared instance goes into jv. The constructor it calls reads m.jo, which also triggers
    /// TSieModelSortedList.m's static constructor if that has not run yet.
    /// </summary>
    static t() {
      jv = new TJournalCollection.t();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TJournalCollection).TypeHandle);
    }

    /// <summary>
    /// AOwner goes straight to TJournalCollection's constructor; a null owner is passed on as is.
    /// </summary>
    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TJournalCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TSortSIEFunctions {

  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public partial class u : Borland.Delphi.__na21253d601aa31a4612b438b {
    /// <summary>
    /// This companion derives from the plain class-reference base, not from TSieModelSortedList.m,
    /// so it records a handle but no parent.
    /// </summary>
    public u() {
      FInstanceTypeHandle = typeof( TSortSIEFunctions).TypeHandle;
    }

    /// <summary>
    /// jw receives the instance before TSortSIEFunctions' initializer is forced.
    /// </summary>
    static u() {
      jw = new TSortSIEFunctions.u();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TSortSIEFunctions).TypeHandle);
    }

    /// <summary>
    /// Builds TSortSIEFunctions with its parameterless constructor; no owner is involved.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307() {
      return new TSortSIEFunctions();
    }
  }

}


[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TResultAccount {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class ah : Borland.Delphi.__na21253d601aa31a4612b438b {
    /// <summary>
    /// TResultAccount's companion has the same plain shape: it sets a handle only, with no parent.
    /// </summary>
    public ah() {
      FInstanceTypeHandle = typeof( TResultAccount).TypeHandle;
    }

    static ah() {
      kj = new TResultAccount.ah();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TResultAccount).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307() {
      return new TResultAccount();
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TOpeningBalanceCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class ai : TSieModelSortedList.m {
    /// <summary>
    /// TOpeningBalanceCollection's companion, and the four after it, match TJournalCollection's.
    /// Each has its outer list's handle, parent m.jo, a shared instance and an owner-taking
    /// factory.
    /// </summary>
    public ai() {
      FInstanceTypeHandle = typeof( TOpeningBalanceCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static ai() {
      kk = new TOpeningBalanceCollection.ai();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TOpeningBalanceCollection).TypeHandle);
    }

    /// <summary>
    /// Like ao's factory, this one is declared new, so only a call through an ai-typed reference
    /// returns a TOpeningBalanceCollection.
    /// </summary>
    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TOpeningBalanceCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TClosingBalanceCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class aj : TSieModelSortedList.m {
    public aj() {
      FInstanceTypeHandle = typeof( TClosingBalanceCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static aj() {
      kl = new TClosingBalanceCollection.aj();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TClosingBalanceCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TClosingBalanceCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TBalanceCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class ak : TSieModelSortedList.m {
    public ak() {
      FInstanceTypeHandle = typeof( TBalanceCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static ak() {
      km = new TBalanceCollection.ak();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TBalanceCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TBalanceCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TObjectClosingBalanceCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class al : TSieModelSortedList.m {
    public al() {
      FInstanceTypeHandle = typeof( TObjectClosingBalanceCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static al() {
      kn = new TObjectClosingBalanceCollection.al();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TObjectClosingBalanceCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TObjectClosingBalanceCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TObjectOpeningBalanceCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class am : TSieModelSortedList.m {
    public am() {
      FInstanceTypeHandle = typeof( TObjectOpeningBalanceCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static am() {
      ko = new TObjectOpeningBalanceCollection.am();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TObjectOpeningBalanceCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TObjectOpeningBalanceCollection(AOwner);
    }
  }

}

[Borland.Delphi.TUnitName("SieModelPart2Unit")]
public partial class TResultAccountCollection : TSieModelSortedList {

  [System.Runtime.InteropServices.ComVisible(false)]
  [System.CLSCompliant(false)]
  public partial class an : TSieModelSortedList.m {
    /// <summary>
    /// The result-account collection companion keeps the list form with parent m.jo, while the
    /// TResultAccount companion above keeps the plain form with no parent.
    /// </summary>
    public an() {
      FInstanceTypeHandle = typeof( TResultAccountCollection).TypeHandle;
      FClassParent = SieModelSortedListUnit.TSieModelSortedList.m.jo;
    }

    static an() {
      kp = new TResultAccountCollection.an();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( TResultAccountCollection).TypeHandle);
    }

    public virtual new object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)]System.ComponentModel.Component AOwner) {
      return new TResultAccountCollection(AOwner);
    }
  }

}

}
