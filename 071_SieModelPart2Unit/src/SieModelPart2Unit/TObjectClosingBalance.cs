/*
 * Holds an account identifier, an amount and a quantity, plus two unrelated identifiers, as a
 * VCL-style component that can be named, owned, streamed and assigned. The account identifier is
 * kept once as text, and the IntAccountId property converts to and from that same text through
 * SysUtils, so both views always agree. Nearly every other member forwards to TComponentHelper,
 * TPersistentHelper or TObjectHelper with this instance as the first argument. Each explicit
 * interface member calls the matching virtual method, so an override in a descendant is also
 * reached through the interface. The nested TObjectClosingBalanceClass is a class reference whose
 * virtual Create methods build instances, and the static constructors force the unit's
 * initialization to run before either type is used.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using SysUtils=Borland.Vcl.Units.SysUtils;
using Borland.Vcl;
namespace SieModelPart2Unit
{
 [TUnitName("SieModelPart2Unit")]
 public partial class TObjectClosingBalance : Component, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
{
  /// <summary>
  /// Parses the text account id with StrToIntDef, so text that is not a valid integer yields 0
  /// instead of raising: "42" gives 42, while "4x" or "12.5" give 0. A result of 0 therefore cannot
  /// tell a real account 0 apart from unparsable text, and callers that need the difference must
  /// read AccountId instead.
  /// </summary>
  internal int /*TObjectClosingBalance.GetIntAccountId*/GetIntAccountId(){
      return SysUtils.StrToIntDef(FAccountId, 0);
  }
  /// <summary>
  /// Replaces the text form entirely, which normalizes it on a round trip: AccountId "007" reads
  /// back through IntAccountId as 7, and writing 7 stores "7", dropping the leading zeros. Negative
  /// numbers are stored with their minus sign, for example -3 becomes "-3".
  /// </summary>
  internal void /*TObjectClosingBalance.SetIntAccountId*/SetIntAccountId(int AIntAccountId){
        FAccountId = SysUtils.IntToStr(AIntAccountId);
  }
  //constructor
  public /*TObjectClosingBalance.Create*/TObjectClosingBalance(Component AOwner){
        // Sets up the component bookkeeping in TComponentHelper before any property is touched;
        // the data fields are not assigned here.
        TComponentHelper.Create(this, null);
  }
  /// <summary>
  /// Second constructor, exposed under the identifier CreateWithUniqueId; it assigns only
  /// UniqueId2, so the string UniqueId, the account id, Amount and Quantity are not set by it.
  /// </summary>
  [TIdentifier("CreateWithUniqueId")]
  public /*TObjectClosingBalance.CreateWithUniqueId*/TObjectClosingBalance(int AUniqueId2, [In] cp ApprovalProcessedType = cp.post)
  {
          // Component setup runs first so the helper's state exists before any field of this
          // instance is written.
          TComponentHelper.Create(this, null);
        FUniqueId2 = AUniqueId2;
  }
  /// <summary>
  /// Free text identifier with no validation; it is stored separately from UniqueId2, and changing
  /// one never updates the other.
  /// </summary>
  [Browsable(true)]
  public string UniqueId/*TObjectClosingBalance.Getproperty_UniqueId*/
  {
  	get{
         return FUniqueId;
      }
    set{
          FUniqueId = value;
    }
  }
  #region property_UniqueId
  #endregion property_UniqueId

  /// <summary>
  /// Integer identifier, the only value the CreateWithUniqueId constructor fills in; any int,
  /// including zero or negatives, is accepted as given.
  /// </summary>
  [Browsable(true)]
  public int UniqueId2/*TObjectClosingBalance.Getproperty_UniqueId2*/
  {
  	get{
         return FUniqueId2;
      }
    set{
          FUniqueId2 = value;
    }
  }
  #region property_UniqueId2
  #endregion property_UniqueId2

  /// <summary>
  /// Raw text backing for the account; IntAccountId reads and writes this same field, so a change
  /// made through either property is visible through the other.
  /// </summary>
  [Browsable(true)]
  public string AccountId/*TObjectClosingBalance.Getproperty_AccountId*/
  {
  	get{
         return FAccountId;
      }
    set{
          FAccountId = value;
    }
  }
  #region property_AccountId
  #endregion property_AccountId

  /// <summary>
  /// Integer view over AccountId, computed on every read rather than cached, so it reflects the
  /// latest text; see GetIntAccountId for the 0 fallback.
  /// </summary>
  [Browsable(true)]
  public int IntAccountId/*TObjectClosingBalance.Getproperty_IntAccountId*/
  {
  	get{
         return GetIntAccountId();
      }
    set{
          SetIntAccountId(value);
    }
  }
  #region property_IntAccountId
  #endregion property_IntAccountId

  /// <summary>
  /// Delphi's Currency is a fixed-point type with four decimal places, so amounts keep exact cents;
  /// the setter stores the value with no sign or range check.
  /// </summary>
  [Browsable(true)]
  public Currency Amount/*TObjectClosingBalance.Getproperty_Amount*/
  {
  	get{
         return FAmount;
      }
    set{
          FAmount = value;
    }
  }
  #region property_Amount
  #endregion property_Amount

  /// <summary>
  /// Also Currency, so quantities hold up to four decimals exactly; nothing here links Quantity to
  /// Amount or rejects negative values.
  /// </summary>
  [Browsable(true)]
  public Currency Quantity/*TObjectClosingBalance.Getproperty_Quantity*/
  {
  	get{
         return FQuantity;
      }
    set{
          FQuantity = value;
    }
  }
  #region property_Quantity
  #endregion property_Quantity
