/*
 * Declares TExtractDelfDataFileError, a byte-backed enum in the DelfStorage unit with a single
 * member.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;
using DelfExceptionsUnit;
using DelfExternalFormats;
using DelfExternalUnit;
using DelfFormattingUnit;
using DelfTypesUnit;
using ReadPartialDelfDataUnit;
using ServerInterfaceUnit;

/// <summary>
/// Unit DelfStorage
/// </summary>

namespace DelfStorage
{
    [TUnitName("DelfStorage")]
    public enum TExtractDelfDataFileError : byte
    {
        /// <summary>
        /// Because this member is 0, it is also default(TExtractDelfDataFileError).
        /// </summary>
        rpdNoDelfData = 0
    }
}
