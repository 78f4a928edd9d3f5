using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;

namespace ProgressDialog
{
#if UNIT_REPEAT // repeat of FenroRo/Units/CyveviaGui.cs
  namespace Units
  {
    static class ProgressDialog
    {
    }
  }
#endif
  

  [Borland.Delphi.TUnitName("ProgressDialog")]
  public partial class TProcesses : System.IDisposable {
    /// <summary>
    /// Holds the processes that register themselves through Attach. This list does not keep
    /// duplicates.
    /// </summary>
    internal TList FItems;
    protected internal bool Disposed_;
    

    internal TProcess GetItem(int Index)
    {
      return FItems.get_Items(Index) as TProcess;
    }
    

    internal int GetCount()
    {
      return FItems.Count;
    }
    

    /// <summary>
    /// Called by the TProcess constructor. The IndexOf check makes a second attach of the same
    /// process do nothing.
    /// </summary>
    protected internal void Attach(TProcess Item)
    {
      if (FItems.IndexOf(Item) < 0)
      {
        FItems.Add(Item);
      }
    }
    

    protected internal void Detach(TProcess Item)
    {
      FItems.Remove(Item);
    }
    

    public TProcesses()
    {
      FItems = new TList();
    }
    

    /// <summary>
    /// Clear frees every process, and each one detaches itself from FItems. This must run before
    /// FItems.Free, or those Detach calls would touch a list that is already freed.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        Clear();
        FItems.Free();
        // Disposed_ guards against a second Dispose running Clear and FItems.Free again.
        Disposed_ = true;
      }
    }
    

    /// <summary>
    /// The new process adds itself to this collection in its constructor, so nothing is added here.
    /// </summary>
    public TProcess Add()
    {
      return new TProcess(this);
    }
    

    public TProcess Add(TProcess.TMetaClass ProcessClass)
    {
      return ProcessClass.Create(this) as TProcess;
    }
    

    public void Clear()
    {
      // Clear always deletes index 0 and relies on each freed item removing itself from FItems. If
      // an item did not detach, this loop would never end.
      while (Count > 0)
      {
        this.Delete(0);
      };
    }
    

    public void Delete([In] int Index)
    {
      // The item is not removed here. Its Dispose detaches it from this collection.
      this[Index].Free();
    }
    

    public TProcess Insert([In] int Index)
    {
      TProcess Result = this.Add();
      // Add appends the new item at the end. It is then moved to Index, so items from Index onward
      // shift down by one.
      FItems.Move(FItems.IndexOf(Result), Index);
      return Result;
    }
    

    public TProcess Insert([In] int Index, TProcess.TMetaClass ProcessClass)
    {
      TProcess Result = Add(ProcessClass);
      // Same as the plain Insert, but the item is created from the given process class.
      FItems.Move(FItems.IndexOf(Result), Index);
      return Result;
    }
    

    [Browsable(false)]
    public int Count
    {
      get
      {
        return GetCount();
      }
    }
    
    

    [IndexerName("Items")]
    [Browsable(false)]
    public TProcess this[int Index]
    {
      get
      {
        return GetItem(Index);
      }
    }
    
    

    public new void Free()
    {
      TObjectHelper.Free(this);
    }
    

    [return: Borland.Delphi.TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(TProcesses.TMetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(TProcesses.TMetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    [return: Borland.Delphi.TAliasType(typeof(TClass))]
    public static TClass ClassParent(TProcesses.TMetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(TProcesses.TMetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(TProcesses.TMetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static System.Reflection.MemberInfo MethodAddress(TProcesses.TMetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(TProcesses.TMetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    

    public new void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    

    static TProcesses()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::ProgressDialog.Units.ProgressDialog).TypeHandle);
    }
  }
  

  [Borland.Delphi.TUnitName("ProgressDialog")]
  public partial class TProcess : System.IDisposable {
    /// <summary>
    /// Tasks in this list are owned by this process and freed with it.
    /// </summary>
    internal TList FItems;
    internal TProcesses FOwner;
    internal TNotifyEvent FOnFinished;
    internal TCancelEvent FOnCancel;
    internal TNotifyEvent FOnStart;
    internal TProgressEvent FOnProgress;
    internal string FText;
    internal TEndEvent FOnEnd;
    internal TNotifyEvent FOnAborted;
    protected internal bool Disposed_;
    

    internal TTask GetItem(int Index)
    {
      return FItems.get_Items(Index) as TTask;
    }
    

    internal int GetCount()
    {
      return FItems.Count;
    }
    

    /// <summary>
    /// Setting Count always rebuilds the list. It frees every existing task and creates Value new
    /// default tasks, so earlier task values are lost even when the count stays the same. A value
    /// of zero or less leaves the list empty.
    /// </summary>
    internal void SetCount([In] int Value)
    {
      Clear();
      while (Count < Value)
      {
        Add();
      };
    }
    

    protected internal void Attach(TTask Item)
    {
      if (FItems.IndexOf(Item) < 0)
      {
        FItems.Add(Item);
      }
    }
    

    protected internal void Detach(TTask Item)
    {
      FItems.Remove(Item);
    }
    

    protected internal void DoAborted()
    {
      if (FOnAborted != null)
      {
        FOnAborted(this);
      }
    }
    

    /// <summary>
    /// Returns true when no handler is set. A handler can set the flag to false to refuse the
    /// cancel.
    /// </summary>
    protected internal bool DoCancel()
    {
      bool Result;
      Result = true;
      if (FOnCancel != null)
      {
        FOnCancel(this, ref Result);
      }
      return Result;
    }
    

    protected internal void DoEnd(bool Completed)
    {
      if (FOnEnd != null)
      {
        FOnEnd(this, Completed);
      }
    }
    

    protected internal void DoFinished()
    {
      if (FOnFinished != null)
      {
        FOnFinished(this);
      }
    }
    

    /// <summary>
    /// Returns true when no handler is set. A handler can clear the flag; what false means is left
    /// to the caller.
    /// </summary>
    protected internal bool DoProgress(int Index)
    {
      bool Result;
      Result = true;
      if (FOnProgress != null)
      {
        FOnProgress(this, Index, ref Result);
      }
      return Result;
    }
    

    protected internal void DoStart()
    {
      if (FOnStart != null)
      {
        FOnStart(this);
      }
    }
    

    /// <summary>
    /// A null owner is allowed. Such a process belongs to no collection and must be freed by the
    /// caller.
    /// </summary>
    public TProcess(TProcesses Owner)
    {
      FItems = new TList();
      FOwner = Owner;
      if (FOwner != null)
      {
        FOwner.Attach(this);
      }
    }
    

    /// <summary>
    /// Tasks are freed first. The process then leaves its owner's list, which is what lets
    /// TProcesses.Clear make progress.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        Clear();
        FItems.Free();
        if (FOwner != null)
        {
          FOwner.Detach(this);
        }
        Disposed_ = true;
      }
    }
    

    public TTask Add()
    {
      return Add(TTask.TMetaClass.Instance);
    }
    

    /// <summary>
    /// The task attaches itself to this process in its constructor.
    /// </summary>
    public TTask Add(TTask.TMetaClass TaskClass)
    {
      return TaskClass.Create(this) as TTask;
    }
    

    public void Clear()
    {
      while (Count > 0)
      {
        // Deleting index 0 ends the loop only because each freed task detaches itself.
        this.Delete(0);
      };
    }
    

    public void Delete([In] int Index)
    {
      this[Index].Free();
    }
    

    [Browsable(false)]
    public int Count
    {
      get
      {
        return GetCount();
      }
      [param: In]
      set
      {
        SetCount(value);
      }
    }
    
    

    [IndexerName("Items")]
    [Browsable(false)]
    public TTask this[int Index]
    {
      get
      {
        return GetItem(Index);
      }
    }
    
    

    [Browsable(false)]
    public string Text
    {
      get
      {
        return FText;
      }
      set
      {
        string Value = value;
        FText = Value;
      }
    }
    
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnAborted()
    {
      return FOnAborted;
    }
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnAborted(TNotifyEvent Value)
    {
      FOnAborted = Value;
    }
    

    /// <summary>
    /// Each of these events holds a single handler. Adding one replaces the one already there, and
    /// removing clears it only when the same handler is passed.
    /// </summary>
    [Browsable(false)]
    public event TNotifyEvent OnAborted
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnAborted(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnAborted == value)
        {
          set_OnAborted(null);
        }
      }
    }
    
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TCancelEvent get_OnCancel()
    {
      return FOnCancel;
    }
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnCancel(TCancelEvent Value)
    {
      FOnCancel = Value;
    }
    

    [Browsable(false)]
    public event TCancelEvent OnCancel
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnCancel(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnCancel == value)
        {
          set_OnCancel(null);
        }
      }
    }
    
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TEndEvent get_OnEnd()
    {
      return FOnEnd;
    }
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnEnd(TEndEvent Value)
    {
      FOnEnd = Value;
    }
    

    [Browsable(false)]
    public event TEndEvent OnEnd
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnEnd(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnEnd == value)
        {
          set_OnEnd(null);
        }
      }
    }
    
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnFinished()
    {
      return FOnFinished;
    }
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnFinished(TNotifyEvent Value)
    {
      FOnFinished = Value;
    }
    

    [Browsable(false)]
    public event TNotifyEvent OnFinished
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnFinished(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnFinished == value)
        {
          set_OnFinished(null);
        }
      }
    }
    
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TProgressEvent get_OnProgress()
    {
      return FOnProgress;
    }
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnProgress(TProgressEvent Value)
    {
      FOnProgress = Value;
    }
    

    [Browsable(false)]
    public event TProgressEvent OnProgress
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnProgress(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnProgress == value)
        {
          set_OnProgress(null);
        }
      }
    }
    
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnStart()
    {
      return FOnStart;
    }
    

    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnStart(TNotifyEvent Value)
    {
      FOnStart = Value;
    }
    

    [Browsable(false)]
    public event TNotifyEvent OnStart
    {
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        set_OnStart(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        if (FOnStart == value)
        {
          set_OnStart(null);
        }
      }
    }
    
    

    public new void Free()
    {
      TObjectHelper.Free(this);
    }
    

    [return: Borland.Delphi.TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(TProcess.TMetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(TProcess.TMetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    [return: Borland.Delphi.TAliasType(typeof(TClass))]
    public static TClass ClassParent(TProcess.TMetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(TProcess.TMetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(TProcess.TMetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static System.Reflection.MemberInfo MethodAddress(TProcess.TMetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(TProcess.TMetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    

    public new void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    

    static TProcess()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::ProgressDialog.Units.ProgressDialog).TypeHandle);
    }
  }
  

  [Borland.Delphi.TUnitName("ProgressDialog")]
  public partial class TTask : System.IDisposable {
    /// <summary>
    /// The value is held as an untyped variant and is never read by this unit.
    /// </summary>
    internal object FValue;
    internal TProcess FOwner;
    protected internal bool Disposed_;
    

    [return: Borland.Vcl.Variant()]
    protected internal object GetValue()
    {
      return FValue;
    }
    

    protected internal void SetValue([In]
      [Borland.Vcl.Variant()]
      object Value)
    {
      FValue = Value;
    }
    

    /// <summary>
    /// A task with a null owner is never listed by any process.
    /// </summary>
    public TTask(TProcess Owner)
    {
      FOwner = Owner;
      if (FOwner != null)
      {
        FOwner.Attach(this);
      }
    }
    

    /// <summary>
    /// Detaching here is what removes the task from its process's list when it is freed.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        if (FOwner != null)
        {
          FOwner.Detach(this);
        }
        Disposed_ = true;
      }
    }
    

    [Borland.Vcl.Variant()]
    [Browsable(false)]
    public object Value
    {
      [return: Borland.Vcl.Variant()]
      get
      {
        return GetValue();
      }
      [param: In]
      [param: Borland.Vcl.Variant()]
      set {
        SetValue(value);
      }
    }
    
    

    public new void Free()
    {
      TObjectHelper.Free(this);
    }
    

    [return: Borland.Delphi.TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static string ClassName(TTask.TMetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static bool ClassNameIs(TTask.TMetaClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    [return: Borland.Delphi.TAliasType(typeof(TClass))]
    public static TClass ClassParent(TTask.TMetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static System.Type ClassInfo(TTask.TMetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static bool InheritsFrom(TTask.TMetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static System.Reflection.MemberInfo MethodAddress(TTask.TMetaClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static string MethodName(TTask.TMetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    

    public new void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    

    static TTask()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::ProgressDialog.Units.ProgressDialog).TypeHandle);
    }
  }
  

}
