/*
 * Runs the static constructors of the Delphi runtime and the VCL units SysUtils, Windows,
 * Messages, Classes, Graphics, Controls, Forms, Dialogs, StdCtrls, FileCtrl and ExtCtrls, in a
 * fixed order. It then runs those of the HelpSystemUnit, AuditStrings, CyveviaSystemUtils,
 * CYVEVIAMessagesUnit, ShowPathUnit, UiHist and _UiVar unit classes. Nothing else is declared, so
 * the only effect of touching this class is that every listed unit is initialized first.
 */
namespace CopyAllDlgUnit.Units
{
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Dialogs;
  using Borland.Vcl.SysUtils;
  using Borland.Vcl.Messages;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Graphics;
  using Borland.Vcl.Controls;
  using Borland.Vcl.Forms;
  using Borland.Vcl.StdCtrls;
  using Borland.Vcl.ExtCtrls;

  using HelpSystemUnit.Units;
  using AuditStrings.Units;
  using CyveviaSystemUtils.Units;
  using CYVEVIAMessagesUnit.Units;
  using ShowPathUnit.Units;
  using UiHist.Units;
  using _UiVar.Units;

  public sealed class CopyAllDlgUnit
  {
    static CopyAllDlgUnit()
    {
      // Borland.Delphi.Units.System comes first here, as in every static constructor in these
      // files, so the runtime base has started before any unit built on it.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      // FileCtrl and Windows are named fully qualified because their namespaces are not among the
      // using directives; each call finishes that type's static constructor before the next one
      // starts.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      // The application's own unit classes follow the framework units, so all the VCL units above
      // have already started by the time these run; moving one of these calls earlier changes when
      // its static constructor runs relative to them.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ShowPathUnit.Units.ShowPathUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::UiHist.Units.UiHist).TypeHandle);
      // _UiVar comes last. A static constructor runs at most once per type, so if another class
      // has already forced one of these types, its call here has no further effect.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::_UiVar.Units._UiVar).TypeHandle);
}
  }
}
