/*
 * Names three SIE import types, with sitDefault at ordinal 0, and a record holding a string list,
 * AddToList, that starts as null.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.Collections.Generic;
namespace SieImportUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("SieImportUnit")]
  public enum TSieImportType : byte
  {
    sitDefault,
    sitBokslut,
    sitCompact
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TSieImportLocals
  {
    internal List<string> AddToList;
  }
}
