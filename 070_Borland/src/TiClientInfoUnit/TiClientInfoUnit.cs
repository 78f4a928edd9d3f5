/*
 * Keeps the per-client state a caller builds up: a person id, service id and period id, plus three
 * lists of small key/value records held by the client object. These map stage id to status id, and
 * phone-number and address types to id strings. Each list is searched linearly by key; AddStageId
 * and the phone and address setters update an existing entry or append a new one, so a key entered
 * only through them appears once. Reads of missing keys return 0 or an empty string rather than
 * failing, and Dispose frees the three lists.
 */
namespace TiClientInfoUnit {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using Borland.Vcl;

    [TUnitName("TiClientInfoUnit")]
    public partial class TTiClientInfo : IDisposable {
      /// <summary>
      /// Holds TStageId records in insertion order, which GetStageIdAndStatusId exposes by
      /// position.
      /// </summary>
      internal TObjectList FStageIds;
      internal TObjectList FAddressIds;
      internal TObjectList FPhoneNumberIds;
      internal string FPersonId;
      internal int FServiceId;
      internal string FPeriodId;
      /// <summary>
      /// Set by Dispose so that a repeated Dispose does not free the lists again.
      /// </summary>
      protected internal bool Disposed_;
      
      /// <summary>
      /// All three lists exist from construction, so the lookup and add methods never meet a null
      /// list before Dispose.
      /// </summary>
      public TTiClientInfo() : base() {
        this.FStageIds = new TObjectList();
        this.FAddressIds = new TObjectList();
        this.FPhoneNumberIds = new TObjectList();
      }
      
      public virtual void Dispose() {
        if (!(this.Disposed_)) {
          this.FPhoneNumberIds.Free();
          this.FAddressIds.Free();
          this.FStageIds.Free();
          this.Disposed_ = true;
        }
      }
      
      internal int GetStageIdCount() {
        return this.FStageIds.Count;
      }
      
      /// <summary>
      /// Scans from the last entry back to the first and returns the index of the match, or -1.
      /// When nothing matches, the final decrement leaves index at -1, and an empty list starts at
      /// -1 and skips the loop. Example: with stage ids [5, 7, 9] and aStageId 7, index 2 is
      /// checked first, then 1 matches and 1 is returned.
      /// </summary>
      internal int FindStageId(int aStageId) {
        {
          int index = this.FStageIds.Count - 1;
          if (index >= 0) do {
            if ((this.FStageIds[index] as TStageId).FStageId == aStageId) {
              break;
            }
            index--;
          } while (index >= 0);
          return index;
        }
      }
      
      /// <summary>
      /// Returns 0 for an unknown stage, so a caller cannot tell a missing stage from one stored
      /// with status 0.
      /// </summary>
      public int GetStatusId(int aStageId) {
        int result = 0;
        int index = this.FindStageId(aStageId);
        if (index != -1) result = (this.FStageIds[index] as TStageId).FStatusId;
        return result;
      }
      
      /// <summary>
      /// Only changes an existing entry; an unknown stage id is ignored, unlike AddStageId, which
      /// appends it.
      /// </summary>
      public void SetStatusId(int aStageId, int aStatusId) {
        int index = this.FindStageId(aStageId);
        if (index != -1) {
          (this.FStageIds[index] as TStageId).FStatusId = aStatusId;
        }
      }
      
      /// <summary>
      /// Upsert: a new stage id is appended with its status, and an existing one keeps its place
      /// and only gets the new status, which keeps stage ids unique in the list.
      /// </summary>
      public void AddStageId(int aStageId, int aStatusId) {
        int index = this.FindStageId(aStageId);
        if (index == -1) this.FStageIds.Add(new TStageId(aStageId, aStatusId)); else {
          (this.FStageIds[index] as TStageId).FStatusId = aStatusId;
        }
      }
      