#region method_GetName
  [return: TComponentName]
  protected internal /*TObjectClosingBalance.GetName*/string GetName(){
        return TComponentHelper.GetName(this);
  }
#endregion method_GetName

#region property_Name
  /// <summary>
  /// Both accessors go through GetName and the virtual SetName, so a descendant that overrides
  /// SetName also controls renames made through this property.
  /// </summary>
  public /*TObjectClosingBalance.Getproperty_Name*/string Name
  {
  [return: TComponentName]
  	get{
         return GetName();
      }
[param: TComponentName]
    set{
        SetName(value);
    }
  }
  #endregion property_Name
#region method_SetName
  protected internal virtual void SetName([In] [TComponentName]  string NewName){
      TComponentHelper.SetName(this, NewName);
  }
  /// <summary>
  /// Interface entry point; it calls the virtual SetName so an override in a subclass runs even
  /// when the component is renamed through the interface.
  /// </summary>
  void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName){
      this.SetName(NewName);
  }
#endregion method_SetName

#region method_stored_Name
/// <summary>
/// Lets streaming decide whether Name is written out; the answer comes entirely from
/// TComponentHelper.
/// </summary>
public bool stored_Name(){
      return TComponentHelper.stored_Name(this);
  }
#endregion method_stored_Name

#region method_GetTag
    [return: Variant]
    protected internal object GetTag()
    {
        return TComponentHelper.GetTag(this);
    }
#endregion method_GetTag

#region property_Tag
    /// <summary>
    /// Tag is typed object and marked Variant, so any value can be attached to the component; it is
    /// stored by TComponentHelper, not in a field of this class.
    /// </summary>
    [Variant]
    [Browsable(true)]
  public /*TObjectClosingBalance.Getproperty_Tag*/object Tag
  {
  	
 [return: Variant]   	
        get{
         return GetTag();
      }
 [param: Variant]   	
    set{
        SetTag(value);
    }
  }
  #endregion property_Tag
#region method_SetTag
    protected internal void SetTag([Variant]  object Value)
    {
        TComponentHelper.SetTag(this, Value);
    }
#endregion method_SetTag

