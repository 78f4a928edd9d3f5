// placeholder, replaced at merge: the least of the Borland runtime that src/ of the units branch needs to compile.
using System;
using System.Collections;

namespace Borland.Vcl
{
  public class TControl { public int Left { get; set; } public int Top { get; set; } public int Width { get; set; } public int Height { get; set; } }
  public class TCustomForm : TControl { }
}

namespace Borland.Vcl
{
  public enum TCursor : short { crDefault = 0, crHourGlass = -11 }
  public class TScreen { public TCursor Cursor; }
}
namespace Borland.Vcl.Units
{
  public static class Forms { public static readonly TScreen Screen = new TScreen(); }
}
