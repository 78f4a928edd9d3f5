/*
 * Queues commands for IControlOwner receivers and runs them one at a time while the application is
 * idle. One lazily created TControlOwnerCommandQueue owns a list of TQueueItem entries, each
 * holding a receiver, a command and a parameter. Static Post appends entries, and
 * ControlOwnerRemoved and RemoveCommand drop matching ones. The OnIdle handler of its
 * TApplicationEvents runs at most one command per call, picking the earliest entry whose receiver
 * reports CanProcessCommand, and asks for another idle call while work was done and entries
 * remain. ProcessCommands drains the queue the same way in a loop, once the instance exists.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;

using Borland.Delphi;

namespace ControlOwnerUnit 
{
  [TUnitNameAttribute("ControlOwnerUnit")]
  public partial class TControlOwnerCommandQueue : System.IDisposable 
  {
    /// <summary>
    /// Shared queue, null until GetInstance first runs; Post, ControlOwnerRemoved and RemoveCommand
    /// each call GetInstance.
    /// </summary>
    internal static TControlOwnerCommandQueue FInstance;
    /// <summary>
    /// Pending TQueueItem entries in posting order; an entry leaves only by Extract in
    /// ProcessCommandQueue or by Delete in the removal methods.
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
    internal static TControlOwnerCommandQueue GetInstance(TControlOwnerCommandQueue.MetaClass Self) 
    {
      if (FInstance == null)
        FInstance = new TControlOwnerCommandQueue();
      return FInstance;
    }

    private void ApplicationEventsIdle(object Sender, ref bool Done)
    {
      // Done stays true only when ProcessCommandQueue reports nothing more to do, so a false
      // result keeps the VCL calling OnIdle without waiting for a new message and queued commands
      // run one per idle pass.
      Done = ProcessCommandQueue() && Done;
    }

    /// <summary>
    /// Example: with entries [A (receiver busy), B (ready)], j=0 is skipped, B is extracted and
    /// run, Count becomes 1, so false is returned; on the next call A is still busy, nothing runs
    /// and true is returned although A stays queued.
    /// </summary>
    private bool ProcessCommandQueue()
    {
      TQueueItem Item;
      bool Result = true;
  
      if (FList.Count > 0) 
      {
        // The loop tests the live Count, but the break right after Extract means it never
        // continues over the shortened list.
        for (int j = 0; j != FList.Count; j++) 
        {
          if (((TQueueItem)FList[j]).Receiver.CanProcessCommand()) 
          {
            // Extract takes the entry out before DoCommand, so a command that posts or removes
            // entries does not see the one being run.
            Item = (TQueueItem)FList.Extract(FList[j]);
            Item.Receiver.DoCommand(Item.Command, Item.Param);
	    Item.Free();
            Result = false;
            break;
          }
	}
      }
    
      // False only when a command ran and entries remain; an empty list or a pass where no
      // receiver could process gives true.
      Result = (!Result && FList.Count != 0)?false:true;
      return Result;
    
    }
   
    /// <summary>
    /// Scans backwards so Delete, which shifts later entries down, never skips an unvisited one;
    /// every entry for this receiver goes, matched by reference.
    /// </summary>
    private void RemoveControlOwner(IControlOwner ControlOwner) 
    {
      for (int j = FList.Count - 1; j >= 0; j--) 
      {
        if (((TQueueItem)FList[j]).Receiver == ControlOwner) 
        {
          FList.Delete(j);
        }
      }
    }
   
    public TControlOwnerCommandQueue()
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
	object __TempObject4 = FApplicationEvents;
	SysUtils.FreeAndNil(ref __TempObject4);
	FApplicationEvents = (TApplicationEvents)__TempObject4;
	object __TempObject5 = FList;
	SysUtils.FreeAndNil(ref __TempObject5);
	FList = (TObjectList)__TempObject5;
	Disposed_ = true;
      }
    }
    

    #region class method
    /// <summary>
    /// Appends to the end with no duplicate check, so posting the same receiver and command twice
    /// runs it twice.
    /// </summary>
    public static void Post(IControlOwner aReciver, TControlOwnerCommand aCommand, object Param)
    {
      GetInstance(MetaClass.Instance).FList.Add(new TQueueItem(aReciver, aCommand, Param));
    }

    public static void ControlOwnerRemoved(IControlOwner ControlOwner)
    {
      GetInstance(MetaClass.Instance).RemoveControlOwner(ControlOwner);
    }

    /// <summary>
    /// Deletes every entry matching both receiver and command, scanning backwards for the same
    /// index reason as RemoveControlOwner.
    /// </summary>
    public static void RemoveCommand(IControlOwner ControlOwner, TControlOwnerCommand aCommand)
    {
      TObjectList _temp_List = GetInstance(MetaClass.Instance).FList;
      for (int _temp_i = _temp_List.Count - 1; _temp_i >= 0; _temp_i -= 1)
      {
        if ((((TQueueItem)_temp_List[_temp_i]).Receiver == ControlOwner && ((TQueueItem)_temp_List[_temp_i]).Command == aCommand)) 
	{
	  _temp_List.Delete(_temp_i);
        };
      };
    }

    /// <summary>
    /// Repeats ProcessCommandQueue until it returns true: the queue is empty or no receiver can
    /// process. It reads FInstance directly, so the queue must already exist from an earlier call
    /// that goes through GetInstance.
    /// </summary>
    public static void ProcessCommands()
    {
      do 
      {
      }
      while (!FInstance.ProcessCommandQueue());
    }


    /// <summary>
    /// This member and the rest of the region forward to TObjectHelper, giving the class
    /// TObject-style Free and class information.
    /// </summary>
    public void Free() { TObjectHelper.Free(this); }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this); }
    [TMethodAttribute(4u)]
    public static string ClassName(TControlOwnerCommandQueue.MetaClass Self) {return TObjectHelper.ClassName(Self); }
    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TControlOwnerCommandQueue.MetaClass Self, [In] string Name) {return TObjectHelper.ClassNameIs(Self, Name); }
    [TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TControlOwnerCommandQueue.MetaClass Self) {return TObjectHelper.ClassParent(Self); }
    [TMethodAttribute(4u)]
    public static System.Type ClassInfo(TControlOwnerCommandQueue.MetaClass Self) {return TObjectHelper.ClassInfo(Self); }
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TControlOwnerCommandQueue.MetaClass Self, __na21253d601aa31a4612b438b AClass) {return TObjectHelper.InheritsFrom(Self, AClass); }
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TControlOwnerCommandQueue.MetaClass Self, [In] string AName) {return TObjectHelper.MethodAddress(Self, AName); }
    [TMethodAttribute(4u)]
    public static string MethodName(TControlOwnerCommandQueue.MetaClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode); }
    public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName); }
    public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message); }
    #endregion
    /// <summary>
    /// Runs the ControlOwnerUnit unit's class constructor before this type is first used.
    /// </summary>
    static TControlOwnerCommandQueue() {RuntimeHelpers.RunClassConstructor(typeof(ControlOwnerUnit.Units.ControlOwnerUnit).TypeHandle);}
  }

  internal partial class TQueueItem : System.IDisposable 
  {
    /// <summary>
    /// Receiver, command and parameter are fixed by the constructor and only read afterwards
    /// through the properties.
    /// </summary>
    internal IControlOwner FReceiver;
    internal TControlOwnerCommand FCommand;
    internal object FParam;
    protected internal bool Disposed_;
    
    /*========================== METHODS ==========================*/

    public TQueueItem(IControlOwner aReceiver, TControlOwnerCommand aCommand, object aParam)
    {
      FReceiver = aReceiver;
      FCommand = aCommand;
      FParam = aParam;
    }
    
    /// <summary>
    /// Disposing an entry also frees its Param, so the object given to Post lives only as long as
    /// the entry; Disposed_ makes a second call do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_) {
	object __TempObject7 = FParam;
	SysUtils.FreeAndNil(ref __TempObject7);
	FParam = __TempObject7;
	Disposed_ = true;
      }
    }

    #region  properties
    /// <summary>
    /// Browsable(false) keeps these read-only properties out of designer property lists.
    /// </summary>
    [Browsable(false)]
    public IControlOwner Receiver
    {
      get { return FReceiver; }
    }

    [Browsable(false)]
    public TControlOwnerCommand Command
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
    /// Runs the ControlOwnerUnit unit's class constructor before this type is first used.
    /// </summary>
    static TQueueItem() {RuntimeHelpers.RunClassConstructor(typeof(ControlOwnerUnit.Units.ControlOwnerUnit).TypeHandle);}
  }
}
