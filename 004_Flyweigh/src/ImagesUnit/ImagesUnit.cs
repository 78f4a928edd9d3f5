/*
 * Declares delegates that fetch a bitmap by name into a ref TBitmap and that set a DLL path.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace ImagesUnit
{
  [TUnitName("ImagesUnit")]
  public delegate void TGetBitmap(string aName, ref TBitmap aBitMap);

  [TUnitName("ImagesUnit")]
  public delegate void TSetDLLPath(string aPath);
}
