/*
 * Lists five settings for showing the specified OrgRegNo as default in the form. They run from
 * ssornadifFalse (ordinal 0, the value an unassigned field holds) to
 * ssornadifIfFilesExistAndDisableCheckBoxIfFilesExist (4).
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;

using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using SieConstantsUnit;

using Borland.Vcl;

using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Buttons;
using Borland.Vcl.Dialogs;

namespace SieFileSelectionFormUnit
{
    [TUnitNameAttribute("SieFileSelectionFormUnit")]
    public enum TShowSpecifiedOrgRegNoAsDefaultInForm : byte {
        ssornadifFalse,
        ssornadifTrue,
        ssornadifTrueAndDisableCheckBox,
        ssornadifIfFilesExist,
        ssornadifIfFilesExistAndDisableCheckBoxIfFilesExist
    }
}