#region method_ChangeName
    /// <summary>
    /// Renames through TComponentHelper.ChangeName instead of the virtual SetName, so a SetName
    /// override in a descendant is not called on this path.
    /// </summary>
    protected internal void ChangeName([In] [TComponentName]  string NewName)
    {
        TComponentHelper.ChangeName(this, NewName);
    }
#endregion method_ChangeName
#region method_DefineProperties
  /// <summary>
  /// Hook for streaming extra, non-published data; as long as it is not overridden, only the
  /// helper's defaults are defined.
  /// </summary>
  protected internal virtual void DefineProperties(TFiler Filer){
      TComponentHelper.DefineProperties(this, Filer);
  }
  void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer){
      this.DefineProperties(Filer);
  }
#endregion method_DefineProperties

#region method_GetChildren
  protected internal virtual void GetChildren(TGetChildProc Proc, Component Root){
      TComponentHelper.GetChildren(this, Proc, Root);
  }
  void Borland.Vcl.__n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root){
      this.GetChildren(Proc, Root);
  }
#endregion method_GetChildren

#region method_GetChildOwner
  protected internal virtual Component GetChildOwner(){
        return TComponentHelper.GetChildOwner(this);
  }
  Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner(){
        return this.GetChildOwner();
  }
#endregion method_GetChildOwner

#region method_GetChildParent
  protected internal virtual Component GetChildParent(){
        return TComponentHelper.GetChildParent(this);
  }
  Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent(){
        return this.GetChildParent();
  }
#endregion method_GetChildParent

#region method_GetOwner
  protected internal virtual MarshalByRefObject GetOwner(){
        return TComponentHelper.GetOwner(this);
  }
  MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner(){
        return this.GetOwner();
  }
#endregion method_GetOwner

#region method_GetSiteObject
    protected internal TComponentSite GetSiteObject()
    {
        return TComponentHelper.GetSiteObject(this);
    }
#endregion method_GetSiteObject

#region method_HandleDisposed
    protected internal void HandleDisposed(object Sender, EventArgs Args)
    {
        TComponentHelper.HandleDisposed(this, Sender, Args);
    }
#endregion method_HandleDisposed
#region method_Loaded
  /// <summary>
  /// Called through the interface after the component has been read from a stream; overriding it
  /// lets a descendant fix up fields once loading is complete.
  /// </summary>
  protected internal virtual void Loaded(){
  	TComponentHelper.Loaded(this);
  }
  void Borland.Vcl.__n540d45434920155a96117943.Loaded(){
  	this.Loaded();
  }
#endregion method_Loaded

#region method_Notification
  /// <summary>
  /// Receives insert and remove notices about other components; a descendant that keeps references
  /// to other components would override this to clear them on removal.
  /// </summary>
  protected internal virtual void Notification(Component AComponent, TOperation Operation){
      TComponentHelper.Notification(this, AComponent, Operation);
  }
  void Borland.Vcl.__n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation){
      this.Notification(AComponent, Operation);
  }
#endregion method_Notification

#region method_PaletteCreated
  protected internal virtual void PaletteCreated(){
        TComponentHelper.PaletteCreated(this);
  }
  void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated(){
        this.PaletteCreated();
  }
#endregion method_PaletteCreated

#region method_ReadState
  /// <summary>
  /// ReadState and WriteState are a pair: whatever a descendant adds to one must be mirrored in the
  /// other, or streamed data will not load back.
  /// </summary>
  protected internal virtual void ReadState(TReader Reader){
        TComponentHelper.ReadState(this, Reader);
  }
  void Borland.Vcl.__n540d45434920155a96117943.ReadState(TReader Reader){
        this.ReadState(Reader);
  }
#endregion method_ReadState

#region method_SetAncestor
    protected internal void SetAncestor(bool Value)
    {
        TComponentHelper.SetAncestor(this, Value);
    }
#endregion method_SetAncestor

#region method_SetDesigning
    protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
    {
        TComponentHelper.SetDesigning(this, Value, SetChildren);
    }
#endregion method_SetDesigning

