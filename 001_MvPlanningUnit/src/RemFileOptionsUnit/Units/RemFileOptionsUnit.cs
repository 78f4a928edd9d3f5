/*
 * Forces the Delphi System unit and the VCL Classes, StrUtils and SysUtils units to initialize, in
 * that order, before this class; the class declares no other members.
 */
namespace RemFileOptionsUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.SysUtils;
  using Borland.Vcl.Classes;

  public sealed class RemFileOptionsUnit
  {
    static RemFileOptionsUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      // StrUtils is fully qualified because its namespace is not among the using directives above.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
}
  }
}
