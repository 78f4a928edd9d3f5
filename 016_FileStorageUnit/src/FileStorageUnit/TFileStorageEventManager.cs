/*
 * Keeps one shared list of callbacks and broadcasts each file storage event to all of them.
 * GetInstance creates the manager on first use and keeps it in a static field. AddListener wraps
 * each callback in a TListenerHelper and appends it to FList. FireEvent walks FList from index 0
 * upward, calling every callback with the same event type and value. Dispose frees FList once, and
 * the remaining methods forward Delphi object-style calls to TObjectHelper.
 */
using System;

using System.Reflection;

using Borland.Delphi.System;

using Borland.Delphi;

using Borland.Vcl;

namespace FileStorageUnit
{
public class TFileStorageEventManager : IDisposable
{
    /// <summary>
    /// Wraps one TFileStorageEvent callback in a class instance so it can be held in the
    /// TObjectList, which stores objects rather than delegates; FireEvent casts each entry back to
    /// this type.
    /// </summary>
    public class TListenerHelper
    {
        public TFileStorageEvent FileStorageEvent;
 public TListenerHelper(TFileStorageEvent FileStorageEvent)
        {
            this.FileStorageEvent = FileStorageEvent;
        }

        public  void Free()
        {
            TObjectHelper.Free(this);
        }

        public  TClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public  static string ClassName(TListenerHelper Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public  static bool ClassNameIs(TListenerHelper Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public  static TClassType ClassParent(TListenerHelper Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public  static System.Type ClassInfo(TListenerHelper Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public  static bool InheritsFrom(TListenerHelper Self, TClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public  static MemberInfo MethodAddress(TListenerHelper Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public  static string MethodName(TListenerHelper Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public  object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public  void Dispatch( ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }

    internal TObjectList FList;
    internal static TFileStorageEventManager FInstance;
    /// <summary>
    /// Set by the first Dispose call so that later calls skip FList.Free.
    /// </summary>
    protected internal bool Disposed_;

    public  TFileStorageEventManager()
    {
        FList = new TObjectList();
    }

    public virtual void Dispose()
    {
        if(!Disposed_)
        {
            FList.Free();
            Disposed_ = true;
        }
    }

////////////////////////////////////////

    public  static TFileStorageEventManager GetInstance()
    {
        // Only the first call constructs; every later call returns the same object held in
        // FInstance.
        if(FInstance == null)
        {
            FInstance = new TFileStorageEventManager();
        }

        return FInstance;
    }

    public  void AddListener(TFileStorageEvent Value)
    {
        // There is no duplicate check: adding the same callback twice makes FireEvent call it
        // twice.
        FList.Add(new TListenerHelper(Value));
    }

    public  void FireEvent(TFileStorageEventType EventType, object Value)
    {
        int I_;

        int _stop;

        // With an empty list Count - 1 is -1, so nothing runs. The upper bound is read once into
        // _stop, so a listener added by a callback during this pass is not called until the next
        // FireEvent.
        if(FList.Count - 1 >= 0)
        {
            _stop = FList.Count - 1;
            // Example: three listeners give _stop = 2, with calls at indices 0, 1 and 2 in the
            // order they were added; an exception from one callback propagates and leaves the
            // later ones uncalled.
            for(I_ = 0; I_ <= _stop; I_ ++)
            {
                (FList[I_] as TListenerHelper) .FileStorageEvent( EventType, Value);
            }
        }
    }

////////////////////////////////////////

    public void Free()
    {
        TObjectHelper.Free(this);
    }

    public TClassType ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    public static string ClassName(TFileStorageEventManager Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    public static bool ClassNameIs(TFileStorageEventManager Self, string Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    public static TClassType ClassParent(TFileStorageEventManager Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    public static System.Type ClassInfo(TFileStorageEventManager Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    public static bool InheritsFrom(TFileStorageEventManager Self, TClassType AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    public static MemberInfo MethodAddress(TFileStorageEventManager Self, string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    public static string MethodName(TFileStorageEventManager Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress(string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch( ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
}
}
