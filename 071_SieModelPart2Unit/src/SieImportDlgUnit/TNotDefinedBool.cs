/*
 * Declares a four-state boolean. ndbNotVisible is ordinal 0, so an unassigned value reads as not
 * visible rather than not set. Only ordinals 2 and 3 (ndbNo and ndbYes) carry an answer.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;

using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using CyveviaSystemUtils;
using SieConstantsUnit;
using SieTypesUnit;

using Borland.Vcl;

using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Printers;
using Borland.Vcl.Menus;

namespace SieImportDlgUnit
{
    [TUnitNameAttribute("SieImportDlgUnit")]
    public enum TNotDefinedBool : byte { ndbNotVisible, ndbNotSet, ndbNo, ndbYes }
}
