// AccountRowManagerTypes: the unit's enumerations and event types that its callers name and no file declares.
using Borland.Delphi;

namespace AccountRowManagerTypes
{
  /// <summary>Kind of row manager; the order is that of ARMKindStrings/ARMKindXmlStr (Other, IS, BS).</summary>
  public enum TARMKind : byte { armOther, armIncomeStatement, armBalanceSheet, armExpenditureAccount, tkAccount = armOther }

  /// <summary>When a row attribute is asked to seek errors (SeekErrors).</summary>
  public enum TARMTimePoint
  {
    atpUpdateAllStartSeek, atpUpdateAll, atpUpdateAllEndSeek, atpIdleStartSeek, atpIdle, atpIdleEndSeek,
    rtpAfterDataLoad, rtpDoEdit, rtpEndEdit, rtpReadOnly, rtpStructureChanged, rtpValueChanged
  }

  public enum TChangedCommand { ccChanged, ccChildAdded, ccRemoved, ccDataRowChanged, ccRowContentChanged, chcValueChanged }

  public delegate void TChangedNotification(TChangedCommand Command, object Sender, object Data);
  public delegate void TARMValuesChangedEvent(TARMValues OldValues, TARMValues NewValues);
}