#region method_SetInline
    protected internal void SetInline(bool Value)
    {
        TComponentHelper.SetInline(this, Value);
    }
#endregion method_SetInline

#region method_SetDesignInstance
    protected internal void SetDesignInstance(bool Value)
    {
        TComponentHelper.SetDesignInstance(this, Value);
    }
#endregion method_SetDesignInstance
#region method_SetChildOrder
  protected internal virtual void SetChildOrder(Component Child, int Order){
      TComponentHelper.SetChildOrder(this, Child, Order);
  }
  void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(Component Child, int Order){
      this.SetChildOrder(Child, Order);
  }
#endregion method_SetChildOrder

#region method_Updating
  protected internal virtual void Updating(){
        TComponentHelper.Updating(this);
  }
  void Borland.Vcl.__n540d45434920155a96117943.Updating(){
        this.Updating();
  }
#endregion method_Updating

#region method_Updated
  protected internal virtual void Updated(){
        TComponentHelper.Updated(this);
  }
  void Borland.Vcl.__n540d45434920155a96117943.Updated(){
        this.Updated();
  }
#endregion method_Updated

#region method_ValidateRename
  /// <summary>
  /// Rename checks go through the helper, which receives both the current and the requested name.
  /// </summary>
  protected internal virtual void ValidateRename(Component AComponent, [In]  string CurName, [In]  string NewName){
        TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
  }
  void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName){
        this.ValidateRename(AComponent, CurName, NewName);
  }
#endregion method_ValidateRename

#region method_ValidateContainer
  protected internal virtual void ValidateContainer(Component AComponent){
        TComponentHelper.ValidateContainer(this, AComponent);
  }
  void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(Component AComponent){
        this.ValidateContainer(AComponent);
  }
#endregion method_ValidateContainer

#region method_ValidateInsert
  protected internal virtual void ValidateInsert(Component AComponent){
        TComponentHelper.ValidateInsert(this, AComponent);
  }
  void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(Component AComponent){
        this.ValidateInsert(AComponent);
  }
#endregion method_ValidateInsert

#region method_WriteState
  protected internal virtual void WriteState(TWriter Writer){
        TComponentHelper.WriteState(this, Writer);
  }
  void Borland.Vcl.__n540d45434920155a96117943.WriteState(TWriter Writer){
        this.WriteState(Writer);
  }
#endregion method_WriteState

#region method_DestroyComponents
  /// <summary>
  /// Frees the components this instance owns, delegating the ownership walk to TComponentHelper.
  /// </summary>
  public void DestroyComponents(){
        TComponentHelper.DestroyComponents(this);
  }
#endregion method_DestroyComponents

#region method_Destroying
  public void Destroying(){
        TComponentHelper.Destroying(this);
  }
#endregion method_Destroying

#region method_ExecuteAction
  public virtual bool ExecuteAction(TBasicAction Action){
      return TComponentHelper.ExecuteAction(this, Action);
  }
#endregion method_ExecuteAction

#region method_FindComponent
  /// <summary>
  /// Looks up an owned component by name through the helper; the name passed in is not changed.
  /// </summary>
  public Component FindComponent([In]  string AName){
        return TComponentHelper.FindComponent(this, AName);
  }
#endregion method_FindComponent

#region method_FreeNotification
  /// <summary>
  /// FreeNotification and RemoveFreeNotification must be used as a pair so this instance is not
  /// told about a component it no longer tracks.
  /// </summary>
  public void FreeNotification(Component AComponent){
        TComponentHelper.FreeNotification(this, AComponent);
  }
#endregion method_FreeNotification

#region method_RemoveFreeNotification
  public void RemoveFreeNotification(Component AComponent){
        TComponentHelper.RemoveFreeNotification(this, AComponent);
  }
#endregion method_RemoveFreeNotification

#region method_GetEnumerator
    /// <summary>
    /// Providing a public GetEnumerator lets foreach iterate over this component using the helper's
    /// enumerator.
    /// </summary>
    public TComponentEnumerator GetEnumerator()
    {
        return TComponentHelper.GetEnumerator(this);
    }
