/*
 * Initializes the Delphi System unit, the VCL Classes, Dialogs, SysUtils, Controls, StdCtrls and
 * Forms units, and then the CyveviaSystemStrings and CYVEVIASettingsUnit classes before this
 * class; nothing else is declared.
 */
namespace NewYearDocumentationPdfUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Dialogs;
  using Borland.Vcl.SysUtils;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Controls;
  using Borland.Vcl.StdCtrls;
  using Borland.Vcl.Forms;


  public sealed class NewYearDocumentationPdfUnit
  {
    static NewYearDocumentationPdfUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      // The two application unit classes are fully qualified because their namespaces are not
      // imported above, and they start only after every VCL unit listed before them.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemStrings.Units.CyveviaSystemStrings).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
}
  }
}
