/*
 * Declares ADO-style data-access enumerations for lock modes, affected records and command kinds,
 * each byte-backed and numbered from 0, plus a transaction-begin callback. Its EventStatus is
 * passed by ref, so a handler can change the status that the caller sees.
 */
namespace CYVEVIA.Vcl {
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

[Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
public enum TADOLockType : byte {
    ltUnspecified = 0,
    ltReadOnly = 1,
    ltPessimistic = 2,
    ltOptimistic = 3,
    ltBatchOptimistic = 4,
}

[Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
public enum TAffectRecords : byte {
    arCurrent = 0,
    arFiltered = 1,
    arAll = 2,
    arAllChapters = 3,
}

[Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
public delegate void TBeginTransCompleteEvent(TADOConnection Connection, int TransactionLevel, Error Error, ref TEventStatus EventStatus);

[Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
public enum TCommandType : byte {
    cmdUnknown = 0,
    cmdText = 1,
    cmdTable = 2,
    cmdStoredProc = 3,
    cmdFile = 4,
    cmdTableDirect = 5,
}
}