      /// <summary>
      /// Removes the stage's entry by its list index; an unknown stage id does nothing.
      /// </summary>
      public void DelStageId(int aStageId) {
        int index = this.FindStageId(aStageId);
        if (index != -1) this.FStageIds.Delete(index);
      }
      
      /// <summary>
      /// Lets callers walk all stages by position from 0 to StageIdCount - 1. InRange is inclusive,
      /// so with two entries indexes 0 and 1 succeed and 2 returns false; with an empty list the
      /// range is 0..-1 and every index fails. Both out values are set to 0 first, so they are
      /// defined even on failure.
      /// </summary>
      public bool GetStageIdAndStatusId(int aIndex, out int aStageId, out int aStatusId) {
        bool result = Borland.Vcl.Units.Math.InRange(aIndex, 0, this.FStageIds.Count - 1);
        aStageId = 0;
        aStatusId = 0;
        if (result) {
          aStageId = (this.FStageIds[aIndex] as TStageId).FStageId;
          aStatusId = (this.FStageIds[aIndex] as TStageId).FStatusId;
        }
        return result;
      }
      
      /// <summary>
      /// Forward scan returning the first entry whose type matches, or -1 if none does or the list
      /// is empty; last is raised to Count so indexes 0 through Count - 1 are checked.
      /// </summary>
      internal int FindPhoneNumberIndex(int aType) {
        int index, last, found = -1;
        int first = 0;
        last = this.FPhoneNumberIds.Count - 1;
        index = first;
        if (last >= index) {
          last += 1;
          do {
            if ((this.FPhoneNumberIds[index] as TPhoneNumberId).FType == aType) {
              found = index;
              break;
            }
            index++;
          } while (index != last);
        }
        return found;
      }
      
      /// <summary>
      /// Same forward scan as FindPhoneNumberIndex, over the address list.
      /// </summary>
      internal int FindAddressIndex(int aType) {
        int index, last, found = -1;
        int first = 0;
        last = this.FAddressIds.Count - 1;
        index = first;
        if (last >= index) {
          last += 1;
          do {
            if ((this.FAddressIds[index] as TAddressId).FType == aType) {
              found = index;
              break;
            }
            index++;
          } while (index != last);
        }
        return found;
      }
      
      /// <summary>
      /// An unknown type yields an empty string, which cannot be told apart from a stored empty id.
      /// </summary>
      internal string GetPhoneNumberId(int aType) {
        int index = this.FindPhoneNumberIndex(aType);
        if (index != -1) return (this.FPhoneNumberIds[index] as TPhoneNumberId).FId; else return "";
      }
      
      /// <summary>
      /// Phone ids are reached through this get_/set_ accessor pair, since the class's int-keyed
      /// indexer serves address ids.
      /// </summary>
      [SpecialName]
      public string get_PhoneNumberId(int aType) {
        return this.GetPhoneNumberId(aType);
      }
      
      [SpecialName]
      public void set_PhoneNumberId(int aType, [In] string Value) {
        this.SetPhoneNumberId(aType, Value);
      }
      
      /// <summary>
      /// Upsert by type: an existing entry gets the new id in place, otherwise a new record is
      /// appended. Assigning an empty string stores it rather than removing the entry.
      /// </summary>
      internal void SetPhoneNumberId(int aType, [In] string Value) {
        int index = this.FindPhoneNumberIndex(aType);
        if (index != -1) {
          (this.FPhoneNumberIds[index] as TPhoneNumberId).FId = Value;
        } else {
          this.FPhoneNumberIds.Add(new TPhoneNumberId(aType, Value));
        }
      }
      
      internal string GetAddressId(int aType) {
        int index = this.FindAddressIndex(aType);
        if (index != -1) return (this.FAddressIds[index] as TAddressId).FId; else return "";
      }
      
      /// <summary>
      /// Same upsert as SetPhoneNumberId, applied to the address list.
      /// </summary>
      internal void SetAddressId(int aType, [In] string Value) {
        int index = this.FindAddressIndex(aType);
        if (index != -1) {
          (this.FAddressIds[index] as TAddressId).FId = Value;
        } else {
          this.FAddressIds.Add(new TAddressId(aType, Value));
        }
      }
      
