/*
 * Ensures the Delphi System unit and then the VCL Contnrs container unit have run their static
 * constructors before this class finishes its own initialization; the class holds no other
 * members.
 */
namespace CommandQueueUnit.Units
{
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using Borland.Delphi;
  using Borland.Delphi.Classes;
  using Borland.Delphi.Exceptions;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Contnrs;
  using Borland.Vcl.SysUtils;

  public sealed class CommandQueueUnit
  {
    static CommandQueueUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
}
  }
}
