/*
 * Packs three colour bytes into one uint and reads them back, with red in bits 0 to 7, green in
 * bits 8 to 15 and blue in bits 16 to 23. The static constructor only forces System and Types to
 * initialize.
 */
namespace Borland.Vcl.Units
{
  using System;
  using Borland.Delphi;

  internal sealed class Windows
  {
    #region Static code
    static Windows()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
      Initialize();
    }
    #endregion

    #region Functions
    internal static uint RGB(Byte r, Byte g, Byte b)
    {
      // Example: RGB(0x12, 0x34, 0x56) = 0x563412. The Get functions shift and truncate to a byte,
      // so GetGValue(0x563412) = 0x34.
      return (uint)((r) | ((g) << 8) | ((b) << 16));
    }

    internal static Byte GetRValue(uint rgb)
    {
      return (Byte)(rgb);
    }

    internal static Byte GetGValue(uint rgb)
    {
      return (Byte)(((uint)(rgb)) >> 8);
    }

    internal static Byte GetBValue(uint rgb)
    {
      return (Byte)(((uint)(rgb)) >> 16);
    }
    #endregion

    #region Methods
    internal static void Initialize()
    {
    }
    #endregion
  }
}
