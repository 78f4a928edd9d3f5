/*
 * Keeps, per visual row manager, a list of key ratio values sorted by term without regard to
 * letter case, with one entry for each term in the key ratio metadata, and links them to a key
 * ratio model manager in both directions. Row attribute value changes arrive through
 * ValueChangedNotification and land in an entry's TARMValues. ValuesChangedEvent forwards the
 * changed years to the manager, and the manager reads values back through FuncExtCalc. A nesting
 * counter behind NotifyOn suspends the manager's calculation during bulk refreshes and calculation
 * passes. SetTermsChanged only flags term changes, and the list is rebuilt on the next application
 * idle.
 */
namespace KeyRatioRowAttributeUnit
{
using System;
using Borland.Vcl;
using Borland.Delphi;
using IXMLAttributeSetting = AccountRowManagerXml.IXMLAttributeSetting;
using SimpleObjects;
using FuncExtCalc = KeyRatioCalculatedValueModelUnit.TFuncExtCalc;
using CustomDataRows;
using RowAttributeUnit;
using AccountRowManagerXml;
using Sysutils = Borland.Vcl.Units.SysUtils;
using System.Runtime.InteropServices;
using ValueChangedNotification = AccountRowManagerTypes.TValueChangedNotification;
using Attribute = System.Attribute;
using AccountRowManagerTypes;
using CustomVisualRows;
using AccountVisualRows;
using KeyRatioCalculatedValueModelUnit;
using CustomRuntimeVisualRows;
using KeyRatioModelManagerClassUnit;


using AttributeValue = System.Decimal;
using IndexType = System.Int32;
using KeyRatioItem = KeyRatioRowAttributeUnit.TKeyRatioItem;
using KeyRatioRowAttributeMetaData = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeMetaData;
using KeyRatioRowAttributeSettingCommand = RowAttributeUnit.TRowAttributeSettingCommand;
using KeyRatioRowAttributeSetting = KeyRatioRowAttributeUnit.TKeyRatioRowAttributeSetting;
using KeyRatioValue = KeyRatioRowAttributeUnit.TKeyRatioValue;
using TARMValues = AccountRowManagerTypes.TARMValues;
using VersionType = System.Int32;
public partial class TKeyRatioRowAttributeSetting: TCustomRowAttributeSetting, System.IDisposable
{
  /// <summary>
  /// Its OnIdle hook drives the deferred rebuild in IdleEvent.
  /// </summary>
  internal TApplicationEvents FApplicationEvents;
  internal KeyRatioModelManagerClassUnit.TKeyRatioModelManager FManager;
  /// <summary>
  /// Kept sorted by KeyRatioValueSortCompare, so GetKeyRatioValue can locate entries through
  /// Search.
  /// </summary>
  internal SortedObjectListUnit.TSortedObjectList FValues;
  /// <summary>
  /// Reused probe for lookups; only its term is overwritten on each search.
  /// </summary>
  internal TKeyRatioValue FSearchKey;
  /// <summary>
  /// Nesting depth of NotifyOn = false calls not yet matched by a true; each level corresponds to
  /// one CalculateOn = false applied to FManager.
  /// </summary>
  internal int FNotifyOn;
  /// <summary>
  /// Set by SetTermsChanged and cleared by UpdateValuesList.
  /// </summary>
  internal bool FTermsChanged;
  /// <summary>
  /// Delivers manager-destroyed events to EventReceived.
  /// </summary>
  internal CYVEVIAEventUnit.TCyveviaEventContainer FEventContainer;
  protected internal bool Disposed_;
  /// <summary>
  /// Rebuilds FValues from the key ratio metadata on the row manager's data row manager, then asks
  /// the row manager to refresh attribute observers through ValueChangedNotification so the new
  /// entries can take values. If no metadata is registered, the list stays empty and no refresh
  /// runs.
  /// </summary>
  internal void UpdateValuesList(AccountVisualRows.TVisualRowManager RowManager)
  {
  {
    KeyRatioItem aItem;
    IndexType iI;
    IndexType iTemp1;
    KeyRatioRowAttributeMetaData aMD;
    RowAttributeUnit.IRowAttributeMetaData aRAMD;
    // Cleared first so that entries for removed terms disappear.
    FValues.Clear();
    aRAMD = RowManager.DataRowManager.RowAttributesMetaData["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"];
    if (aRAMD != null)
    {
      aMD = (KeyRatioRowAttributeMetaData)aRAMD.GetInstance();
      for (iI = 0, iTemp1 = (aMD.FKeyRatioItems.Count - 1); iI <= iTemp1; iI++)
      {
        aItem = (KeyRatioItem)aMD.FKeyRatioItems.get_Items(iI);
        // Each entry copies the item's term and sign flag and points back to this setting to reach
        // the manager.
        FValues.Add(new KeyRatioValue(aItem.Term, aItem.FChangeSign, this));
      }
    // Suspends notification and calculation while the refresh pushes values; the finally restores
    // the level even if the refresh throws.
    NotifyOn = false;
    try
    {
      RowManager.RefreshAttributeObservers("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}", ValueChangedNotification);
    }
    finally
    {
      NotifyOn = true;
    }
  }
  }
    // Cleared even when no metadata was found, so the idle handler does not retry on every idle
    // cycle.
    FTermsChanged = false;
  }
  /// <summary>
  /// Routes a row attribute's old and new values into the matching entry's TARMValues, whose
  /// OnValuesChanged handler is ValuesChangedEvent. Senders of other types, dynamic navigation
  /// attributes and terms without an entry are ignored.
  /// </summary>
  internal void ValueChangedNotification([In] System.Object Sender, [In] TARMValues OldValues, [In] TARMValues NewValues)
  {
    KeyRatioValue aKeyRatio;
    if ((Sender is TKeyRatioRowAttribute) && (((TKeyRatioRowAttribute)Sender).Kind != TRowAttributeKind.araDynamicNavigation))
    {
      aKeyRatio = GetKeyRatioValue(((TKeyRatioRowAttribute)Sender).GetTerm());
      if (aKeyRatio != null)
        aKeyRatio.Values.SetChanges(OldValues, NewValues);
    }
  }
  /// <summary>
  /// Brackets each attribute calculation pass of the data row manager with a suspend and a resume,
  /// which nest through the FNotifyOn counter.
  /// </summary>
  internal void RowManagerNotification([In] TRowManagerCommand aCommand, System.Object aData)
  {
  {
    switch (aCommand)
    {
      case TRowManagerCommand.ecBeginCalcAtt:
          NotifyOn = false;
          break;

      case TRowManagerCommand.ecEndCalcAtt:
          NotifyOn = true;
          break;
    }
    return;
  }
  }
  /// <summary>
  /// External value provider registered with the model manager; it answers a term and year only if
  /// no earlier provider has already set aResult. The stored value is converted to double and
  /// negated for change-sign entries. For example, a stored 250 for a change-sign term returns
  /// -250, mirroring the negation in SetValueToManager.
  /// </summary>
  internal void FuncExtCalc(string aTerm, int aYear, TDoubleObject aValue, TBooleanObject aResult)
  {
    KeyRatioValue aKeyRatio;
    if (aResult.Value == false)
    {
      aKeyRatio = GetKeyRatioValue(aTerm);
      if (aKeyRatio != null)
      {
        aValue.Value = ((System.Double)(aKeyRatio.Values[aYear]));
        if (aKeyRatio.FChangeSign == true)
          aValue.Value = -(aValue.Value);
        aResult.Value = true;
      }
    }
  }
  /// <summary>
  /// Each false raises FNotifyOn and switches calculation off, and each true lowers it and switches
  /// calculation on; a true at zero does nothing. After false, false, true the count is 1, so one
  /// CalculateOn = false is still outstanding on the manager.
  /// </summary>
  internal void SetNotifyOn([In] System.Boolean Value)
  {
    if (Value)
    {
      if (FNotifyOn > 0)
      {
        FNotifyOn--;
        if (FManager != null)
          FManager.CalculateOn = true;
      }
    }
    else
    {
      FNotifyOn++;
      if (FManager != null)
        FManager.CalculateOn = false;
    }
  }
  /// <summary>
  /// Flags the key ratio setting of every visual row manager under the attribute's data row manager
  /// for a rebuild; IdleEvent does the actual work later.
  /// </summary>
  internal static void SetTermsChanged(KeyRatioSettingHandle Self, TKeyRatioRowAttribute Attr)
  {
  TCustomDataRowManager crm;
  TList vlist;
  RowAttributeUnit.IRowAttributeSetting irowsetting;
  int i = 0;
  int iTemp1;
  {
    crm = (TCustomDataRowManager)Attr.GetRowManager();
    if (crm != null)
    {
      vlist = crm.GetAllVisualRowManagers();
      for (i = 0, iTemp1 = vlist.Count - 1; i <= iTemp1; i++)
      {
        var iList = ((TCustomVisualRowManager)vlist.get_Items(i));
        irowsetting = iList.AttributeSettings["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"];
        if (irowsetting != null)
          ((KeyRatioRowAttributeSetting)(irowsetting.GetInstance())).FTermsChanged = true;
      }
      // The list returned by GetAllVisualRowManagers is owned here and freed after use.
      vlist.Free();
    }
  }
  }
  /// <summary>
  /// Performs the deferred rebuild on application idle, using the notifier to find the owning
  /// visual row manager; without a notifier nothing is rebuilt and the flag stays set.
  /// </summary>
  internal void IdleEvent(System.Object Sender, ref bool Done)
  {
  System.Object vrm;

  {
    vrm = null;
    if ((FTermsChanged == true) && (FNotifier != null))
    {
      FNotifier(this, TRowAttributeSettingCommand.sncGetOwner, ref vrm);
      UpdateValuesList((AccountVisualRows.TVisualRowManager)vrm);
      FTermsChanged = false;
    }
  }
  }
  /// <summary>
  /// Drops the link only when the manager being destroyed is the one held here, which also restores
  /// its calculation state and unregisters FuncExtCalc.
  /// </summary>
  internal void EventReceived(CYVEVIAEventUnit.TMEPEvent Event, System.Object Value)
  {
    if (Event == CYVEVIAEventUnit.TMEPEvent.mmeDestroyManager)
    {
      if (System.Object.ReferenceEquals(Value, FManager))
      {
        SetKeyRatioModelManager(null);
      }
    }
  }
  internal bool NotifyOn
  {
    [param: In]
    set
    {
      SetNotifyOn(value);
    }
  }
  /// <summary>
  /// Orders entries by term with CompareText, so term lookups ignore letter case.
  /// </summary>
  internal int KeyRatioValueSortCompare(System.Object Item1, System.Object Item2)
  {
    int result;
  {
    result = Sysutils.CompareText(((KeyRatioValue)Item1).FTerm, ((KeyRatioValue)Item2).FTerm);
    return result;
  }
  }
  /// <summary>
  /// When the owner reported by the notifier changes, detaches both callbacks from the old visual
  /// row manager, attaches them to the new one and rebuilds the list. An unchanged owner leaves the
  /// subscriptions alone, and passing null detaches completely.
  /// </summary>
  protected internal override void SetNotifier(TRowAttributeSettingNotifier aNotifier)
  {
  System.Object oldrowmanager, newrowmanager;

  {
    oldrowmanager = null;
    if (FNotifier != null)
      FNotifier(this, TRowAttributeSettingCommand.sncGetOwner, ref oldrowmanager);
    else
      oldrowmanager = null;
    FNotifier = aNotifier;
    newrowmanager = null;
    if (FNotifier != null)
      FNotifier(this, TRowAttributeSettingCommand.sncGetOwner, ref newrowmanager);
    else
      newrowmanager = null;
    if (object.ReferenceEquals(oldrowmanager, newrowmanager) == false)
    {
      if (oldrowmanager != null)
      {
        ((AccountVisualRows.TVisualRowManager)oldrowmanager).RemoveAttributeObserver(ValueChangedNotification);
        ((AccountVisualRows.TVisualRowManager)oldrowmanager).DataRowManager.RemoveObserver(RowManagerNotification);
      }
      if (newrowmanager != null)
      {
        ((AccountVisualRows.TVisualRowManager)newrowmanager).DataRowManager.AddObserver(RowManagerNotification);
        ((AccountVisualRows.TVisualRowManager)newrowmanager).AddAttributeObserver(ValueChangedNotification);
        UpdateValuesList((AccountVisualRows.TVisualRowManager)newrowmanager);
      }
    }
  }
  }
  /// <summary>
  /// Registers under the key ratio attribute identifier, then wires sorting, the idle hook and the
  /// manager-destroyed subscription.
  /// </summary>
  public TKeyRatioRowAttributeSetting() : base("{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}")
  {
    FValues = new SortedObjectListUnit.TSortedObjectList();
    FValues.CompareEvent = KeyRatioValueSortCompare;
    FSearchKey = new KeyRatioRowAttributeUnit.TKeyRatioValue("", false, null);
    FApplicationEvents = new Borland.Vcl.TApplicationEvents(null);
    FApplicationEvents.OnIdle = IdleEvent;
    FEventContainer = new CYVEVIAEventUnit.TCyveviaEventContainer(CYVEVIAEventUnit.TMEPEvents.mmeDestroyManager, EventReceived);
  }
  /// <summary>
  /// Stops incoming events first, then releases the manager and the observers while FValues still
  /// exists, and frees the list and probe last. Repeat calls are ignored through Disposed_.
  /// </summary>
  public virtual void Dispose()
  {
    if (Disposed_ == false)
    {
      FEventContainer.Free();
      FApplicationEvents.Free();
      SetKeyRatioModelManager(null);
      SetNotifier(null);
      FValues.Free();
      FSearchKey.Free();
      Disposed_ = true;
    }
  }
  /// <summary>
  /// Returns the key ratio setting registered on the row manager. If none exists, creates and
  /// registers one when AutoCreate is true, and otherwise returns null.
  /// </summary>
  public static TKeyRatioRowAttributeSetting GetInstance([In] CustomVisualRows.TCustomVisualRowManager RowManager, [In, DefaultParameterValue(true)] System.Boolean AutoCreate)
  {
    TKeyRatioRowAttributeSetting result;
  RowAttributeUnit.IRowAttributeSetting irowsetting;
  {
    irowsetting = RowManager.AttributeSettings["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"];
    if ((irowsetting == null) && AutoCreate)
    {
      irowsetting = new TKeyRatioRowAttributeSetting();
      RowManager.AttributeSettings.AddSetting(irowsetting);
    }
    if (irowsetting != null)
      result = (TKeyRatioRowAttributeSetting)irowsetting.GetInstance();
    else
      result = null;
    return result;
  }
  }
  /// <summary>
  /// Returns the entry for a term, or null when there is none.
  /// </summary>
  public TKeyRatioValue GetKeyRatioValue([In] string aTerm)
  {
    TKeyRatioValue result;
    IndexType iI = 0;
  {
    FSearchKey.FTerm = aTerm;
    if (FValues.Search(FSearchKey, ref iI))
      result = (TKeyRatioValue)(FValues.get_Items(iI));
    else
      result = null;
    return result;
  }
  }
  /// <summary>
  /// Carries the current suspension depth across a manager switch: the old manager gets CalculateOn
  /// = true once per level and the new one gets false once per level. With FNotifyOn = 2, swapping
  /// A for B sends A two trues and B two falses. Setting the same manager again skips both loops
  /// but still re-registers FuncExtCalc and rebuilds the list.
  /// </summary>
  public void SetKeyRatioModelManager([In] KeyRatioModelManagerClassUnit.TKeyRatioModelManager Manager)
  {
  System.Boolean ischanged;
  int I, iTemp1;
  System.Object vrm;

  {
    ischanged = object.ReferenceEquals(Manager, FManager) == false;
    if (FManager != null)
    {
      if (ischanged)
        for (I = 1, iTemp1 = FNotifyOn; I <= iTemp1; I++)
          FManager.CalculateOn = true;
      // Unregistered before the switch so the old manager stops querying this setting.
      FManager.RemoveExternalValuesEvent(FuncExtCalc);
    }
    FManager = Manager;
    vrm = null;
    if (FManager != null)
    {
      if (ischanged)
        for (I = 1, iTemp1 = FNotifyOn; I <= iTemp1; I++)
          FManager.CalculateOn = false;
      FManager.AddExternalValuesEvent(FuncExtCalc);
      // Asks the notifier for the owning visual row manager to rebuild against.
      FNotifier(this, TRowAttributeSettingCommand.sncGetOwner, ref vrm);
      UpdateValuesList((AccountVisualRows.TVisualRowManager)vrm);
    }
  }
  }
  /// <summary>
  /// Adds nothing of its own; only the base setting data is read.
  /// </summary>
  protected internal override void ReadData([In] IXMLAttributeSetting XMLAttributeSetting)
  {
    base.ReadData(XMLAttributeSetting);
  }
}
public partial class TKeyRatioValue: System.IDisposable
{
  /// <summary>
  /// Gives access to the owner's current model manager.
  /// </summary>
  internal TKeyRatioRowAttributeSetting FOwner;
  internal string FTerm;
  internal bool FChangeSign;
  /// <summary>
  /// Per-year values whose OnValuesChanged handler is ValuesChangedEvent.
  /// </summary>
  internal AccountRowManagerTypes.TARMValues FValues;
  /// <summary>
  /// Pushes only the years whose value differs between old and new; if only index 2 changed, a
  /// single update for year index 2 reaches the manager. An entry with an empty term, such as the
  /// owner's search probe, sends nothing.
  /// </summary>
  internal void ValuesChangedEvent([In] TARMValues OldValues, [In] TARMValues NewValues)
  {
  {
    if (!string.IsNullOrEmpty(FTerm))
    {
      IndexType iI;
      IndexType iTemp1;
      for (iI = 0, iTemp1 = (NewValues.MaxYears - 1); iI <= iTemp1; iI++)
      {
        if (OldValues[iI] != NewValues[iI])
        {
          SetValueToManager(iI, NewValues[iI]);
        }
      }
    }
  }
  }
  /// <summary>
  /// Without a manager the value is dropped; otherwise it is negated for change-sign entries and
  /// written as a double to the calculated row for the term.
  /// </summary>
  internal void SetValueToManager([In] int YearIndex, [In] Borland.Delphi.Currency Value)
  {
    if (FOwner.FManager != null)
    {
      if (FChangeSign == true)
        Value = (-Value);
      FOwner.FManager.UpdateCalculatedRowByIndex(YearIndex, FTerm, ((System.Double)(Value)));
    }
  }
  public TKeyRatioValue([In] string aTerm, [In] bool aChangeSign, [In] TKeyRatioRowAttributeSetting aOwner)
  {
    FOwner = aOwner;
    FTerm = aTerm;
    FChangeSign = aChangeSign;
    FValues = new
      AccountRowManagerTypes.TARMValues();
    FValues.OnValuesChanged = ValuesChangedEvent;
  }
  protected internal bool Disposed_;
  public virtual void Dispose()
  {
    if (Disposed_ == false)
    {
      FValues.Free();
      Disposed_ = true;
    }
  }
  public string Term
  {
    get
    {
      return FTerm;
    }
    [param: In]
    set
    {
      FTerm = value;
    }
  }
  public AccountRowManagerTypes.TARMValues Values
  {
    get
    {
      return FValues;
    }
    [param: In]
    set
    {
      FValues = value;
    }
  }
  public bool ChangeSign
  {
    get
    {
      System.Boolean Result = FChangeSign;
      return Result;
    }
  }
  /// <summary>
  /// These members forward to TObjectHelper to give the class the Delphi TObject-style API.
  /// </summary>
  public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }
  public Borland.Delphi.ClassReference ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }
  public static String ClassName(KeyRatioValueHandle Self)
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }
  public static bool ClassNameIs(KeyRatioValueHandle Self, [In] String Name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }
  public static Borland.Delphi.ClassReference ClassParent(KeyRatioValueHandle Self)
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }
  public static System.Type ClassInfo(KeyRatioValueHandle Self)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }
  public static bool InheritsFrom(KeyRatioValueHandle Self, Borland.Delphi.ClassReference AClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }
  public static System.Reflection.MemberInfo MethodAddress(KeyRatioValueHandle Self, [In] String AName)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }
  public static String MethodName(KeyRatioValueHandle Self, System.Reflection.MemberInfo ACode)
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }
  public object FieldAddress([In] String AName)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }
  public void Dispatch(ref System.Object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }
}
}
