/*
 * The static constructor runs an empty initialization routine on first use, and a nested holder
 * declares static fields of the memo line, tab and text types.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using System.Security;

namespace MemoTextSplitUnit.Units;

public sealed class MemoTextSplitUnit
{
  static MemoTextSplitUnit()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TLineItem TLineItem;
    private static TMemoText TMemoText;
    private static TMemoTab TMemoTab;
    private static TMemoLine TMemoLine;
    private static TMemoLines TMemoLines;
  }

  
}
