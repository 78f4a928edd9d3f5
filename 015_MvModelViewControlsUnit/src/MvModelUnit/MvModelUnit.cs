/*
 * Keeps a registry of observers keyed by model address and routes change notifications to them; it
 * also defines the slash-separated address type those keys use. TObserverList holds one
 * TObserverOnAddress per distinct address string, and each of those holds TObserverObject entries
 * pairing an observer with an AndAllChildren flag. Notifications reach exact-address entries in
 * full, and reach ancestor entries only for observers registered with AndAllChildren, using
 * TAddress.ChildOf to decide ancestry. TAddress parses paths into segments, where an indexed child
 * appears as a segment such as "items[3]". TIndLstMd reorders its child models and then notifies
 * everything under its own address.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace MvModelUnit
{
	namespace Units
	{
		public partial class MvModelUnit
		{
		}
	}
    [TUnitName("MvModelUnit")]
    public partial class TObserverList : IDisposable
    {
        /// <summary>
        /// One TObserverOnAddress per distinct address string; Add keeps this by merging into an
        /// existing entry found by Find, and Remove drops entries that become empty.
        /// </summary>
        internal Borland.Vcl.TObjectList FList;
        /// <summary>
        /// Guards Dispose so FList is freed at most once even if Dispose or Free is called
        /// repeatedly.
        /// </summary>
        protected internal bool Disposed_ = false;
        /// <summary>
        /// Linear search comparing the ordinal string form of each entry's address with that of
        /// Address; returns the first match, or null when none matches or the list is empty.
        /// </summary>
        internal TObserverOnAddress Find( IAddress Address)
        {
            TObserverOnAddress result = null;
            Int32 I = 0;
            string Addr = Address.GetAsString();
            Int32 FORUPPER = FList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                {
                    if (string.CompareOrdinal((((FList[I] as TObserverOnAddress).Address.GetAsString()) ?? ""), (Addr ?? "")) == 0)
                    {
                        result = FList[I] as TObserverOnAddress;
                        break;
                    }
                } while (I++ != FORUPPER);
            return result;
        }

        public TObserverList()
        {
            FList = new TObjectList();
        }
        public virtual void Dispose()
        {
            if (Disposed_ == false)
            {
                FList.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Registering a second observer on an address already present adds it to that entry rather
        /// than creating a new one, so Find never sees two entries with the same address string.
        /// </summary>
        public void Add( IAddress Address,  IObserver Observer, [Optional, DefaultParameterValue(false)] Boolean AndAllChildren)
        {
            TObserverOnAddress O = Find(Address);
            if (O is object)
                O.Add(Observer, AndAllChildren);
            else
                FList.Add(new TObserverOnAddress(Address, Observer, AndAllChildren));
        }

        /// <summary>
        /// Does nothing if the address was never registered; once the last observer is removed the
        /// whole entry is dropped, so no empty entries are left for notification loops to visit.
        /// </summary>
        public void Remove( IAddress Address,  IObserver Observer)
        {
            TObserverOnAddress O = Find(Address);
            if (O is object)
            {
                O.Remove(Observer);
                if (O.IsEmpty())
                    FList.Remove(O);
            }
        }

        /// <summary>
        /// Walks from the end so that Delete only shifts entries already visited. The exact address
        /// is always removed; with Recursive, entries whose address string begins with Address and
        /// is longer are removed too, e.g. Address "a" removes "a" and "a/b".
        /// </summary>
        public void RemoveUnderAddress( string Address,  Boolean Recursive)
        {
            Int32 I = FList.Count - 1;
            if (I >= 0)
            {
                while (true)
                {
                    string ModelAddress = (FList[I] as TObserverOnAddress).Address.GetAsString();
                    if (string.CompareOrdinal((ModelAddress ?? ""), (Address ?? "")) == 0)
                        FList.Delete(I);
                    else if (Recursive)
                        if ((Address ?? "").Length < (ModelAddress ?? "").Length)
                            if (string.CompareOrdinal(ModelAddress.Substring(0, (Address ?? "").Length), (Address ?? "")) == 0)
                                FList.Delete(I);
                    if (I-- == 0)
                        break;
                }
            }
        }

        public void Clear()
        {
            FList.Clear();
        }
        /// <summary>
        /// An entry whose address equals Address gets every observer notified. An entry with a
        /// shorter address that Address is a child of only notifies observers registered with
        /// AndAllChildren; e.g. a change at "a/b" reaches an observer on "a" only if it asked for
        /// all children.
        /// </summary>
        public void NotifyObservers( IAddress Address,  IObserverMessage Msg)
        {
            TObserverOnAddress ObserverOnAddress = null;
            string Addr = Address.GetAsString();
            Int32 I = 0, FORUPPER = FList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                {
                    ObserverOnAddress = FList[I] as TObserverOnAddress;
                    string ModelAddress = ObserverOnAddress.Address.GetAsString();
                    if (string.CompareOrdinal((ModelAddress ?? ""), (Addr ?? "")) == 0)
                        ObserverOnAddress.NotifyObservers(Msg);
                    else if ((ModelAddress ?? "").Length < (Addr ?? "").Length)
                        if (Address.ChildOf(ObserverOnAddress.Address) == true)
                            ObserverOnAddress.NotifyObserversWithAndAllChildrenSet(Msg);
                } while (I++ != FORUPPER);
        }

        /// <summary>
        /// Depth-first over the model tree: the model's own observers are notified before recursing
        /// into each child model in index order, and each message carries the address of the model
        /// it concerns.
        /// </summary>
        public void NotifyObserversOnModels( TMd Md,  TObserverEvent ObserverEvent)
        {
            IAddress Address = Md.GetAddress();
            NotifyObservers(Address, new TObserverMessage(ObserverEvent, Address, ""));
            Int32 I = 0;
            Int32 FORUPPER = Md.ModelCount() - 1
                , FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                    NotifyObserversOnModels(Md.GetModel(I), ObserverEvent);
                while (I++ != FORUPPER);
        }

        /// <summary>
        /// Selects entries by string prefix: every entry whose address string starts with Address,
        /// including the exact address, is notified, and an empty Address matches all entries. All
        /// observers of a selected entry are told, regardless of AndAllChildren, and the message
        /// carries that entry's own address.
        /// </summary>
        public void NotifyObserversUnderAddress( string Address,  TObserverEvent ObserverEvent)
        {
            TObserverOnAddress ObserverOnAddress = null;
            Int32 I = 0, FORUPPER = FList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                {
                    ObserverOnAddress = FList[I] as TObserverOnAddress;
                    string ModelAddress = ObserverOnAddress.Address.GetAsString();
                    if ((Address ?? "").Length <= (ModelAddress ?? "").Length)
                        if (string.CompareOrdinal((Address ?? ""), ((ModelAddress ?? "").Substring(0, (Address ?? "").Length) ?? "")) == 0)
                            ObserverOnAddress.NotifyObservers(new TObserverMessage(ObserverEvent, ObserverOnAddress.Address, ""));
                } while (I++ != FORUPPER);
        }

        /// <summary>
        /// Writes one line per registered address, each being the entry's GetAsString text followed
        /// by the two-character CrLf; the stream is freed in the finally block even if a write
        /// fails.
        /// </summary>
        public void SaveObserverList( string FileName)
        {
            TStream Files = new TFileStream(FileName, 65535);
            try
            {
                Int32 I = 0, FORUPPER = FList.Count - 1, FORVAR = I;
                if (FORUPPER >= FORVAR)
                    do
                    {
                        TObserverOnAddress OA = FList[I] as TObserverOnAddress;
                        string S = OA.GetAsString();
                        Files.Write(S[0], (S ?? "").Length);
                        Files.Write(MvTypes.CrLf[0], 2);
                    } while (I++ != FORUPPER);
            }
            finally
            {
                Files.Free();
            }
        }

        /// <summary>
        /// Free routes through Dispose, so the Disposed_ guard applies to it as well.
        /// </summary>
        public void Free()
        {
            ((System.IDisposable)this).Dispose();
        }

        /// <summary>
        /// This and the static members below only forward to TObjectHelper for the given class or
        /// instance.
        /// </summary>
        public TMetaClass ClassType()
        {
            return TObjectHelper.ClassType(this) as TMetaClass;
        }
        [TMethod(4u)]
        public static string ClassName(TMetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static Boolean ClassNameIs(TMetaClass Self,  string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        public static TMetaClass ClassParent(TMetaClass Self)
        {
            return TObjectHelper.ClassParent(Self) as TMetaClass;
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(TMetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static Boolean InheritsFrom(TMetaClass Self,  TMetaClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(TMetaClass Self,  string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(TMetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress( string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Makes sure the unit's static initialization has run before this type is first used; the
        /// other types here do the same.
        /// </summary>
        static TObserverList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }
    }

    [TUnitName("MvModelUnit")]
    public partial class TObserverOnAddress : IDisposable
    {
        /// <summary>
        /// The address all observers in FObserverList are attached to; owned by the caller, not
        /// freed in Dispose.
        /// </summary>
        internal IAddress FAddress;
        internal Borland.Vcl.TObjectList FObserverList;
        protected internal bool Disposed_ = false;
        /// <summary>
        /// Produces text such as "a/b ==&gt;&gt; {Grid [T,]}{Label [F,]}", one braced item per
        /// observer with T or F for its AndAllChildren flag.
        /// </summary>
        internal string GetAsString()
        {
            string result = (FAddress.GetAsString() + " ==>> ");
            Int32 I = 0;
            Int32 FORUPPER = FObserverList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                {
                    TObserverObject O = FObserverList[I] as TObserverObject;
                    string S = O.Observer.GetObserverName();
                    result = result + "{" + (S ?? "") + " [" + StrUtils.IfThen(O.AndAllChildren, "T,", "F,") + "]}";
                } while (I++ != FORUPPER);
            return result;
        }

        /// <summary>
        /// The constructor always adds the first observer, so a new entry is never empty.
        /// </summary>
        public TObserverOnAddress( IAddress Address,  IObserver Observer,  Boolean AndAllChildren)
        {
            FAddress = Address;
            FObserverList = new TObjectList();
            Add(Observer, AndAllChildren);
        }
        public virtual void Dispose()
        {
            if (Disposed_ == false)
            {
                FObserverList.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Does not look for an existing registration, so adding the same observer twice makes it
        /// notified twice until Remove clears both.
        /// </summary>
        public void Add( IObserver Observer,  Boolean AndAllChildren)
        {
            FObserverList.Add(new TObserverObject(Observer, AndAllChildren));
        }

        /// <summary>
        /// Compares by reference and scans backwards so Delete does not skip entries; every
        /// registration of that observer is removed, not only the first.
        /// </summary>
        public void Remove( IObserver Observer)
        {
            Int32 I = FObserverList.Count - 1;
            if (I >= 0)
            {
                do
                {
                    TObserverObject O = FObserverList[I] as TObserverObject;
                    if (O.Observer == Observer)
                        FObserverList.Delete(I);
                } while (I-- != 0);
            }
        }

        public Boolean IsEmpty()
        {
            return FObserverList.Count == 0;
        }

        /// <summary>
        /// Used for an exact-address change: every observer is called in registration order
        /// whatever its AndAllChildren flag.
        /// </summary>
        public void NotifyObservers( IObserverMessage Msg)
        {
            Int32 I = 0;
            Int32 FORUPPER = FObserverList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                    (FObserverList[I] as TObserverObject).Observer.Changed(Msg);
                while (I++ != FORUPPER);
        }

        /// <summary>
        /// Used when the change happened at a descendant address; observers that registered without
        /// AndAllChildren are skipped.
        /// </summary>
        public void NotifyObserversWithAndAllChildrenSet( IObserverMessage Msg)
        {
            Int32 I = 0, FORUPPER = FObserverList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                {
                    TObserverObject ObserverObject = FObserverList[I] as TObserverObject;
                    if (ObserverObject.AndAllChildren == true)
                        ObserverObject.Observer.Changed(Msg);
                } while (I++ != FORUPPER);
        }

        [Browsable(false)]
        public IAddress Address
        {
            get
            {
                return FAddress;
            }
        }

        public void Free()
        {
            ((System.IDisposable)this).Dispose();
        }

        public TMetaClass ClassType()
        {
            return TObjectHelper.ClassType(this) as TMetaClass;
        }
        [TMethod(4u)]
        public static string ClassName(TMetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static Boolean ClassNameIs(TMetaClass Self,  string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        public static TMetaClass ClassParent(TMetaClass Self)
        {
            return TObjectHelper.ClassParent(Self) as TMetaClass;
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(TMetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static Boolean InheritsFrom(TMetaClass Self,  TMetaClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(TMetaClass Self,  string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(TMetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress( string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TObserverOnAddress()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }
    }

    [TUnitName("MvModelUnit")]
    public partial class TObserverObject
    {
        /// <summary>
        /// Both fields are set once in the constructor and exposed read-only, so an entry's flag
        /// cannot change after registration.
        /// </summary>
        internal IObserver FObserver;
        internal Boolean FAndAllChildren;
        public TObserverObject( IObserver Observer,  Boolean AndAllChildren)
        {
            FObserver = Observer;
            FAndAllChildren = AndAllChildren;
        }

        [Browsable(false)]
        public IObserver Observer
        {
            get
            {
                return FObserver;
            }
        }

        [Browsable(false)]
        public Boolean AndAllChildren
        {
            get
            {
                return FAndAllChildren;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TMetaClass ClassType()
        {
            return TObjectHelper.ClassType(this) as TMetaClass;
        }
        [TMethod(4u)]
        public static string ClassName(TMetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static Boolean ClassNameIs(TMetaClass Self,  string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        public static TMetaClass ClassParent(TMetaClass Self)
        {
            return TObjectHelper.ClassParent(Self) as TMetaClass;
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(TMetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static Boolean InheritsFrom(TMetaClass Self,  TMetaClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(TMetaClass Self,  string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(TMetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress( string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TObserverObject()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }
    }

    [TUnitName("MvModelUnit")]
    public partial class TIndLstMd : TMd
    {
        /// <summary>
        /// Moves the child model at CurIndex to NewIndex, then, unless DoNotify is false, sends
        /// oeChanged to every observer registered at or under this list's address rather than only
        /// the moved item's, and marks the model as changed either way.
        /// </summary>
        public void Move( Int32 CurIndex,  Int32 NewIndex, [Optional, DefaultParameterValue(true)] Boolean DoNotify)
        {
            string Addr = GetModel(CurIndex).GetAddress().GetAsString();
            FModelList.Move(CurIndex, NewIndex);
            if (DoNotify)
                NotifyObserversUnderAddress(GetAddress().GetAsString(), TObserverEvent.oeChanged);
            Changed = true;
        }
        static TIndLstMd()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }
        public TIndLstMd( string Id) : base(Id)
        {
        }
        public TIndLstMd( string Id,  string Caption) : base(Id, Caption)
        {
        }
        [TIdentifier("CreateXml")]
        public TIndLstMd( IXMLNode ModelElement,  string FileVersion, [Optional, DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa dummy) : base(ModelElement, FileVersion, dummy)
        {
        }
        public TIndLstMd()
        {
        }
    }

    [TUnitName("MvModelUnit")]
    public partial class TAddress : IAddress, IDisposable
    {
        /// <summary>
        /// Path segments in order, without slashes; empty segments never appear because AddPath
        /// skips them.
        /// </summary>
        internal TStringList FPathList;
        protected internal bool Disposed_ = false;
        public TAddress()
        {
            FPathList = new TStringList();
        }
        /// <summary>
        /// A RelativeAddress starting with '/' replaces the base entirely; otherwise it is appended
        /// to BaseAddress's segments, e.g. base "a/b" with relative "c/d" gives "a/b/c/d", while
        /// relative "/x" gives "x".
        /// </summary>
        [TIdentifier("CreateRelative")]
        public TAddress( string BaseAddress,  string RelativeAddress, [Optional, DefaultParameterValue(TAddress.ce.Default)] TAddress.ce dummy) : this()
        {
            if ((RelativeAddress ?? "").Length > 0 && RelativeAddress[0] == '/')
                SetPath(RelativeAddress);
            else
            {
                SetPath(BaseAddress);
                if ((RelativeAddress ?? "").Length > 0)
                    AddPath(RelativeAddress);
            }
        }
        public virtual void Dispose()
        {
            if (Disposed_ == false)
            {
                FPathList.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Splits on '/' and appends each non-empty piece; leading, trailing and doubled slashes
        /// are ignored, so "/a//b/" adds "a" and "b".
        /// </summary>
        public void AddPath( string PathStr)
        {
            string SubPathStr = null;
            Int32 I = 0;
            while (string.CompareOrdinal((PathStr ?? ""), "") != 0)
            {
                I = PathStr.IndexOf('/') + 1;
                if (I > 0)
                {
                    if (I > 1)
                    {
                        SubPathStr = PathStr.Substring(0, I - 1);
                        FPathList.Add(SubPathStr);
                    }
                    PathStr = PathStr.Substring(I);
                }
                else
                {
                    FPathList.Add(PathStr);
                    PathStr = "";
                }
            }
        }

        /// <summary>
        /// If the first segment is a bare index such as "[2]", PathStr is prefixed onto it, giving
        /// "items[2]"; otherwise PathStr becomes a new first segment.
        /// </summary>
        public void AddFirstPathIndex( string PathStr)
        {
            string S = null;
            Boolean Prefixed = false;
            if (FPathList.Count > 0)
            {
                S = FPathList[0];
                if ((S ?? "").Length > 0 && FPathList[0][0] == '[')
                {
                    FPathList[0] = (PathStr + FPathList[0]);
                    Prefixed = true;
                }
            }
            if (!Prefixed)
                FPathList.Insert(0, PathStr);
        }

        /// <summary>
        /// Clears existing segments first, so the result depends only on PathStr.
        /// </summary>
        public void SetPath( string PathStr)
        {
            FPathList.Clear();
            AddPath(PathStr);
        }
        /// <summary>
        /// Joins segments with '/' and no leading slash; this string is the key used for matching
        /// in TObserverList, so two addresses compare equal exactly when their segments do.
        /// </summary>
        public string GetAsString()
        {
            string result = "";
            Int32 I = 0, FORUPPER = FPathList.Count - 1, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                {
                    if (I != 0)
                        result = (result + "/" + FPathList[I]);
                    else
                        result = FPathList[I];
                } while (I++ != FORUPPER);
            return result;
        }

        public string GetAddressPathIndex( Int32 I)
        {
            return FPathList[I];
        }

        /// <summary>
        /// With fewer parent segments, all parent segments must equal the child's leading ones, so
        /// "a" is a parent of "a/b/c". With equal counts, all but the last must match and the
        /// child's last segment must be the parent's last plus an index, e.g. "a/items" is a parent
        /// of "a/items[3]". An identical address is not its own child.
        /// </summary>
        public Boolean ChildOf( IAddress Parent)
        {
            Boolean result = false;
            Int32 I = 0;
            if (Parent.PathIndexCount() <= PathIndexCount())
            {
                if (Parent.PathIndexCount() == PathIndexCount())
                {
                    Int32 FORUPPER = Parent.PathIndexCount() - 2, FORVAR = I;
                    if (FORUPPER >= FORVAR)
                        do
                        {
                            if (string.CompareOrdinal((FPathList[I] ?? ""), (Parent.GetAddressPathIndex(I) ?? "")) != 0)
                                return result;
                        } while (I++ != FORUPPER);
                    string V1 = Parent.GetAddressPathIndex(PathIndexCount() - 1), V2 = FPathList[PathIndexCount() - 1];
                    // Requires V2 to be strictly longer so there is a character after the shared
                    // prefix to test for '['; "items" versus "itemsX" fails that test.
                    if ((V1 ?? "").Length < (V2 ?? "").Length)
                        if (string.CompareOrdinal((V2.Substring(0, (V1 ?? "").Length) ?? ""), (V1 ?? "")) == 0)
                            if (V2[((V1 ?? "").Length + 1) - 1] == '[')
                                result = true;
                }
                else
                {
                    Int32 FORUPPER_1 = Parent.PathIndexCount() - 1, FORVAR_1 = I;
                    if (FORUPPER_1 >= FORVAR_1)
                        do
                        {
                            if (string.CompareOrdinal((FPathList[I] ?? ""), (Parent.GetAddressPathIndex(I) ?? "")) != 0)
                                return result;
                        } while (I++ != FORUPPER_1);
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Drops the last segment: "a/b/c" becomes "a/b/", which the constructor parses back to "a"
        /// and "b". A one-segment address yields an empty address.
        /// </summary>
        public IAddress GetOwnerAddress()
        {
            IAddress result = null;
            string S = "";
            Int32 I = 0, FORUPPER = FPathList.Count - 2, FORVAR = I;
            if (FORUPPER >= FORVAR)
                do
                    S = (S + FPathList[I] + "/");
                while (I++ != FORUPPER);
            result = new TAddress(S, "", TAddress.ce.Default);
            return result;
        }

        public Int32 PathIndexCount()
        {
            return FPathList.Count;
        }

        /// <summary>
        /// Reads a 1-based index from the last segment and returns it 0-based: for "items[3]"
        /// LastDelimiter gives position 6, Substring(6, 1) is "3", and the result is 2. Returns -1
        /// when the last segment does not end in ']' or there are no segments.
        /// </summary>
        public Int32 GetRow()
        {
            Int32 row = -1;
            if (FPathList.Count > 0)
            {
                Int32 I = 0;
                string LastPath = FPathList[FPathList.Count - 1];
                if ((LastPath ?? "").Length > 0)
                    if (LastPath[(LastPath ?? "").Length - 1] == ']')
                    {
                        I = SysUtils.LastDelimiter("[", LastPath);
                        row = SysUtils.StrToInt(LastPath.Substring(I, ((LastPath ?? "").Length - I) - 1)) - 1;
                    }
            }
            return row;
        }

        /// <summary>
        /// Parses both strings as addresses and applies ChildOf, so the same rules hold, e.g.
        /// IsChildOf("a", "a/b") is true and IsChildOf("a", "a") is false.
        /// </summary>
        public static Boolean IsChildOf( string ParentAddr,  string ChildAddr)
        {
            Boolean result = false;
            IAddress Candidate = new TAddress(ParentAddr, "", TAddress.ce.Default), ThisAddress = new TAddress(ChildAddr, "", TAddress.ce.Default), PotentialAddress = null;
            PotentialAddress = ThisAddress;
            result = PotentialAddress.ChildOf(Candidate);
            return result;
        }

        public void Free()
        {
            ((System.IDisposable)this).Dispose();
        }

        public TMetaClass ClassType()
        {
            return TObjectHelper.ClassType(this) as TMetaClass;
        }
        [TMethod(4u)]
        public static string ClassName(TMetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static Boolean ClassNameIs(TMetaClass Self,  string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        public static TMetaClass ClassParent(TMetaClass Self)
        {
            return TObjectHelper.ClassParent(Self) as TMetaClass;
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(TMetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static Boolean InheritsFrom(TMetaClass Self,  TMetaClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(TMetaClass Self,  string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(TMetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress( string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        static TAddress()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        }
        public enum ce : byte
        {
            Default = 0,
        }
    }
}
