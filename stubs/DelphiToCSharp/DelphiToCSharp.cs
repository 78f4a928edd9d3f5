// Stand-in for the Delphi-to-C# converter's runtime helpers (DelphiToCSharp, BasicTypes) that converted code names.
public static class DelphiToCSharp
{
  public static int Length(string S) => S == null ? 0 : S.Length;
  public static bool EqualsStr(string A, string B) => string.Equals(A ?? "", B ?? "", System.StringComparison.Ordinal);
}
public static class BasicTypes
{
  public const int clBlack = 0;
  public const ushort DT_VCENTER = 4, DT_SINGLELINE = 0x20, DT_NOCLIP = 0x100, DT_NOPREFIX = 0x800;
}
