/*
 * Keeps a tree of named models in which each TMd holds ordered child models, a parent link,
 * optional extenders and a shared TModelManager, alongside a process-wide registry that maps class
 * names to model classes and ids to extender factories. Models are reached by paths of segments
 * built by GetAddress, where a child of a TIndLstMd is named by its one-based position in
 * brackets, and GetModelWithAddress walks such a path back down. Adding, inserting, deleting,
 * exchanging or extracting children marks the parent changed, which bubbles up through owners and
 * fires each OnChanged, and notifies observers held by the model manager under the affected
 * addresses. Observer calls do nothing until a manager is set, so AddModel and SetModelManager
 * push the manager down to every descendant. ToXmlElement serializes the subtree as nested md
 * elements.
 */
namespace MvModelUnit {
using System;
using MvModelUnit.Units;
#region TRegisteredModels
public partial class TRegisteredModels : System.IDisposable {
    /// <summary>
    /// Holds both kinds of registration, TRegisterModel and TRegisterExtenderFactory entries, in
    /// one list; each lookup skips entries of the other kind by a type test.
    /// </summary>
    internal Borland.Vcl.TObjectList FRegisterdModels;
    /// <summary>
    /// Set by Dispose so that a second call does not free the list again.
    /// </summary>
    protected internal bool Disposed_;
    public TRegisteredModels() {
        FRegisterdModels = new Borland.Vcl.TObjectList();
    }
    public virtual void Dispose() {
        if(Disposed_== false)
        {
            FRegisterdModels.Free();
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Duplicates are not checked; a class registered twice is found at its first entry.
    /// </summary>
    public void RegisterModel(TMd.MetaClass ModelClass) {
        FRegisterdModels.Add(new TRegisterModel(ModelClass));
    }
    /// <summary>
    /// Scans in registration order and returns the first model class whose class name matches
    /// exactly, case included, by ordinal comparison; returns null when none matches or the list is
    /// empty.
    /// </summary>
    public  TMd.MetaClass FindRegisterdModel(string ClassName) {
        TMd.MetaClass result;
        int i;
        for(i = 0; i < FRegisterdModels.Count; i++) {
            if(FRegisterdModels[i] is TRegisterModel) {
                result = (FRegisterdModels[i] as TRegisterModel).ModelClass;
                if(String.CompareOrdinal(TMd.ClassName(result),ClassName) == 0) {
                    return result;
                }
            }
        }
        result = null;
        return result;
    }
    /// <summary>
    /// Appends a factory under its id without checking for an existing one, so
    /// FindRegisterdExtenderFactory returns the earliest registration for a repeated id.
    /// </summary>
    public void RegisterExtenderFactory([System.Runtime.InteropServices.In] string UniqueExtenderId, IMvExtenderFactory Factory) {
        FRegisterdModels.Add(new TRegisterExtenderFactory(UniqueExtenderId,Factory));
    }
    public IMvExtenderFactory FindRegisterdExtenderFactory([System.Runtime.InteropServices.In] string UniqueExtenderId) {
        IMvExtenderFactory result;
        int i;
        for(i = 0; i < FRegisterdModels.Count; i++) {
            // The type test runs first, so the cast on the right is only evaluated for factory
            // entries; the id match is ordinal and case-sensitive.
            if((FRegisterdModels[i] is TRegisterExtenderFactory) && (String.CompareOrdinal((FRegisterdModels[i] as TRegisterExtenderFactory).UniqueExtenderId,UniqueExtenderId) == 0)) {
                result = (FRegisterdModels[i] as TRegisterExtenderFactory).Factory;
                return result;
            }
        }
        result = null;
        return result;
    }
    /// <summary>
    /// Creates the shared registry on the first call and stores it in the unit-level
    /// RegisterdModels field, so every later call returns the same instance; Self is not used.
    /// </summary>
    public static TRegisteredModels GetInstance(MetaClass Self) {
        TRegisteredModels result;
        if(global::MvModelUnit.Units.MvModelUnit.RegisterdModels == null) {
            global::MvModelUnit.Units.MvModelUnit.RegisterdModels = new TRegisteredModels();
        }
        result = global::MvModelUnit.Units.MvModelUnit.RegisterdModels;
        return result;
    }
    /// <summary>
    /// Free, ClassType and the static Class* methods forward to TObjectHelper; the static ones take
    /// the class reference as Self.
    /// </summary>
    public void Free() {
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi._TClass))]
    public Borland.Delphi._TClass ClassType() {
        return Borland.Delphi.TObjectHelper.ClassType(this) as Borland.Delphi._TClass;
    }
    public static string ClassName(MetaClass Self) {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name) {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi._TClass))]
    public static Borland.Delphi._TClass ClassParent(MetaClass Self) {
        return Borland.Delphi.TObjectHelper.ClassParent(Self) as Borland.Delphi._TClass;
    }
    public static System.Type ClassInfo(MetaClass Self) {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    public static bool InheritsFrom(MetaClass Self, Borland.Delphi._TClass AClass) {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName) {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref Object Message) {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
}
#endregion TRegisteredModels


#region TMd
public partial class TMd : System.IDisposable {
    /// <summary>
    /// Parent model, or null at the root; GetAddress walks this chain upward and SetChanged
    /// propagates a true value along it.
    /// </summary>
    internal TMd FOwner;
    internal string FId;
    /// <summary>
    /// Written to XML as a lock element only when true.
    /// </summary>
    internal bool FLock;
    internal string FCaption;
    /// <summary>
    /// Checked by the parent's ToXmlElement: a child with false here is left out of the mdl element
    /// together with its whole subtree.
    /// </summary>
    internal bool FOkToWrite;
    /// <summary>
    /// Child models in order, created on the first AddModel or InsertModel; null means no children,
    /// which ModelCount and IndexOf treat as empty.
    /// </summary>
    internal Borland.Vcl.TObjectList FModelList;
    /// <summary>
    /// Created on demand by FindExtender, AddExtender or GetModelsExtenders; null gives an extender
    /// count of zero.
    /// </summary>
    internal TMvExtenderList FExtenderList;
    /// <summary>
    /// Status flags; while msLoading is set, AddModel does not mark this model changed.
    /// </summary>
    internal TModelStatusSet FModelStatusSet;
    internal bool FChanged;
    /// <summary>
    /// Single handler, not a chain: adding one through OnChanged replaces any earlier one.
    /// </summary>
    internal TModelChangeEvent FOnChanged;
    protected internal bool Disposed_;
    /// <summary>
    /// Marks the model changed only when the value really differs, so setting the same lock state
    /// fires no change event.
    /// </summary>
    internal void SetLock([System.Runtime.InteropServices.In] bool Value) {
        if(FLock != Value) {
            FLock = Value;
            this.Changed = true;
        }
    }
    /// <summary>
    /// Setting the ModelManager property on each child runs this method again for that child, so
    /// the assignment reaches every descendant depth-first.
    /// </summary>
    internal void SetModelManager([System.Runtime.InteropServices.In] TModelManager ModelManager) {
        FModelManager = ModelManager;
        int tempU183256;
        int i;
        tempU183256 = this.ModelCount() - 1;
        for(i = 0; i <= tempU183256; i++) {
            this.GetModel(i).ModelManager = ModelManager;
        }
    }
    /// <summary>
    /// Resolves an address path against this model's children. Segments from CurrAddrIndex on are
    /// matched, case-insensitively, against child ids; a segment such as Items[2] splits into the
    /// id Items and the pending index [2], and a pending index picks the child at that one-based
    /// position without consuming a segment. When all segments are used and no index is pending,
    /// this model is the result; an id that matches no child gives null.
    /// </summary>
    internal TMd GetModelFromAddressAndIndex(IAddress Address, string IndexedListStr, int CurrAddrIndex) {
        TMd result;
        string ModelId;
        int I;
        int J;
        result = null;
        if(String.CompareOrdinal(IndexedListStr,"") == 0) {
            // Past the last segment with nothing pending, the walk ends at this model.
            if(CurrAddrIndex >= Address.PathIndexCount()) {
                result = this;
            } else {
                ModelId = Address.GetAddressPathIndex(CurrAddrIndex);
                // Pos is one-based and gives 0 when there is no bracket; for Items[2] it gives 6,
                // so the index part is the last three characters [2] and the id is the first five,
                // Items.
                I = Borland.Delphi.Units.System.Pos("[",ModelId);
                if(I > 0) {
                    IndexedListStr = ModelId.Substring(I-1,ModelId.Length - I+1);
                    ModelId = ModelId.Substring(1-1,I-1);
                }
                // A segment made only of an index, as produced for children of an indexed list,
                // moves to the next segment without changing model, and the index branch below
                // then chooses the child.
                if((String.CompareOrdinal(ModelId,"") == 0) && (String.CompareOrdinal(IndexedListStr,"") != 0)) {
                    result = this.GetModelFromAddressAndIndex(Address,IndexedListStr,CurrAddrIndex + 1);
                } else {
                    // The first child whose id matches takes the rest of the path, together with
                    // any index pending from this segment, and the search stops there.
                    for(J = 0; J < this.ModelCount(); J++) {
                        if(Borland.Vcl.Units.SysUtils.AnsiSameText(this.GetModel(J).Id,ModelId)) {
                            result = this.GetModel(J).GetModelFromAddressAndIndex(Address,IndexedListStr,CurrAddrIndex + 1);
                            break;
                        }
                    }
                }
            }
        } else {
            // For [2][1] the first closing bracket is at 3, so the text between the brackets is 2,
            // giving J = 1, and removing the first three characters leaves [1] pending for the
            // chosen child.
            I = Borland.Delphi.Units.System.Pos("]",IndexedListStr);
            J = Borland.Vcl.Units.SysUtils.StrToInt(IndexedListStr.Substring(2-1,I-2)) - 1;
            IndexedListStr = IndexedListStr.Remove(1-1,I);
            // A position beyond the child count leaves the result null; CurrAddrIndex is passed on
            // unchanged because an index does not use up a path segment.
            if(this.ModelCount() > J) {
                result = this.GetModel(J).GetModelFromAddressAndIndex(Address,IndexedListStr,CurrAddrIndex);
            }
        }
        return result;
    }
    /// <summary>
    /// A true value fires OnChanged here and then sets the owner's Changed, so each ancestor up to
    /// the root fires its own handler too; the old value is not compared, so repeated true settings
    /// fire again. A false value goes the other way, clearing every descendant but leaving
    /// ancestors as they are.
    /// </summary>
    internal void SetChanged(bool value) {
        FChanged = value;
        if(FChanged == true) {
            this.DoOnChanged();
            if(FOwner != null) {
                FOwner.Changed = FChanged;
            }
        } else {
            if(FChanged == false)
            {
                int tempU217224;
                int i;
                tempU217224 = this.ModelCount() - 1;
                for(i = 0; i <= tempU217224; i++) {
                    this.GetModel(i).Changed = false;
                }
            }
        }
    }
    /// <summary>
    /// Clears the manager of each descendant through the ModelManager setter but leaves this
    /// model's own manager in place; RemoveModels calls it before clearing the list.
    /// </summary>
    internal void RemoveManagerInAllChilds() {
        int tempU221235;
        int i;
        tempU221235 = this.ModelCount() - 1;
        for(i = 0; i <= tempU221235; i++) {
            this.GetModel(i).ModelManager = null;
        }
    }
    internal int GetExtenderCount() {
        int result;
        if(FExtenderList != null) {
            result = FExtenderList.Count;
        } else {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Virtual hook called from SetChanged before the change is passed to the owner.
    /// </summary>
    protected internal virtual void DoOnChanged() {
        if(FOnChanged != null) {
            FOnChanged(this);
        }
    }
    /// <summary>
    /// Caption reads go through this virtual getter, but ToXmlElement writes FCaption directly, so
    /// an override changes what Caption returns and not the saved cp element.
    /// </summary>
    protected internal virtual string GetCaption() {
        return FCaption;
    }
    /// <summary>
    /// Captions equal by ordinal comparison make no change, so no event fires.
    /// </summary>
    protected internal virtual void SetCaption([System.Runtime.InteropServices.In] string Value) {
        if(String.CompareOrdinal(FCaption,Value) != 0) {
            FCaption = Value;
            this.Changed = true;
        }
    }
    /// <summary>
    /// Leaves every field at its default, so unlike the other constructors OkToWrite starts false
    /// and a parent's ToXmlElement skips this model until it is set.
    /// </summary>
    public TMd() {
    }
    public TMd([System.Runtime.InteropServices.In] string Id) : this(Id,"") {
    }
    /// <summary>
    /// Starts as a detached, unchanged, writable leaf: no owner, no manager, no children or
    /// extenders, and an empty status set.
    /// </summary>
    public TMd([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption) {
        this.FModelStatusSet = 0;
        FModelManager = null;
        FOwner = null;
        FId = Id;
        FChanged = false;
        FCaption = Caption;
        FOkToWrite = true;
        FModelList = null;
        FExtenderList = null;
    }
    /// <summary>
    /// FreeAndNil needs an object variable, hence the temporaries; after each call the field is
    /// null. The guard makes repeated calls do nothing.
    /// </summary>
    public virtual void Dispose() {
        if(Disposed_== false)
        {
            object tempAssignTemp0 = FExtenderList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempAssignTemp0);
            FExtenderList = tempAssignTemp0 as TMvExtenderList;
            object tempAssignTemp1 = FModelList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempAssignTemp1);
            FModelList = tempAssignTemp1 as Borland.Vcl.TObjectList;
            Disposed_ = true;
        }
    }
    /// <summary>
    /// Changes the id without marking the model changed or notifying observers, even though the id
    /// is part of every address built at or below this model.
    /// </summary>
    public void ChangeId(string NewId) {
        FId = NewId;
    }
    /// <summary>
    /// Looks only among direct children, case-insensitively, and does nothing when no child has
    /// that id.
    /// </summary>
    public void RenameChildModelId(string RenameModelId, string NewId) {
        TMd Md = null;
        if(this.FindModel(RenameModelId,ref Md,false)) {
            Md.ChangeId(NewId);
        }
    }
    /// <summary>
    /// Builds the path from the root down to this model by walking Owner links upward and putting
    /// each segment in front. A model owned by a TIndLstMd is named by its one-based position in
    /// brackets instead of its id, and IndexListRow, when zero or more, adds a one-based row index
    /// to the first segment built only. For Root, its indexed list Items and the second item: with
    /// -1 the path is Root, Items, [2]; with row 0 the last segment becomes [2][1].
    /// </summary>
    public IAddress GetAddress(int IndexListRow) {
        TMd Md;
        IAddress Address;
        string IndexStr;
        Md = this;
        Address = new TAddress();
        if(IndexListRow >= 0) {
            IndexStr = Borland.Vcl.Units.SysUtils.Format("[%d]",new object[] { IndexListRow + 1 });
        } else {
            IndexStr = "";
        }
        while(true) {
            // The position in the owner's list is used here, so the address of a list member
            // changes whenever it moves within the list.
            if((Md.Owner != null) && (Md.Owner is TIndLstMd)) {
                Address.AddFirstPathIndex(Borland.Vcl.Units.SysUtils.Format("[%d]",new object[] { Md.Owner.FModelList.IndexOf(Md) + 1 })+IndexStr);
            } else {
                Address.AddFirstPathIndex(Md.Id+IndexStr);
            }
            Md = Md.Owner;
            // Cleared after the first pass so the row index attaches only to this model's own
            // segment.
            IndexStr = "";
            if(!(Md != null)){
                break;
            }
        }
        return Address;
    }
    public IAddress GetAddress() {
        return GetAddress(-1);
    }
    /// <summary>
    /// Begins at path segment 0, which is matched against this model's children rather than this
    /// model itself.
    /// </summary>
    public TMd GetModelWithAddress(IAddress Address) {
        return GetModelFromAddressAndIndex(Address,"",0);
    }
    /// <summary>
    /// Parses the string into a TAddress and resolves it the same way.
    /// </summary>
    public TMd GetModelWithAddress(string Address) {
        return GetModelWithAddress(new TAddress(Address,"",0));
    }
    public virtual int ModelCount() {
        int result;
        if(FModelList != null) {
            result = FModelList.Count;
        } else {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// No range check here; Index must lie within 0 to ModelCount minus 1 and the list must exist.
    /// </summary>
    public virtual TMd GetModel(int Index) {
        return FModelList[Index] as TMd;
    }
    /// <summary>
    /// Appends Model and gives it this model's manager and owner link; the manager must be in place
    /// before the notification, since NotifyAllObserversOnModels does nothing without one. Model is
    /// not removed from any previous owner. The return value is Model itself.
    /// </summary>
    public virtual TMd AddModel(TMd Model, [global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool NotifyObservers) {
        TMd result;
        if(FModelList == null) {
            FModelList = new Borland.Vcl.TObjectList();
        }
        FModelList.Add(Model);
        Model.ModelManager = this.ModelManager;
        Model.Owner = this;
        if(NotifyObservers == true) {
            Model.NotifyAllObserversOnModels(TObserverEvent.oeChanged);
        }
        result = Model;
        // While loading, the parent is not marked changed, so building a tree from storage leaves
        // it unchanged.
        if(((this.ModelStatusSet) & (TModelStatusSet.msLoading)) == 0) {
            this.Changed = true;
        }
        return result;
    }
    /// <summary>
    /// Same as AddModel but at Index, shifting later children; it marks the parent changed even
    /// while msLoading is set.
    /// </summary>
    public TMd InsertModel(int Index, TMd Model, [global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool NotifyObservers) {
        TMd result;
        if(FModelList == null) {
            FModelList = new Borland.Vcl.TObjectList();
        }
        FModelList.Insert(Index,Model);
        Model.ModelManager = this.ModelManager;
        Model.Owner = this;
        if(NotifyObservers == true) {
            Model.NotifyAllObserversOnModels(TObserverEvent.oeChanged);
        }
        result = Model;
        this.Changed = true;
        return result;
    }
    /// <summary>
    /// The child's address is read before it is removed, because for a child of an indexed list the
    /// address comes from its position in this list. Observers under that old address and this
    /// model's own observers are told. The child's manager is cleared, but its Owner link is left
    /// as it was.
    /// </summary>
    public void DeleteModel(int Index, [global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool NotifyObservers) {
        string AddressStr;
        this.GetModel(Index).ModelManager = null;
        AddressStr = this.GetModel(Index).GetAddress().GetAsString();
        FModelList.Delete(Index);
        if(NotifyObservers == true) {
            NotifyObserversUnderAddress(AddressStr,TObserverEvent.oeChanged);
            this.NotifyObservers(TObserverEvent.oeChanged, null, -1);
        }
        this.Changed = true;
    }
    /// <summary>
    /// Returns true only when a child with that id was found and deleted; the first
    /// case-insensitive match is the one removed.
    /// </summary>
    public bool DeleteModelIfExists(string Id, [global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool NotifyObservers) {
        bool result;
        int I;
        I = FindIndex(Id);
        if(I >= 0) {
            DeleteModel(I,NotifyObservers);
        }
        result = I >= 0;
        return result;
    }
    /// <summary>
    /// Like DeleteModel but finds the child by reference; notification always happens here, and
    /// Owner is left set.
    /// </summary>
    public virtual void RemoveModel(TMd Model) {
        string AddressStr;
        Model.ModelManager = null;
        AddressStr = Model.GetAddress().GetAsString();
        FModelList.Remove(Model);
        NotifyObserversUnderAddress(AddressStr,TObserverEvent.oeChanged);
        NotifyObservers(TObserverEvent.oeChanged, null, -1);
        this.Changed = true;
    }
    /// <summary>
    /// Takes the child out of the list and hands it back with Owner and manager cleared, so it can
    /// be attached elsewhere; null comes back when it was not a child. Only observers under its old
    /// address are notified, not this model's own observers.
    /// </summary>
    public virtual TMd ExtractModel(TMd Model) {
        TMd result;
        string AddressStr;
        Model.ModelManager = null;
        AddressStr = Model.GetAddress().GetAsString();
        result = FModelList.Extract(Model) as TMd;
        NotifyObserversUnderAddress(AddressStr,TObserverEvent.oeChanged);
        if(result != null) {
            result.Owner = null;
        }
        this.Changed = true;
        return result;
    }
    /// <summary>
    /// Indices are checked by the list. For indexed lists both children's addresses depend on
    /// position, so observers under each new address are told; for named children the addresses do
    /// not move and only this model's observers are notified.
    /// </summary>
    public void Exchange(int Index1, int Index2) {
        FModelList.Exchange(Index1,Index2);
        if(this is TIndLstMd) {
            NotifyObserversUnderAddress(this.GetModel(Index1).GetAddress().GetAsString(),TObserverEvent.oeChanged);
            NotifyObserversUnderAddress(this.GetModel(Index2).GetAddress().GetAsString(),TObserverEvent.oeChanged);
        }
        NotifyObservers(TObserverEvent.oeChanged, null, -1);
        this.Changed = true;
    }
    /// <summary>
    /// Returns -1 when there are no children or Model is not a direct child.
    /// </summary>
    public int IndexOf(TMd Model) {
        int result;
        if(FModelList != null) {
            result = FModelList.IndexOf(Model);
        } else {
            result = -1;
        }
        return result;
    }
    /// <summary>
    /// Returns true and sets Md when found; Md is set to null otherwise.
    /// </summary>
    public bool FindModel([System.Runtime.InteropServices.In] string Id, ref TMd Md, [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool Recurce) {
        bool result;
        Md = FindModel(Id,Recurce);
        result = Md != null;
        return result;
    }
    /// <summary>
    /// Case-insensitive. With Recurce each child is checked by id and then its whole subtree is
    /// searched before the next sibling, so a match deep under an earlier child wins over a later
    /// direct child: with children A holding X, and X, the result is A's X.
    /// </summary>
    public TMd FindModel([System.Runtime.InteropServices.In] string Id, [global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool Recurce) {
        TMd result;
        int I;
        result = null;
        for(I = 0; I < this.ModelCount(); I++) {
            if(Borland.Vcl.Units.SysUtils.AnsiSameText(this.GetModel(I).Id,Id)) {
                result = this.GetModel(I);
                break;
            }
            if(Recurce && this.GetModel(I).FindModel(Id,ref result,true)) {
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Direct children only; -1 when absent, the first match when ids repeat.
    /// </summary>
    public int FindIndex([System.Runtime.InteropServices.In] string Id) {
        int result;
        int I;
        result = -1;
        for(I = 0; I < this.ModelCount(); I++) {
            if(Borland.Vcl.Units.SysUtils.AnsiSameText(this.GetModel(I).Id,Id)) {
                result = I;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Does nothing when there are no children, so it neither notifies nor marks changed then;
    /// managers are cleared before the list is emptied, so the removed children's notify calls no
    /// longer reach the manager. Owner links of the removed children are not reset.
    /// </summary>
    public virtual void RemoveModels([global::System.Runtime.InteropServices.DefaultParameterValue(true)] bool NotifyObservers) {
        if((FModelList != null) && (FModelList.Count > 0)) {
            RemoveManagerInAllChilds();
            FModelList.Clear();
            if(NotifyObservers == true) {
                this.NotifyObserversUnderAddress(this.GetAddress().GetAsString(),TObserverEvent.oeChanged);
            }
            this.Changed = true;
        }
    }
    /// <summary>
    /// Writes this model as an md element under ParentElement: id, cp only when the caption is
    /// non-empty, lock only when set, cs with the runtime class name, the same kind of name
    /// FindRegisterdModel looks up, then mdl with the writable children and extl with the
    /// extenders. Param is handed unchanged to each child.
    /// </summary>
    public virtual Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [global::System.Runtime.InteropServices.DefaultParameterValue(null)] TWriteXmlParam Param) {
        Borland.Vcl.IXMLNode Md;
        Borland.Vcl.IXMLNode MdList;
        int I;
        // Set before anything is written, so the static field names the model whose element was
        // started last, including during nested child writes.
        TModelManager.FLastWrittenMd = this;
        Md = ParentElement.AddChild("md", -1);
        Md.AddChild("id", -1).SetText(Id);
        if(String.CompareOrdinal(FCaption,"") != 0) {
            Md.AddChild("cp", -1).SetText(FCaption);
        }
        if(FLock == true) {
            Md.AddChild("lock", -1).SetText("t");
        }
        Md.AddChild("cs", -1).SetText(ClassName(Borland.Delphi.TObjectHelper.ClassType(this) as MetaClass));
        // The mdl element is added whenever there are children, even if none of them has OkToWrite
        // set.
        if(this.ModelCount() > 0) {
            MdList = Md.AddChild("mdl", -1);
            int tempU283308;
            tempU283308 = this.ModelCount() - 1;
            for(I = 0; I <= tempU283308; I++) {
                if(this.GetModel(I).OkToWrite == true) {
                    this.GetModel(I).ToXmlElement(MdList,Param);
                }
            }
        }
        // ExtenderCount is zero when the list was never created, so Save is only called on an
        // existing list.
        if(this.ExtenderCount > 0) {
            MdList = Md.AddChild("extl", -1);
            FExtenderList.Save(MdList);
        }
        return Md;
    }
    /// <summary>
    /// Observers are stored by the manager against this model's current address; without a manager
    /// the observer is not recorded.
    /// </summary>
    public void AddObserver(IObserver Observer) {
        if(ModelManager != null) {
            FModelManager.FObserverList.Add(GetAddress(),Observer,false);
        }
    }
    public void RemoveObserver(IObserver Observer) {
        if(ModelManager != null) {
            FModelManager.FObserverList.Remove(GetAddress(),Observer);
        }
    }
    /// <summary>
    /// Removes the observers under this model's address; Recursive is passed on to the manager's
    /// list.
    /// </summary>
    public void RemoveAllObservers([global::System.Runtime.InteropServices.DefaultParameterValue(false)] bool Recursive) {
        if(FModelManager != null) {
            FModelManager.FObserverList.RemoveUnderAddress(GetAddress().GetAsString(),Recursive);
        }
    }
    public void NotifyObservers(IObserverMessage Msg) {
        if(FModelManager != null) {
            FModelManager.FObserverList.NotifyObservers(GetAddress(),Msg);
        }
    }
    /// <summary>
    /// Observers of this model receive a message carrying the address of aMd, this model by
    /// default, with the optional one-based row added as GetAddress does.
    /// </summary>
    public void NotifyObservers(TObserverEvent aEvent, [global::System.Runtime.InteropServices.DefaultParameterValue(null)] TMd aMd, [global::System.Runtime.InteropServices.DefaultParameterValue(-1)] int aIndexListRow) {
        if(FModelManager != null) {
            if(aMd == null) {
                aMd = this;
            }
            FModelManager.FObserverList.NotifyObservers(GetAddress(),new TObserverMessage(aEvent,aMd.GetAddress(aIndexListRow),""));
        }
    }
    public void NotifyAllObserversOnModels(TObserverEvent ObserverEvent) {
        if(FModelManager != null) {
            FModelManager.FObserverList.NotifyObserversOnModels(this,ObserverEvent);
        }
    }
    /// <summary>
    /// Address is a string from GetAsString, as captured by DeleteModel and RemoveModel before the
    /// child leaves the list.
    /// </summary>
    public void NotifyObserversUnderAddress([System.Runtime.InteropServices.In] string Address, TObserverEvent ObserverEvent) {
        if(FModelManager != null) {
            FModelManager.FObserverList.NotifyObserversUnderAddress(Address,ObserverEvent);
        }
    }
    /// <summary>
    /// Creates an empty extender list on the first lookup, so the null check that follows always
    /// finds a list.
    /// </summary>
    public IMvExtender FindExtender([System.Runtime.InteropServices.In] string UniqueExtenderId) {
        IMvExtender result;
        if(FExtenderList == null) {
            FExtenderList = new TMvExtenderList(this);
        }
        if(FExtenderList != null) {
            result = FExtenderList.FindExtender(UniqueExtenderId);
        } else {
            result = null;
        }
        return result;
    }
    public IMvExtender AddExtender(IMvExtender MvExtender) {
        IMvExtender result;
        if(FExtenderList == null) {
            FExtenderList = new TMvExtenderList(this);
        }
        result = FExtenderList.Add(MvExtender);
        return result;
    }
    /// <summary>
    /// Exchanges the extender list references of two models; each list object moves as it is.
    /// </summary>
    public void SwapExtenderList(TMd Md) {
        TMvExtenderList TmpList;
        TmpList = FExtenderList;
        FExtenderList = Md.FExtenderList;
        Md.FExtenderList = TmpList;
    }
    /// <summary>
    /// Moves every extender from Md into this model by taking index 0 until Md's list is empty; Md
    /// keeps its now empty list. Nothing happens when Md has no list.
    /// </summary>
    public void GetModelsExtenders(TMd Md) {
        if(Md.FExtenderList != null) {
            if(FExtenderList == null) {
                FExtenderList = new TMvExtenderList(this);
            }
            while(Md.FExtenderList.Count > 0) {
                FExtenderList.Add(Md.FExtenderList.Extract(0));
            }
        }
    }
    /// <summary>
    /// Base defaults: an unknown address type and empty or zero values; subclasses that hold a
    /// value can override these.
    /// </summary>
    public virtual IxreVo.TAddressType GetAddressType() {
        return IxreVo.TAddressType.atUnknown;
    }
    public virtual bool ValueAsBoolean() {
        return false;
    }
    public virtual int ValueAsInteger() {
        return 0;
    }
    public virtual double ValueAsFloat() {
        return 0;
    }
    public virtual string ValueAsString() {
        return "";
    }
    public virtual Borland.Delphi.TDateTime ValueAsDateTime() {
        return 0;
    }
    /// <summary>
    /// Self is not used; both helpers work only on the XML nodes passed in.
    /// </summary>
    public static void AppendTextNode(MetaClass Self, Borland.Vcl.IXMLNode Parent, string TagName, string Value) {
        Borland.Vcl.IXMLNode Node;
        Node = Parent.AddChild(TagName, -1);
        Node.SetText(Value);
    }
    /// <summary>
    /// Gives an empty string when the parent is null, the child element is missing, or it is not a
    /// text element.
    /// </summary>
    public static string ChildTextValue(MetaClass Self, Borland.Vcl.IXMLNode ParentNode, [System.Runtime.InteropServices.In] string ElementName) {
        string result;
        Borland.Vcl.IXMLNode Node;
        result = "";
        if(ParentNode != null) {
            Node = (ParentNode.GetChildNodes()).FindNode(ElementName);
            if((Node != null) && (Node.GetIsTextElement())) {
                result = Node.GetText();
            }
        }
        return result;
    }
    /// <summary>
    /// Swaps the child lists of two models, then points each child at its new owner. Assigning each
    /// model's manager to itself runs SetModelManager, which pushes that manager down to the
    /// children just received.
    /// </summary>
    public static void SwapModelList(MetaClass Self, TMd Md1, TMd Md2) {
        Borland.Vcl.TObjectList I1;
        int I;
        I1 = Md1.FModelList;
        Md1.FModelList = Md2.FModelList;
        Md2.FModelList = I1;
        int tempU319359;
        tempU319359 = Md1.ModelCount() - 1;
        for(I = 0; I <= tempU319359; I++) {
            Md1.GetModel(I).Owner = Md1;
        }
        int tempU329290;
        tempU329290 = Md2.ModelCount() - 1;
        for(I = 0; I <= tempU329290; I++) {
            Md2.GetModel(I).Owner = Md2;
        }
        Md1.ModelManager = Md1.ModelManager;
        Md2.ModelManager = Md2.ModelManager;
    }
    public enum TMdFlag : byte {
        None = 0
    }
    /// <summary>
    /// Read-only property; ChangeId is the way to change it after construction.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string Id {
        get {
            return FId;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TModelManager ModelManager {
        get {
            return FModelManager;
        }
        set {
            SetModelManager(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public bool Lock {
        get {
            return FLock;
        }
        set {
            SetLock(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public string Caption {
        get {
            return GetCaption();
        }
        set {
            SetCaption(value);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public bool OkToWrite {
        get {
            return FOkToWrite;
        }
        set {
            FOkToWrite = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TMd Owner {
        get {
            return FOwner;
        }
        set {
            FOwner = value;
        }
    }
    [System.ComponentModel.Browsable(false)]
    public bool Changed {
        get {
            return FChanged;
        }
        set {
            SetChanged(value);
        }
    }
    /// <summary>
    /// Read-only indexer exposed under the name Extenders.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Extenders")]
    [System.ComponentModel.Browsable(false)]
    public IMvExtender this[int I]  {
        get {
            return GetExtender(I);
        }
    }
    [System.ComponentModel.Browsable(false)]
    public int ExtenderCount {
        get {
            return GetExtenderCount();
        }
    }
    [System.ComponentModel.Browsable(false)]
    public TModelStatusSet ModelStatusSet {
        get {
            return FModelStatusSet;
        }
        set {
            FModelStatusSet = value;
        }
    }
    /// <summary>
    /// Synchronized accessors, so the handler is read and written under this object's lock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TModelChangeEvent get_OnChanged() {
        return FOnChanged;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnChanged(TModelChangeEvent Value) {
        FOnChanged = Value;
    }
    /// <summary>
    /// The add accessor stores value in place of any earlier handler, and remove clears the field
    /// whatever handler is given.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public event TModelChangeEvent OnChanged {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            this.set_OnChanged(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            this.set_OnChanged(null);
        }
    }
    /// <summary>
    /// The same object-helper forwarders as in TRegisteredModels.
    /// </summary>
    public void Free() {
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi._TClass))]
    public Borland.Delphi._TClass ClassType() {
        return Borland.Delphi.TObjectHelper.ClassType(this) as Borland.Delphi._TClass;
    }
    public static string ClassName(MetaClass Self) {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name) {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [return: global::Borland.Delphi.TAliasType(typeof(Borland.Delphi._TClass))]
    public static Borland.Delphi._TClass ClassParent(MetaClass Self) {
        return Borland.Delphi.TObjectHelper.ClassParent(Self) as Borland.Delphi._TClass;
    }
    public static System.Type ClassInfo(MetaClass Self) {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    public static bool InheritsFrom(MetaClass Self, Borland.Delphi._TClass AClass) {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName) {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
    public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref Object Message) {
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
}
#endregion TMd
}
