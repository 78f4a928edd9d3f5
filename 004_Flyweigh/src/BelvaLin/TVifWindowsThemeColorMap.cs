/*
 * Builds the panel, field, button, grid and background colors of a theme-based color map when
 * InitColors runs, storing them in fields inherited from TVifBaseColorMap. Each color comes from
 * one of four sources: a fixed value snapped by GetNearestColor against the screen device context,
 * a color read from the visual-style theme by GetThemedColor, a blend made by MixColors, or a
 * negative value stored unresolved. MixColors turns negative colors into system colors through
 * GetSysColor before blending.
 */
using System;

namespace BelvaLin {
  [Borland.Delphi.TUnitName("BelvaLin")]
  public class TVifWindowsThemeColorMap : TVifBaseColorMap {
    /// <summary>
    /// Gets the theme handle for the element and asks GetThemeColor for the color of that part,
    /// state and property; pColor starts at 0 and is cast straight to TColor.
    /// </summary>
    internal Borland.Vcl.TColor GetThemedColor(int APartID, int AStateID, int APropID, Borland.Vcl.TThemedElement ThemedElement) {
      Borland.Vcl.TColor Result;
      System.IntPtr local_theme = Borland.Vcl.Units.Themes.ThemeServices().get_Theme(ThemedElement);
      int lpartID = APartID;
      int lstateID = AStateID;
      int lpropID = APropID;
      uint pColor = 0;
      Borland.Vcl.Units.UxTheme.GetThemeColor(local_theme, lpartID, lstateID, lpropID, out pColor);
      Result = (Borland.Vcl.TColor) (int) pColor;
      return Result;
    }
    /// <summary>
    /// Blends per channel as (color1 * AAmount + color2 * (255 - AAmount)) &gt;&gt; 8, so a larger
    /// AAmount gives more of AColor1. Example: a channel of 100 mixed with white (255) at 60 gives
    /// (6000 + 49725) &gt;&gt; 8 = 217.
    /// </summary>
    internal Borland.Vcl.TColor MixColors(Borland.Vcl.TColor AColor1, Borland.Vcl.TColor AColor2, int AAmount) {
      // AAmount must lie in 0..255; any other value makes the assertion call fire.
      if ((AAmount < 0) || (AAmount >= 256)) {
        Borland.Delphi.Units.System.Assert("Assertion failure", "B:\\OP\\Engines\\DelfModelManager\\BelvaLin.pas", 448);
      }
      uint lComplAmount = ((uint) AAmount) ^ 255;
      // A negative TColor counts as a system color: its low byte goes to GetSysColor and the
      // result replaces it before mixing.
      if ((int) AColor1 < 0) {
        AColor1 = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetSysColor(((int) AColor1) & 255);
      }
      if ((int) AColor2 < 0) {
        AColor2 = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetSysColor(((int) AColor2) & 255);
      }
      unchecked {
        // Red and blue share the 0xFF00FF mask and green is done apart; each product is at most
        // 255 * 255 = 65025, which fits in 16 bits, so channels never overlap before the high byte
        // of each is kept and the sum is shifted right by 8.
        return (Borland.Vcl.TColor) ((((((uint) ((int) AColor1)) & 0xFF00FF) * AAmount + (((uint) ((int) AColor2)) & 0xFF00FF) * ((int) lComplAmount)) & 0xFF00FF00) + (((((uint) ((int) AColor1)) & 0x00FF00) * AAmount + (((uint) ((int) AColor2)) & 0x00FF00) * ((int) lComplAmount)) & 0xFF0000) >> 8);
      }
    }
    public override unsafe void InitColors() {
      Borland.Vcl._OSVERSIONINFO lvers = new Borland.Vcl._OSVERSIONINFO();
      lvers.dwOSVersionInfoSize = (uint) sizeof(Borland.Vcl._OSVERSIONINFO);
      // True only when GetVersionEx succeeds and reports major version 6 or higher; this decides
      // the panel and disabled colors below.
      bool lVistaOrLater = Borland.Vcl.Units.Windows.GetVersionEx(ref lvers) != (Borland.Delphi.LongBool) 0 && lvers.dwMajorVersion >= 6;
      if (lVistaOrLater) {
        // Blends at 60, 110 and 160 leave FPanelColor1 closest to the base and FPanelColor3 the
        // lightest.
        this.FPanelColor3 = MixColors((Borland.Vcl.TColor) (0xDC8764), Borland.Vcl.TColor.clWhite, 60);
        this.FPanelColor2 = MixColors((Borland.Vcl.TColor) (0xDC8764), Borland.Vcl.TColor.clWhite, 110);
        this.FPanelColor1 = MixColors((Borland.Vcl.TColor) (0xDC8764), Borland.Vcl.TColor.clWhite, 160);
      } else {
        // Older versions start the same three blends from a color read from the explorer-bar theme
        // element instead of the fixed base.
        this.FPanelColor3 = MixColors(GetThemedColor(5, 1, 3811, Borland.Vcl.TThemedElement.teExplorerBar), Borland.Vcl.TColor.clWhite, 60);
        this.FPanelColor2 = MixColors(GetThemedColor(5, 1, 3811, Borland.Vcl.TThemedElement.teExplorerBar), Borland.Vcl.TColor.clWhite, 110);
        this.FPanelColor1 = MixColors(GetThemedColor(5, 1, 3811, Borland.Vcl.TThemedElement.teExplorerBar), Borland.Vcl.TColor.clWhite, 160);
      }
      // Screen device context for GetNearestColor; the finally block releases it even if a later
      // call throws.
      System.IntPtr lScreenDC = Borland.Vcl.Units.Windows.GetDC(System.IntPtr.Zero);
      try {
        this.FFieldFocused = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xAAFFFA);
        // Negative values like this are kept as is here; only MixColors resolves such values
        // through GetSysColor.
        this.FEnabled = unchecked((Borland.Vcl.TColor) (int) 0xFF000005);
        if (lVistaOrLater) {
          this.FDisabled = unchecked((Borland.Vcl.TColor) (int) 0xFF00000F);
        } else {
          this.FDisabled = GetThemedColor(1, 4, 3802, Borland.Vcl.TThemedElement.teEdit);
        }
        this.FDisabledText = (Borland.Vcl.TColor) (0x808080);
        this.FEndlessColumnDelimiter = MixColors(GetThemedColor(1, 1, 3801, Borland.Vcl.TThemedElement.teEdit), Borland.Vcl.TColor.clWhite, 60);
        this.FEndlessFocusedRow = unchecked((Borland.Vcl.TColor) (int) 0xFF00000D);
        this.FEndlessFocusedRowText = unchecked((Borland.Vcl.TColor) (int) 0xFF00000E);
        this.FEndlessRow = unchecked((Borland.Vcl.TColor) (int) 0xFF000005);
        this.FEndlessRowText = unchecked((Borland.Vcl.TColor) (int) 0xFF000008);
        this.FEndlessHeader = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xE7E7E7);
        this.FEndlessHeaderText = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0x0);
        this.FEndlessHeaderDelimiter = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0x848284);
        this.FHyperText = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0x800000);
        this.FButtonFrame = GetThemedColor(1, 1, 3801, Borland.Vcl.TThemedElement.teEdit);
        this.FButtonDisabledFrame = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0x848284);
        this.FButtonHighlightedFrame = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0x6B2408);
        this.FButton = unchecked((Borland.Vcl.TColor) (int) 0xFF00000F);
        this.FButtonFocused = unchecked((Borland.Vcl.TColor) (int) 0xFF000014);
        this.FButtonDown = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xB58E84);
        this.FFieldFrame = GetThemedColor(1, 1, 3801, Borland.Vcl.TThemedElement.teEdit);
        this.FComboArrowBackground = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xC0C0C0);
        this.FVIFBackgroundWithPanels = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xF5F5F5);
        this.FVIFBackground = GetThemedColor(9, 2, 3802, Borland.Vcl.TThemedElement.teTab);
        this.FTransferOn = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xFFFFFF);
        this.FTransferOff = (Borland.Vcl.TColor) (int) Borland.Vcl.Units.Windows.GetNearestColor(lScreenDC, 0xFFFFFF);
      } finally {
        Borland.Vcl.Units.Windows.ReleaseDC(System.IntPtr.Zero, lScreenDC);
      }
    }
    static TVifWindowsThemeColorMap() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvaLin.Units.BelvaLin).TypeHandle);
    }
    public TVifWindowsThemeColorMap() {

    }
  }
  
}
