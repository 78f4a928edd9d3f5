/*
 * Connects financial-years model managers to settings and handlers set on a component. The base
 * class creates managers of the type set in the constructor and passes each one to
 * InitModelManager. InitManager then copies the period and virtual-data flags and the three lookup
 * and dialog handlers onto the manager, subscribes FinancialYearsEvent as an observer, and records
 * the manager in FObserving. Manager notifications reach the single OnFinancialYearsEvent handler
 * through FinancialYearsEvent. When the global event manager reports a destroyed manager, or when
 * the component is destroyed, the subscription is removed so that no manager keeps calling back
 * into this component.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RalvoTo;
using CYVEVIAEventUnit;
using FinancialYearsManagerUnit;

namespace FinancialYearsComponentUnit
{
  [TUnitName("FinancialYearsComponentUnit")]
  public partial class TFinancialYearsComponent : TMEPModelManagerComponent, IMEPEventListener
  {
    #region Fields
    /// <summary>
    /// Defaults to true. InitManager copies it when a manager is set up, so a later change does not
    /// reach managers that are already set up.
    /// </summary>
    internal bool FAllowPeriods = true;
    /// <summary>
    /// Managers that FinancialYearsEvent is subscribed to. The list is created with false, so it
    /// does not own its items, and freeing it leaves the managers alive.
    /// </summary>
    internal TObjectList FObserving;
    internal bool FVirtualData = false;
    /// <summary>
    /// Holds one handler only: adding a handler through the event replaces the one stored before.
    /// </summary>
    internal FinancialYearsManagerUnit.TFinancialYearsEvent FOnFinancialYearsEvent;
    internal FinancialYearsManagerUnit.TOnGetFinancialYear FOnGetFinancialYear;
    internal FinancialYearsManagerUnit.TOnGetFinancialYearsCount FOnGetFinancialYearsCount;
    internal FinancialYearsManagerUnit.TShowNewFinancialYearOrPeriodDialog FOnShowNewFinancialYearOrPeriodDialog;
    #endregion

    #region Methods
    /// <summary>
    /// Observer callback registered with every manager in InitManager. A notification is dropped
    /// when no handler is assigned.
    /// </summary>
    internal void FinancialYearsEvent(TFinancialYearsManager Sender, TFinancialYearsEventCommand Command, TFinancialYearsEventData Data)
    {
      if (FOnFinancialYearsEvent != null)
        FOnFinancialYearsEvent(Sender, Command, Data);
    }//FinancialYearsEvent

    /// <summary>
    /// Reacts only to meManagerDestroyed with a financial-years manager as the value. The loop runs
    /// backwards so that Delete(i) never shifts entries it has not checked yet. Each matching entry
    /// is unsubscribed and removed, which also clears duplicates left by calling InitManager twice
    /// with the same manager.
    /// </summary>
    internal void EventReceived(TMEPEvent Event, Object Value)
    {
      if (Event == TMEPEvent.meManagerDestroyed && Value is TFinancialYearsManager)
      {
        for (int i = FObserving.Count - 1; i >= 0; i--)
        {
          if (Object.Equals(FObserving[i], Value))
          {
            ((TFinancialYearsManager)FObserving[i]).RemoveObserver(FinancialYearsEvent);
            FObserving.Delete(i);
          }
        }
      }
    }//EventReceived

    void IMEPEventListener.EventReceived(TMEPEvent Event, Object Value)
    {
      EventReceived(Event, Value);
    }//IMEPEventListener.EventReceived

    /// <summary>
    /// Settings that are not a TFinancialYearsManager, including null, are ignored.
    /// </summary>
    protected internal override void InitModelManager(object Settings)
    {
      var manager = Settings as TFinancialYearsManager;
      if (manager != null)
        InitManager(manager);
    }//InitModelManager

    /// <summary>
    /// Setting FModelManagerClass makes the base class create TFinancialYearsManager instances. The
    /// listener registration is what lets EventReceived drop managers that are destroyed before
    /// this component.
    /// </summary>
    public TFinancialYearsComponent(System.ComponentModel.Component AOwner)
    : base(AOwner)
    {
      FModelManagerClass = typeof(TFinancialYearsManager);
      FObserving = new TObjectList(false);
      CYVEVIAEventUnit.TMEPEventManager.GetInstance().AddListener(CYVEVIAEventUnit.TMEPEvent.meManagerDestroyed, this);
    }//Create

    /// <summary>
    /// Disposed_ makes repeated calls do nothing. The component stops listening before
    /// unsubscribing, so no destroy notification can change FObserving while it is being walked and
    /// freed.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        CYVEVIAEventUnit.TMEPEventManager.GetInstance().RemoveListener(this);
        for (int i = 0, _stop = FObserving.Count - 1; i <= _stop; i++)
          ((TFinancialYearsManager)(FObserving[i])).RemoveObserver(FinancialYearsEvent);
        FObserving.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }//Destroy

    public TFinancialYearsManager GetCurrentManager([DefaultParameterValue(true)]bool CreateIfNotExists)
    {
      return (TFinancialYearsManager)GetCurrentModelManager(CreateIfNotExists);
    }//GetCurrentManager

    /// <summary>
    /// Handlers are copied at call time, so handlers assigned later do not reach this manager. Each
    /// call adds another observer and another list entry, even for a manager already set up.
    /// </summary>
    public void InitManager(TFinancialYearsManager Manager)
    {
      Manager.AllowPeriods = AllowPeriods;
      Manager.VirtualData = VirtualData;
      Manager.set_OnGetFinancialYear(FOnGetFinancialYear);
      Manager.set_OnGetFinancialYearsCount(FOnGetFinancialYearsCount);
      Manager.set_OnShowNewFinancialYearOrPeriodDialog(FOnShowNewFinancialYearOrPeriodDialog);
      Manager.AddObserver(FinancialYearsEvent);
      FObserving.Add(Manager);
    }//InitManager
    #endregion

    #region Properties
    [Browsable(true)]
    public bool AllowPeriods
    {
      get
      {
        return FAllowPeriods;
      }

      set
      {
        FAllowPeriods = value;
      }
    }//AllowPeriods

    [Browsable(true)]
    [DefaultValue((short)0)]
    public bool VirtualData
    {
      get
      {
        return FVirtualData;
      }

      set
      {
        FVirtualData = value;
      }
    }//VirtualData

    /// <summary>
    /// The accessors and the add methods are synchronized on the instance, so setting and reading a
    /// handler do not overlap across threads.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public FinancialYearsManagerUnit.TFinancialYearsEvent get_OnFinancialYearsEvent()
    {
      TFinancialYearsEvent get_OnFinancialYearsEventRet = FOnFinancialYearsEvent;
      return get_OnFinancialYearsEventRet;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnFinancialYearsEvent(FinancialYearsManagerUnit.TFinancialYearsEvent Value)
    {
      FOnFinancialYearsEvent = Value;
    }

    public event TFinancialYearsEvent OnFinancialYearsEvent
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnFinancialYearsEvent(value); }
      remove { }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public FinancialYearsManagerUnit.TOnGetFinancialYearsCount get_OnGetFinancialYearsCount()
    {
      TOnGetFinancialYearsCount get_OnGetFinancialYearsCountRet = FOnGetFinancialYearsCount;
      return get_OnGetFinancialYearsCountRet;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGetFinancialYearsCount(FinancialYearsManagerUnit.TOnGetFinancialYearsCount Value)
    {
      FOnGetFinancialYearsCount = Value;
    }

    public event TOnGetFinancialYearsCount OnGetFinancialYearsCount
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnGetFinancialYearsCount(value); }
      remove { }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public FinancialYearsManagerUnit.TOnGetFinancialYear get_OnGetFinancialYear()
    {
      TOnGetFinancialYear get_OnGetFinancialYearRet = FOnGetFinancialYear;
      return get_OnGetFinancialYearRet;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnGetFinancialYear(FinancialYearsManagerUnit.TOnGetFinancialYear Value)
    {
      FOnGetFinancialYear = Value;
    }

    public event TOnGetFinancialYear OnGetFinancialYear
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnGetFinancialYear(value); }
      remove { }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public FinancialYearsManagerUnit.TShowNewFinancialYearOrPeriodDialog get_OnShowNewFinancialYearOrPeriodDialog()
    {
      TShowNewFinancialYearOrPeriodDialog get_OnShowNewFinancialYearOrPeriodDialogRet = FOnShowNewFinancialYearOrPeriodDialog;
      return get_OnShowNewFinancialYearOrPeriodDialogRet;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnShowNewFinancialYearOrPeriodDialog(FinancialYearsManagerUnit.TShowNewFinancialYearOrPeriodDialog Value)
    {
      FOnShowNewFinancialYearOrPeriodDialog = Value;
    }

    public event TShowNewFinancialYearOrPeriodDialog OnShowNewFinancialYearOrPeriodDialog
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { set_OnShowNewFinancialYearOrPeriodDialog(value); }
      remove { }
    }
    #endregion
  }
}