      /// <summary>
      /// IndexerName gives this indexer the name AddressId in .NET metadata. In C# it is used as
      /// client[aType], reading an empty string for an unknown type and adding the type on first
      /// assignment.
      /// </summary>
      [IndexerName("AddressId")]
      [Browsable(false)]
      public string this[int aType] {
        get {
          return this.GetAddressId(aType);
        }
        set {
          this.SetAddressId(aType, value);
        }
      }
      
      /// <summary>
      /// Upper bound for GetStageIdAndStatusId: valid positions run from 0 to StageIdCount - 1.
      /// </summary>
      [Browsable(false)]
      public int StageIdCount {
        get {
          return this.GetStageIdCount();
        }
      }
      
      [Browsable(false)]
      public string PersonId {
        get {
          return this.FPersonId;
        }
        set {
          this.FPersonId = value;
        }
      }
      
      [Browsable(false)]
      public string PeriodId {
        get {
          return this.FPeriodId;
        }
        set {
          this.FPeriodId = value;
        }
      }
      
      [Browsable(false)]
      public int ServiceId {
        get {
          return this.FServiceId;
        }
        set {
          this.FServiceId = value;
        }
      }
      
      /// <summary>
      /// This and the following members forward TObject-style calls to TObjectHelper, passing this
      /// instance or the metaclass Self.
      /// </summary>
      public object FieldAddress(string AName) {
        return TObjectHelper.FieldAddress(this, AName);
      }

      [TMethod(4)]
      public static System.Reflection.MemberInfo MethodAddress(TTiClientInfo.MetaClass Self, string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethod(4)]
      public static string MethodName(TTiClientInfo.MetaClass Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public void Free() {
        TObjectHelper.Free(this);
      }
      [return: TAliasType(typeof(TClass))]
      public TClass ClassType() {
        return TObjectHelper.ClassType(this);
      }
      public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
      }

      [TMethod(4)]
      public static string ClassName(TTiClientInfo.MetaClass Self) {
        return TObjectHelper.ClassName(Self);
      }

