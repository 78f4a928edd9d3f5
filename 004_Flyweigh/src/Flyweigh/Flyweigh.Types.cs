/*
 * Declares TCallInherited, a callback that takes a TMessage by ref so the callee can change it.
 */
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi;

namespace Flyweigh
{
  [TUnitName("Flyweigh")]
  public delegate void TCallInherited(ref TMessage Message);
}
