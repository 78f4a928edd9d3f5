// CtlType's set of field kinds (Delphi "set of TFieldKind"): bit n stands for kind n.
namespace CtlType
{
  public struct TFieldKindSet
  {
    int FBits;
    public static implicit operator int(TFieldKindSet s) => s.FBits;
    public static implicit operator TFieldKindSet(int Bits) => new TFieldKindSet { FBits = Bits };
    public static readonly TFieldKindSet fkNumeric = 1 << (int)TFieldKind.fkNumeric, fkAmount = 1 << (int)TFieldKind.fkAmount,
      fkCurrency = 1 << (int)TFieldKind.fkCurrency, fkPercent = 1 << (int)TFieldKind.fkPercent, fkShare = 1 << (int)TFieldKind.fkShare;
  }
}
