/*
 * Declares the sealed, member-less ClosingAccImpDlgUnit class, importing VCL control and dialog
 * units plus the SIE import, file selection, connection, company data, audit, path and file-info
 * units.
 */
using System.Windows.Forms;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.CheckLst;

using SieImportUnit.Units;
using FileSelectionDlgUnit.Units;
using tiTigerConnectionUnit.Units;
using CompDataUnit.Units;
using AuditAppUnit.Units;
using StdDialogUnit.Units;
using RePaths.Units;
using CyveviaSystemUtils.Units;
using AuditStrings.Units;
using CyveviaFileInfoListUnit.Units;

namespace ClosingAccImpDlgUnit.Units
{
    /// <summary>
    /// Being sealed and empty, the class cannot be derived from and offers only the implicit
    /// parameterless constructor.
    /// </summary>
    public sealed class ClosingAccImpDlgUnit
    {
    }
}