      [TMethod(4)]
      public static bool ClassNameIs(TTiClientInfo.MetaClass Self, string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TTiClientInfo.MetaClass Self) {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4)]
      public static System.Type ClassInfo(TTiClientInfo.MetaClass Self) {
        return TObjectHelper.ClassInfo(Self);
      }
      [TMethod(4)]
      public static bool InheritsFrom(TTiClientInfo.MetaClass Self, TClass AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }
    }
    
    internal partial class TStageId {
      /// <summary>
      /// Stage key that TTiClientInfo finds records by; of the two fields, only FStatusId is
      /// reassigned there.
      /// </summary>
      internal int FStageId;
      /// <summary>
      /// Overwritten in place by SetStatusId and AddStageId when the stage already exists.
      /// </summary>
      internal int FStatusId;
      
      public TStageId(int aStageId, int aStatusId) : base() {
        this.FStageId = aStageId;
        this.FStatusId = aStatusId;
      }
      
      public object FieldAddress(string AName) {
        return TObjectHelper.FieldAddress(this, AName);
      }

      [TMethod(4)]
      public static System.Reflection.MemberInfo MethodAddress(TStageId.MetaClass Self, string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethod(4)]
      public static string MethodName(TStageId.MetaClass Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public void Free() {
        TObjectHelper.Free(this);
      }
      [return: TAliasType(typeof(TClass))]
      public TClass ClassType() {
        return TObjectHelper.ClassType(this);
      }
      public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
      }

      [TMethod(4)]
      public static string ClassName(TStageId.MetaClass Self) {
        return TObjectHelper.ClassName(Self);
      }

      [TMethod(4)]
      public static bool ClassNameIs(TStageId.MetaClass Self, string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TStageId.MetaClass Self) {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4)]
      public static System.Type ClassInfo(TStageId.MetaClass Self) {
        return TObjectHelper.ClassInfo(Self);
      }
      [TMethod(4)]
      public static bool InheritsFrom(TStageId.MetaClass Self, TClass AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }
    }
    
    internal partial class TPhoneNumberId {
      /// <summary>
      /// Lookup key for FindPhoneNumberIndex; FId is the value the phone-number accessors read and
      /// overwrite.
      /// </summary>
      internal int FType;
      internal string FId;
      
      public TPhoneNumberId(int aType, string aId) : base() {
        this.FType = aType;
        this.FId = aId;
      }
      
      public object FieldAddress(string AName) {
        return TObjectHelper.FieldAddress(this, AName);
      }

      [TMethod(4)]
      public static System.Reflection.MemberInfo MethodAddress(TPhoneNumberId.MetaClass Self, string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethod(4)]
      public static string MethodName(TPhoneNumberId.MetaClass Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public void Free() {
        TObjectHelper.Free(this);
      }
      [return: TAliasType(typeof(TClass))]
      public TClass ClassType() {
        return TObjectHelper.ClassType(this);
      }
      public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
      }

      [TMethod(4)]
      public static string ClassName(TPhoneNumberId.MetaClass Self) {
        return TObjectHelper.ClassName(Self);
      }

      [TMethod(4)]
      public static bool ClassNameIs(TPhoneNumberId.MetaClass Self, string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TPhoneNumberId.MetaClass Self) {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4)]
      public static System.Type ClassInfo(TPhoneNumberId.MetaClass Self) {
        return TObjectHelper.ClassInfo(Self);
      }
      [TMethod(4)]
      public static bool InheritsFrom(TPhoneNumberId.MetaClass Self, TClass AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }
    }
    
    internal partial class TAddressId {
      /// <summary>
      /// Lookup key for FindAddressIndex; FId is the value the AddressId indexer reads and
      /// overwrites.
      /// </summary>
      internal int FType;
      internal string FId;
      
      public TAddressId(int aType, string aId) : base() {
        this.FType = aType;
        this.FId = aId;
      }
      
      public object FieldAddress(string AName) {
        return TObjectHelper.FieldAddress(this, AName);
      }

      [TMethod(4)]
      public static System.Reflection.MemberInfo MethodAddress(TAddressId.MetaClass Self, string AName) {
        return TObjectHelper.MethodAddress(Self, AName);
      }

      [TMethod(4)]
      public static string MethodName(TAddressId.MetaClass Self, System.Reflection.MemberInfo ACode) {
        return TObjectHelper.MethodName(Self, ACode);
      }

      public void Free() {
        TObjectHelper.Free(this);
      }
      [return: TAliasType(typeof(TClass))]
      public TClass ClassType() {
        return TObjectHelper.ClassType(this);
      }
      public void Dispatch(ref object Message) {
        TObjectHelper.Dispatch(this, ref Message);
      }

      [TMethod(4)]
      public static string ClassName(TAddressId.MetaClass Self) {
        return TObjectHelper.ClassName(Self);
      }

      [TMethod(4)]
      public static bool ClassNameIs(TAddressId.MetaClass Self, string Name) {
        return TObjectHelper.ClassNameIs(Self, Name);
      }

      [TMethod(4)]
      [return: TAliasType(typeof(TClass))]
      public static TClass ClassParent(TAddressId.MetaClass Self) {
        return TObjectHelper.ClassParent(Self);
      }

      [TMethod(4)]
      public static System.Type ClassInfo(TAddressId.MetaClass Self) {
        return TObjectHelper.ClassInfo(Self);
      }
      [TMethod(4)]
      public static bool InheritsFrom(TAddressId.MetaClass Self, TClass AClass) {
        return TObjectHelper.InheritsFrom(Self, AClass);
      }
    }
}
