/*
 * AskUpdateAllegations returns one of four answers. uaDefault shares ordinal 0 with uaAll, so the
 * two compare equal and cannot be separate switch cases.
 */
using Borland.Delphi;
using System;
namespace UpdateAllegationsUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("UpdateAllegationsUnit")]
  public enum TAskResultUpdateAllegation : byte
  {
    uaAll,
    uaAllCb,
    uaAllNotes,
    uaCancel,
    uaDefault = uaAll, // 001 (TGenericCheckListFrame): the full update
  }
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("UpdateAllegationsUnit")]
  public interface IUpdateAllegations
  {
    TAskResultUpdateAllegation AskUpdateAllegations();
  }
}
