/*
 * Declares an empty sealed class that contributes no fields or methods.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security;
using System.Security.Permissions;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace GenerateNewYearDlgUnit.Units
{
  public sealed class GenerateNewYearDlgUnit
  {
  }
}
