/*
 * Declares the choices and options for the form that shows a reader's result. It holds a two-state
 * message selection choice, the show-result options as an enum, and the same options as a byte
 * flag set. In that set, the bit for each option is 1 shifted left by its ordinal.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Menus;

using SieTypesUnit;
using SieReaderResultUnit;
using SieReaderTypesUnit;
using SieConstantsUnit;
using SieReaderMessagesUnit;
using CyveviaSystemUtils;
using System.Runtime;

namespace SieReaderResultFormUnit
{
    #region CENTRAL TYPE DEFINITIONS

    [TUnitNameAttribute("SieReaderResultFormUnit")]
    public enum TSieMessageSelectionChoice : byte { smscNormal, smscValueNotGiven }

    /// <summary>
    /// Unlike the flag set, this enum carries no TUnitNameAttribute. srsroValueNotGiven is ordinal
    /// 5 and maps to bit 32 in the set.
    /// </summary>
    public enum TSieReaderShowResultOption : byte { srsroNotImmediatelyAfterFileReading, srsroShowAllAvailableLineNumbers, srsroDoNotShowValidation, srsroUse16ColorIcons, srsroShowHelpButton, srsroValueNotGiven }

    [Serializable]
    [Flags]
    [TSetElementTypeAttribute(typeof(TSieReaderShowResultOption))]
    [TUnitNameAttribute("SieReaderResultFormUnit")]
    public enum TSieReaderShowResultOptions : byte
    {
        srsroNotImmediatelyAfterFileReading = 1, srsroShowAllAvailableLineNumbers = 2, srsroDoNotShowValidation = 4, srsroUse16ColorIcons = 8, srsroShowHelpButton = 16,
        /// <summary>
        /// srsroNone (0) is the empty set. Options combine by OR; for example,
        /// srsroShowAllAvailableLineNumbers | srsroShowHelpButton is 2 + 16, which is 18.
        /// </summary>
        srsroValueNotGiven = 32,
        // the form names the options also so:
        srsroNone = 0, srsDoNotTryToUseAsMuchInformationAsPossible = srsroNotImmediatelyAfterFileReading, srsDoNotShowValidation = srsroDoNotShowValidation, srsWindows1252 = srsroUse16ColorIcons, srsShowHelpButton = srsroShowHelpButton, srsShowTextLocationColumn = srsroShowAllAvailableLineNumbers
    }
    #endregion //CENTRAL TYPE DEFINITIONS
}
