/*
 * Ensures the Delphi System unit and the VCL Classes, Forms, XmlDoc, XmlDom, XmlIntf, Variants and
 * SysUtils units have started, in that order, before this class initializes; the class declares no
 * members besides this static constructor.
 */
namespace DebugModuleActivationUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Forms;
  using Borland.Vcl.SysUtils;
  using Borland.Vcl.XmlDoc;
  using Borland.Vcl.XmlDom;
  using Borland.Vcl.XmlIntf;
  using Borland.Vcl.Variants;

  public sealed class DebugModuleActivationUnit
  {
    static DebugModuleActivationUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      // The three XML units start in XmlDoc, XmlDom, XmlIntf order, and SysUtils starts only after
      // Variants, not with the other framework units.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
}
  }
}
