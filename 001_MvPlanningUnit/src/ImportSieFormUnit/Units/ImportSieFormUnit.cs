/*
 * Declares the empty sealed ImportSieFormUnit class, whose only project import besides the VCL
 * units is HelpSystemUnit.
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

using HelpSystemUnit.Units;

namespace ImportSieFormUnit.Units
{
    public sealed class ImportSieFormUnit
    {
    }
}
