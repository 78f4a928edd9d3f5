/*
 * Defines a command protocol for controls. IDelfControl exposes its instance and field number, and
 * it takes every request through DoCommand, where TDelfControlCommand names the request and an
 * object carries its argument.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace DelfControlUnit
{
  [TUnitName("DelfControlUnit")]
  public enum TDelfControlCommand : byte
  {
    dccGetEditMode,
    dccSetParentHint,
    dccSetEndlessHeader,
    dccFeAddEndlessRow,
    dccFeInsertEndlessRow,
    dccFeEndlessRowDeleted,
    dccFeSelectEndlessRow,
    dccGetNumberOfVisualRows,
    dccRedraw,
    dccFeRedraw,
    dccRedrawEndless,
    dccRedrawEndlessField,
    dccFeClearEndless,
    dccFeSetTopEndlessRow,
    dccFeSetFieldVisible,
    dccFeSetFieldEnabled,
    dccShowFieldInfo,
    dccUpdateTransferState,
    dccShowFieldNote,
    dccRepaint,
    dccSetForcedUnlock,
    dccActivateControl,
    dccDeactivateControl,
    dccInitControl,
    dccNavigateEndless,
    dccGetSelectedEndlessRow,
    dccUpdateNavigateInfo,
    dccGetFieldHint,
    dccGetSrukod,
    dccButtonPressed,
    dccDeleteKey,
    dccInsertKey,
    dccEditKey,
    dccIsEnabled,
    dccFocused,
    dccFocusLost
  }

  [TUnitName("DelfControlUnit")]
  [Guid("A0A031C9-91D9-4683-A624-B9582B959853")]
  public interface IDelfControl
  {
    object GetInstance();
    int GetFieldNo();
    /// <summary>
    /// Param is typed only as object, so for each command the receiver has to cast it to whatever
    /// type the sender put there. The bool result is the typed reply.
    /// </summary>
    bool DoCommand(TDelfControlCommand aCommand, Object Param);
  }
}
