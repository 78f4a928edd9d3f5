/*
 * Queues commands for IDelfControl receivers and runs them strictly first in, first out while the
 * application is idle. One lazily created TDelfControlCommandQueue owns a list of TQueueItem
 * entries, each holding a receiver, a command and a parameter, and static Post is the only way to
 * add to it. The OnIdle handler of its TApplicationEvents runs the oldest entry on each call and
 * asks for more idle calls until the list is empty. No receiver readiness check or removal exists
 * here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;

using Borland.Delphi;

namespace DelfControlUnit 
{
  [TUnitNameAttribute("DelfControlUnit")]
  public partial class TDelfControlCommandQueue : System.IDisposable 
  {
    /// <summary>
    /// Shared queue, null until Post first calls GetInstance.
    /// </summary>
    internal static TDelfControlCommandQueue FInstance;
    /// <summary>
    /// Pending TQueueItem entries in posting order; the entry at index 0 is always the next to run.
    /// </summary>
    private TObjectList FList;
    /// <summary>
    /// Created with no owner by the constructor; its OnIdle drives the queue until Dispose frees
    /// it.
    /// </summary>
    private TApplicationEvents FApplicationEvents;
    protected internal bool Disposed_;
    
    

    /*========================== METHODS ==========================*/

    [TMethodAttribute(4u)]
    private static TDelfControlCommandQueue GetInstance(TDelfControlCommandQueue.MetaClass Self)
    {
      // Lazily creates the single queue; being private, it is reached only through Post.
      if (FInstance == null)
        FInstance = new TDelfControlCommandQueue();
      return FInstance;
    }

    private void ApplicationEventsIdle(object Sender, ref bool Done)
    {
      // A false result from ProcessCommandQueue clears Done, so the VCL keeps calling OnIdle
      // without waiting for a message until the queue is empty.
      Done = ProcessCommandQueue() && Done;
    }

    /// <summary>
    /// Runs the oldest entry unconditionally, whatever the state of its receiver.
    /// </summary>
    private bool ProcessCommandQueue()
    {
      TQueueItem Item;
      bool Result = true;
  
      if (FList.Count > 0) {
        // Extract removes the entry before DoCommand, so a command that posts again appends behind
        // the remaining entries and never sees itself.
        Item = (TQueueItem)FList.Extract(FList[0]);
        Item.Receiver.DoCommand(Item.Command, Item.Param);
        Item.Free();
      }
      // Example: with three entries, successive idle calls leave 2, 1 and 0, returning false,
      // false, then true; an already empty list returns true at once.
      Result = FList.Count == 0;
      return Result;
    }
   
  
    public TDelfControlCommandQueue()
    {
      FList = new TObjectList();
      FApplicationEvents = new TApplicationEvents(null);
      FApplicationEvents.OnIdle = ApplicationEventsIdle;
    }
    
    public virtual void Dispose()
    {
      // The guard makes repeat calls do nothing. Application events are freed first so no further
      // OnIdle reaches the list, and FreeAndNil through a temporary leaves each field null.
      if (!Disposed_) {
	object __TempObject1 = FApplicationEvents;
	SysUtils.FreeAndNil(ref __TempObject1);
	FApplicationEvents = (TApplicationEvents)__TempObject1;
	object __TempObject2 = FList;
	SysUtils.FreeAndNil(ref __TempObject2);
	FList = (TObjectList)__TempObject2;
	Disposed_ = true;
      }
    }

    #region  class method
    /// <summary>
    /// Appends to the end with no duplicate check, so the same receiver and command posted twice
    /// runs twice, in posting order.
    /// </summary>
    public static void Post(IDelfControl aReciver, TDelfControlCommand aCommand, object Param)
    {
      GetInstance(MetaClass.Instance).FList.Add(new TQueueItem(aReciver, aCommand, Param));
    }

    /// <summary>
    /// This member and the rest of the region forward to TObjectHelper, giving the class
    /// TObject-style Free and class information.
    /// </summary>
    public void Free() { TObjectHelper.Free(this); }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this); }
    [TMethodAttribute(4u)]
    public static string ClassName(TDelfControlCommandQueue.MetaClass Self) {return TObjectHelper.ClassName(Self); }
    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TDelfControlCommandQueue.MetaClass Self, [In] string Name) {return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TDelfControlCommandQueue.MetaClass Self) {return TObjectHelper.ClassParent(Self); }
    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(TDelfControlCommandQueue.MetaClass Self) {return TObjectHelper.ClassInfo(Self); }
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TDelfControlCommandQueue.MetaClass Self, __na21253d601aa31a4612b438b AClass) {return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TDelfControlCommandQueue.MetaClass Self, [In] string AName) {return TObjectHelper.MethodAddress(Self, AName); }
    [TMethodAttribute(4u)]
    public static string MethodName(TDelfControlCommandQueue.MetaClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode); }
    public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message); }
    #endregion
    /// <summary>
    /// Runs the DelfControlUnit unit's class constructor before this type is first used.
    /// </summary>
    static TDelfControlCommandQueue() {RuntimeHelpers.RunClassConstructor(typeof(DelfControlUnit.Units.DelfControlUnit).TypeHandle);}
  }

  internal partial class TQueueItem : System.IDisposable 
  {
    /// <summary>
    /// Receiver, command and parameter are fixed by the constructor and only read afterwards
    /// through the properties.
    /// </summary>
    internal IDelfControl FReceiver;
    internal TDelfControlCommand FCommand;
    internal object FParam;
    protected internal bool Disposed_;
    
    /*========================== METHODS ==========================*/

    public TQueueItem(IDelfControl aReceiver, TDelfControlCommand aCommand, object aParam)
    {
      FReceiver = aReceiver;
      FCommand = aCommand;
      FParam = aParam;
    }
    
    public virtual void Dispose()
    {
      // Disposing an entry also frees its Param, so the object given to Post lives only as long as
      // the entry; Disposed_ makes a second call do nothing.
      if (!Disposed_) {
	object __TempObject3 = FParam;
	SysUtils.FreeAndNil(ref __TempObject3);
	FParam = __TempObject3;
	Disposed_ = true;
      }
    }

    #region  properties
    /// <summary>
    /// Browsable(false) keeps these read-only properties out of designer property lists.
    /// </summary>
    [Browsable(false)]
    public IDelfControl Receiver
    {
      get { return FReceiver; }
    }

    [Browsable(false)]
    public TDelfControlCommand Command
    {
      get { return FCommand; }
    }

    [Browsable(false)]
    public object Param
    {
      get { return FParam; }
    }
    #endregion

    #region  class method
    public void Free() { TObjectHelper.Free(this); }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this); }
    [TMethodAttribute(4u)]
    public static string ClassName(TQueueItem.MetaClass Self) {return TObjectHelper.ClassName(Self); }
    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TQueueItem.MetaClass Self, [In] string Name) {return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TQueueItem.MetaClass Self) {return TObjectHelper.ClassParent(Self); }
    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(TQueueItem.MetaClass Self) {return TObjectHelper.ClassInfo(Self); }
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TQueueItem.MetaClass Self, __na21253d601aa31a4612b438b AClass) {return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TQueueItem.MetaClass Self, [In] string AName) {return TObjectHelper.MethodAddress(Self, AName); }
    [TMethodAttribute(4u)]
    public static string MethodName(TQueueItem.MetaClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode); }
    public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message); }
    #endregion
    /// <summary>
    /// Runs the DelfControlUnit unit's class constructor before this type is first used.
    /// </summary>
    static TQueueItem() {RuntimeHelpers.RunClassConstructor(typeof(DelfControlUnit.Units.DelfControlUnit).TypeHandle);}
  }
}
