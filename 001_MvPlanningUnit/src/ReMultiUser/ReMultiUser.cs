namespace ReMultiUser
{
  using System;
  using System.ComponentModel;
  using System.Reflection;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

                      
  [TUnitName("ReMultiUser")]
  public class TAccessItem : IDisposable
  {
    internal TAccessManager FOwner;
    internal string FTopicName = "";
    internal string FTopicGuid = "";
    internal string FUserName = "";
    internal string FUserGuid = "";
    internal bool FNewItem = false;
    internal bool FRemoved = false;
    protected internal bool Disposed_ = false;
    
    /// <summary>
    /// The item adds itself to the owner's list before its fields are set, so AOwner must not be
    /// null, and the owner holds every item that exists.
    /// </summary>
    public TAccessItem(TAccessManager AOwner, string ATopicName, string ATopicGuid, string AUserName, string AUserGuid) : base() {
      FOwner = AOwner;
      FOwner.InternalAdd(this);
      FTopicName = ATopicName;
      FTopicGuid = ATopicGuid;
      FUserName = AUserName;
      FUserGuid = AUserGuid;
    }
    
    
    /// <summary>
    /// Takes the item out of its owner's list only once; later calls do nothing.
    /// </summary>
    public virtual void Dispose() {
      if (!Disposed_)
      {
        FOwner.InternalRemove(this);
        Disposed_ = true;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string TopicName
    {
      get
      {
        return FTopicName;
      }
      set
      {
        FTopicName = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string TopicGuid
    {
      get
      {
        return FTopicGuid;
      }
      set
      {
        FTopicGuid = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string UserName
    {
      get
      {
        return FUserName;
      }
      set
      {
        FUserName = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string UserGuid
    {
      get
      {
        return FUserGuid;
      }
      set
      {
        FUserGuid = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public bool NewItem
    {
      get
      {
        return FNewItem;
      }
      set
      {
        FNewItem = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public bool Removed
    {
      get
      {
        return FRemoved;
      }
      set
      {
        FRemoved = value;
      }
      
    }
    
    /// <summary>
    /// Disposes of the instance.
    /// </summary>
    public void Free() {TObjectHelper.Free(this);}

    /// <summary>
    /// Returns a reference to the runtime class.
    /// </summary>
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() {return TObjectHelper.ClassType(this);}

    /// <summary>
    /// Returns the name of the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string ClassName(ej Self) {return TObjectHelper.ClassName((TClass)(object)Self);}

    /// <summary>
    /// Returns true if the passed name maps to the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool ClassNameIs(ej Self, [In] string Name) {return TObjectHelper.ClassNameIs((TClass)(object)Self, Name);}

    /// <summary>
    /// Returns a reference to the parent runtime class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
[return: TAliasType(typeof(TClass))]
public static TClass ClassParent(ej Self) {return TObjectHelper.ClassParent((TClass)(object)Self);}

    /// <summary>
    /// Low-level method that returns a pointer to the requested class info.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static Type ClassInfo(ej Self) {return TObjectHelper.ClassInfo((TClass)(object)Self);}

    /// <summary>
    /// Returns true if a certain runtime class is identical to or a parent of another class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool InheritsFrom(ej Self, TClass AClass) {return TObjectHelper.InheritsFrom((TClass)(object)Self, AClass);}

    /// <summary>
    /// Returns info about a member given a member name.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static MemberInfo MethodAddress(ej Self, [In] string AName) {return TObjectHelper.MethodAddress((TClass)(object)Self, AName);}

    /// <summary>
    /// Returns the method name assigned to the given pointer.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string MethodName(ej Self, MemberInfo ACode) {return TObjectHelper.MethodName((TClass)(object)Self, ACode);}

    /// <summary>
    /// Returns the address of a field.
    /// </summary>
public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}

    /// <summary>
    /// Runtime dispatch mechanism.
    /// </summary>
public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}

    /// <summary>
    /// Represents a forward declared alias handle to the Delphi class ReMultiUser.TAccessItem.
    /// </summary>
    [TUnitName("ReMultiUser"), TClass(AssocFlags.Implements, typeof(System.IDisposable))]
    public class ej {}
    
    static TAccessItem() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);}
    
  }
  
  [TUnitName("ReMultiUser")]
  public class TAccessManager : IDisposable
  {
    /// <summary>
    /// Holds every TAccessItem created for this manager. Items are removed from it only by freeing
    /// them, and never by changing their fields.
    /// </summary>
    internal TList FItems = new Borland.Vcl.TList();
    internal string FShareGuid = "";
    internal string FOwnerGuid = "";
    internal string FOriginalFileName = "";
    internal TDateTime FShareDate = (TDateTime) 0;
    protected internal bool Disposed_ = false;
    
    internal int GetCount()
    {
      return FItems.Count;
    }
    
    
    internal TAccessItem GetItem(int Index)
    {
      return FItems.get_Items(Index) as TAccessItem;
    }
    
    
    protected internal void InternalAdd(TAccessItem Item)
    {
      FItems.Add(Item);
    }
    
    
    protected internal void InternalRemove(TAccessItem Item)
    {
      FItems.Remove(Item);
    }
    
    public TAccessManager() : base() {
    }
    
    
    /// <summary>
    /// The items are freed before the list that holds them, because each free removes its item from
    /// FItems.
    /// </summary>
    public virtual void Dispose() {
      if (!Disposed_)
      {
        Clear();
        FItems.Free();
        Disposed_ = true;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int Count
    {
      get
      {
        return GetCount();
      }
      
    }
    
    
    [System.Runtime.CompilerServices.IndexerName("Items"), System.ComponentModel.Browsable(false)]
    public TAccessItem this[int Index]
    {
      get
      {
        return GetItem(Index);
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string OriginalFileName
    {
      get
      {
        return FOriginalFileName;
      }
      set
      {
        FOriginalFileName = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string OwnerGuid
    {
      get
      {
        return FOwnerGuid;
      }
      set
      {
        FOwnerGuid = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public string ShareGuid
    {
      get
      {
        return FShareGuid;
      }
      set
      {
        FShareGuid = value;
      }
      
    }
    
    
    [System.ComponentModel.Browsable(false)]
    public TDateTime ShareDate
    {
      get
      {
        return FShareDate;
      }
      set
      {
        FShareDate = value;
      }
      
    }
    
    
    /// <summary>
    /// Returns a new item with empty topic and user fields, which is already in the list; the
    /// caller fills in the fields.
    /// </summary>
    public TAccessItem Add()
    {
      return new TAccessItem(this, "", "", "", "");
    }
    
    
    /// <summary>
    /// Always frees the item at index 0, because each free takes that item out of the list and
    /// moves the rest down.
    /// </summary>
    public void Clear()
    {
      while (Count > 0) this[0].Free();
    }
    
    
    public bool FileShared()
    {
      return (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ShareGuid, "") != 0);
    }
    
    
    /// <summary>
    /// Returns the first item whose TopicGuid matches exactly, or null if none does; later
    /// duplicates are never found.
    /// </summary>
    public TAccessItem Find(string ATopicGuid)
    {
      int i;
      int Fin;
      TAccessItem Find_ = null;
      int start = 0;
      Fin = Count - 1;
      i = start;
      if (Fin >= i)
      {
        Fin++;
        do 
        {
          if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this[i].TopicGuid, ATopicGuid) == 0)
          {
            Find_ = this[i];
            break;
          };
          i++;
        }
        while (i != Fin);
      };
      return Find_;
    }
    
    
    /// <summary>
    /// An added item keeps an empty TopicGuid, so the caller must set it, or a later Find on the
    /// same guid adds yet another item.
    /// </summary>
    public TAccessItem FindOrAdd(string ATopicGuid)
    {
      TAccessItem FindOrAdd_ = Find(ATopicGuid);
      if (FindOrAdd_ == null) FindOrAdd_ = Add();
      return FindOrAdd_;
    }
    
    
    /// <summary>
    /// An unshared file, meaning one with an empty ShareGuid, allows everything. A shared file
    /// allows a topic only if its item belongs to AUserGuid or is marked NewItem, so a topic with
    /// no item is refused.
    /// </summary>
    public bool HasAccess(string ATopicGuid, string AUserGuid)
    {
      TAccessItem ai;
      bool HasAccess_;
      if (!FileShared()) HasAccess_ = true; else
      {
        HasAccess_ = false;
        ai = Find(ATopicGuid);
        if (ai != null)
        {
          if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ai.UserGuid, AUserGuid) == 0) || ai.NewItem) HasAccess_ = true;
        }
      };
      return HasAccess_;
    }
    
    
    public bool HasAccess(string ATopicGuid)
    {
      return HasAccess(ATopicGuid, FOwnerGuid);
    }
    
    
    /// <summary>
    /// Unlike the guid overload, the index must be valid even when the file is not shared, except
    /// that the unshared case returns before any indexing.
    /// </summary>
    public bool HasAccess(int Index, string AUserGuid)
    {
      if (!FileShared()) return true; else
        return ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this[Index].UserGuid, AUserGuid) == 0) || this[Index].NewItem);
    }
    
    
    /// <summary>
    /// Checks against the owner's guid, and NewItem also grants access.
    /// </summary>
    public bool HasAccess(int Index)
    {
      return (HasAccess(Index, FOwnerGuid) || this[Index].NewItem);
    }
    
    
    public void Remove(TAccessItem Item)
    {
      Item.Free();
    }
    
    
    /// <summary>
    /// Disposes of the instance.
    /// </summary>
    public void Free() {TObjectHelper.Free(this);}

    /// <summary>
    /// Returns a reference to the runtime class.
    /// </summary>
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() {return TObjectHelper.ClassType(this);}

    /// <summary>
    /// Returns the name of the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string ClassName(ek Self) {return TObjectHelper.ClassName((TClass)(object)Self);}

    /// <summary>
    /// Returns true if the passed name maps to the class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool ClassNameIs(ek Self, [In] string Name) {return TObjectHelper.ClassNameIs((TClass)(object)Self, Name);}

    /// <summary>
    /// Returns a reference to the parent runtime class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
[return: TAliasType(typeof(TClass))]
public static TClass ClassParent(ek Self) {return TObjectHelper.ClassParent((TClass)(object)Self);}

    /// <summary>
    /// Low-level method that returns a pointer to the requested class info.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static Type ClassInfo(ek Self) {return TObjectHelper.ClassInfo((TClass)(object)Self);}

    /// <summary>
    /// Returns true if a certain runtime class is identical to or a parent of another class.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static bool InheritsFrom(ek Self, TClass AClass) {return TObjectHelper.InheritsFrom((TClass)(object)Self, AClass);}

    /// <summary>
    /// Returns info about a member given a member name.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static MemberInfo MethodAddress(ek Self, [In] string AName) {return TObjectHelper.MethodAddress((TClass)(object)Self, AName);}

    /// <summary>
    /// Returns the method name assigned to the given pointer.
    /// </summary>
    [TMethod(AssocFlags.StaticMethod)]
public static string MethodName(ek Self, MemberInfo ACode) {return TObjectHelper.MethodName((TClass)(object)Self, ACode);}

    /// <summary>
    /// Returns the address of a field.
    /// </summary>
public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}

    /// <summary>
    /// Runtime dispatch mechanism.
    /// </summary>
public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}

    /// <summary>
    /// Represents a forward declared alias handle to the Delphi class ReMultiUser.TAccessManager.
    /// </summary>
    [TUnitName("ReMultiUser"), TClass(AssocFlags.Implements, typeof(System.IDisposable))]
    public class ek {}
    
    static TAccessManager() {System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);}
    
  }
}