#endregion method_GetEnumerator

#region method_GetParentComponent
  public virtual Component GetParentComponent(){
        return TComponentHelper.GetParentComponent(this);
  }
#endregion method_GetParentComponent

#region method_GetNamePath
  public virtual string GetNamePath(){
      return TComponentHelper.GetNamePath(this);
  }
#endregion method_GetNamePath

#region method_HasParent
  public virtual bool HasParent(){
      return TComponentHelper.HasParent(this);
  }
#endregion method_HasParent

#region method_InsertComponent
  public void InsertComponent(Component AComponent){
        TComponentHelper.InsertComponent(this, AComponent);
  }
#endregion method_InsertComponent

#region method_RemoveComponent
  public void RemoveComponent(Component AComponent){
        TComponentHelper.RemoveComponent(this, AComponent);
  }
#endregion method_RemoveComponent

#region method_SetParentComponent
  public virtual void SetParentComponent(Component Value){
        TComponentHelper.SetParentComponent(this, Value);
  }
#endregion method_SetParentComponent

#region method_SetSubComponent
    public void SetSubComponent(bool IsSubComponent)
    {
        TComponentHelper.SetSubComponent(this, IsSubComponent);
    }
#endregion method_SetSubComponent

#region method_UpdateAction
  public virtual bool UpdateAction(TBasicAction Action){
      return TComponentHelper.UpdateAction(this, Action);
  }
#endregion method_UpdateAction

#region method_IsImplementorOf
    public bool IsImplementorOf([In] [IInterface]  object I)
    {
        return TComponentHelper.IsImplementorOf(this, I);
    }
#endregion method_IsImplementorOf

#region method_ReferenceInterface
    public bool ReferenceInterface([In] [IInterface]  object I, TOperation Operation)
    {
        return TComponentHelper.ReferenceInterface(this, I, Operation);
    }
#endregion method_ReferenceInterface

#region method_ChangeComponentName
    /// <summary>
    /// Static, so it can rename any Component instance, not just this type.
    /// </summary>
    public static void ChangeComponentName(Component Instance, [In]  string NewName)
    {
        TComponentHelper.ChangeComponentName(Instance, NewName);
    }
#endregion method_ChangeComponentName

#region method_SetComponentParent
    public static void SetComponentParent(Component Instance, Component Parent)
    {
        TComponentHelper.SetComponentParent(Instance, Parent);
    }
#endregion method_SetComponentParent

#region method_AssignTo
    /// <summary>
    /// AssignTo and Assign come from TPersistentHelper, so copying between objects uses that
    /// helper's behavior unless a descendant overrides these virtual methods.
    /// </summary>
    protected internal virtual void AssignTo(MarshalByRefObject Dest)
    {
        TPersistentHelper.AssignTo(this, Dest);
    }
    void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
    {
        this.AssignTo(Dest);
    }
#endregion method_AssignTo

#region method_Assign
    public virtual void Assign(MarshalByRefObject Source)
    {
        TPersistentHelper.Assign(this, Source);
    }
#endregion method_Assign

#region method_GetRootDesigner
    public virtual IDesignerNotify GetRootDesigner()
    {
        return TPersistentHelper.GetRootDesigner(this);
    }
#endregion method_GetRootDesigner

#region method_Free
    /// <summary>
    /// Releases the object through TObjectHelper; the instance should not be used afterwards.
    /// </summary>
    public void Free()
    {
        TObjectHelper.Free(this);
    }
#endregion method_Free

#region method_ClassType
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType()
    {
        return TObjectHelper.ClassType(this);
    }
#endregion method_ClassType

#region method_ClassName
    /// <summary>
    /// Class-level methods take the class reference as an explicit Self parameter instead of an
    /// instance, so they can be called without any TObjectClosingBalance object existing.
    /// </summary>
    [TMethod(4u)]
    public static string ClassName(TObjectClosingBalanceClass Self)
    {
        return TObjectHelper.ClassName(Self);
    }
#endregion method_ClassName

#region method_ClassNameIs
    [TMethod(4u)]
    public static bool ClassNameIs(TObjectClosingBalanceClass Self, [In]  string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }
#endregion method_ClassNameIs

#region method_ClassParent
    [TMethod(4u)]
    [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TObjectClosingBalanceClass Self)
    {
        return TObjectHelper.ClassParent(Self);
    }
#endregion method_ClassParent

#region method_ClassInfo
    [TMethod(4u)]
    public static Type ClassInfo(TObjectClosingBalanceClass Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }
#endregion method_ClassInfo

#region method_InheritsFrom
    [TMethod(4u)]
    public static bool InheritsFrom(TObjectClosingBalanceClass Self, __na21253d601aa31a4612b438b AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }
#endregion method_InheritsFrom

#region method_MethodAddress
    [TMethod(4u)]
    public static MemberInfo MethodAddress(TObjectClosingBalanceClass Self, [In]  string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }
#endregion method_MethodAddress

#region method_MethodName
    [TMethod(4u)]
    public static string MethodName(TObjectClosingBalanceClass Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }
#endregion method_MethodName

#region method_FieldAddress
    public object FieldAddress([In]  string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }
#endregion method_FieldAddress

#region method_Dispatch
    public void Dispatch(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
#endregion method_Dispatch

    /// <summary>
    /// Forces the unit's class constructor to run the first time this type is used, so unit-level
    /// setup is finished before any instance exists.
    /// </summary>
    static TObjectClosingBalance()
    {
        RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
    }

#region class_TObjectClosingBalanceClass
[CLSCompliant(false)]
[ComVisible(false)]
public partial class TObjectClosingBalanceClass : __na21253d601aa31a4612b438b{
#region method_Create
/// <summary>
/// Ties this class reference to TObjectClosingBalance by recording that type's runtime handle.
/// </summary>
public TObjectClosingBalanceClass() : base()
{
FInstanceTypeHandle = typeof(TObjectClosingBalance).TypeHandle;
}
#endregion method_Create

      /// <summary>
      /// Creates one class-reference instance and stores it, then forces TObjectClosingBalance's
      /// static constructor, which in turn runs the unit's; using the class reference therefore
      /// triggers the whole initialization chain.
      /// </summary>
      static TObjectClosingBalanceClass()
{
ke = new TObjectClosingBalance.TObjectClosingBalanceClass();
        RuntimeHelpers.RunClassConstructor(typeof(TObjectClosingBalance).TypeHandle);
}

#region method_Create
    /// <summary>
    /// Virtual factory returning object, so code holding only a class reference can create
    /// instances, and a descendant class reference can override it to build a subtype.
    /// </summary>
    public virtual /*TObjectClosingBalance.Create*/object Create(Component AOwner)
    {
        return new TObjectClosingBalance(AOwner);
    }
#endregion method_Create

#region method_CreateWithUniqueId
    /// <summary>
    /// Forwards both arguments to the second constructor, keeping the same default for the approval
    /// value.
    /// </summary>
    public virtual /*TObjectClosingBalance.CreateWithUniqueId*/object CreateWithUniqueId(int AUniqueId2, [In] TObjectClosingBalance.cp ApprovalProcessedType = TObjectClosingBalance.cp.post)
    {
        return new TObjectClosingBalance(AUniqueId2, ApprovalProcessedType);
    }
#endregion method_CreateWithUniqueId

#region method_UpdateRegistry
  /// <summary>
  /// Registry update is called on the class reference rather than an instance, passing the register
  /// flag and both identifiers straight to TComponentHelper.
  /// </summary>
  protected internal virtual void UpdateRegistry(bool Register, [In]  string ClassID, [In]  string ProgID){
        TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
  }
#endregion method_UpdateRegistry
}
#endregion class_TObjectClosingBalanceClass
}//TObjectClosingBalance
}
