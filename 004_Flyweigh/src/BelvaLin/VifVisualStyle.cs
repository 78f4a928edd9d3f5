/*
 * Paints field frames, buttons, grid headers, backgrounds and toggles through the Windows
 * visual-style theme API, using the theme color map it creates. The constructor records whether
 * the OS major version is 6 or higher, loads the theme library and creates a
 * TVifWindowsThemeColorMap; Dispose frees the library and the map once. Where the version flag is
 * set, PaintFieldCtrl draws flat rectangles from map colors instead of themed edit backgrounds,
 * and PaintToggleCtrl falls back to PaintFieldCtrl when the themed glyph does not fit its rect.
 * Two small structs at the end each hold a static library flag that starts false.
 */
using System;

namespace BelvaLin {
  [Borland.Delphi.TUnitName("BelvaLin")]
  public class TVifWindowsThemeVisualStyle : TVifBaseVisualStyle, System.IDisposable {
    internal bool FVistaOrLater;
    protected internal bool Disposed_;
    /// <summary>
    /// Always reports the system scroll bar type for this style.
    /// </summary>
    protected internal override TEndlessScrollBarType GetEndlessScrollBarType() {
      return TEndlessScrollBarType.estSystem;
    }

    /// <summary>
    /// Pairs with Dispose, which undoes InitThemeLibrary and frees the color map created here.
    /// </summary>
    public unsafe TVifWindowsThemeVisualStyle() {
      Borland.Vcl._OSVERSIONINFO lvers = new Borland.Vcl._OSVERSIONINFO();
      lvers.dwOSVersionInfoSize = (uint) sizeof(Borland.Vcl._OSVERSIONINFO);
      this.FVistaOrLater = Borland.Vcl.Units.Windows.GetVersionEx(ref lvers) != (Borland.Delphi.LongBool) 0 && lvers.dwMajorVersion >= 6;
      Borland.Vcl.Units.UxTheme.InitThemeLibrary();
      this.FColorMap = new BelvaLin.TVifWindowsThemeColorMap();
      this.FFieldLook = TVifFieldLook.vflFlat;
    }
    public virtual void Dispose() {
      // Disposed_ makes later calls do nothing, so the library and the map are released only once.
      if (!this.Disposed_) {
        Borland.Vcl.Units.UxTheme.FreeThemeLibrary();
        this.FColorMap.Free();
        this.Disposed_ = true;
      }
    }
    public override void PaintFieldCtrl(Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect Rect, int Part, int State, Borland.Vcl.TColor ColorEnabled) {
      // Part 0 draws the field background and part 1 the note triangle; any other part draws
      // nothing.
      switch (Part) {
        case 0 : {
          if (this.FVistaOrLater) {
            // State 0 means enabled and fills with ColorEnabled; every other State uses the map's
            // Disabled color, framed in FieldFrame.
            if (State == 0) {
              Canvas.Brush.Color = ColorEnabled;
            } else {
              Canvas.Brush.Color = this.ColorMap.Disabled;
            }
            Canvas.Pen.Color = this.ColorMap.FieldFrame;
            Canvas.Rectangle(Rect);
          } else {
            int lstate;
            // Themed edit state 1 is used for enabled fields and 4 for all others.
            if (State == 0) {
              lstate = 1;
            } else {
              lstate = 4;
            }
            Borland.Vcl.Units.UxTheme.DrawThemeBackground(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teEdit), Canvas.Handle, 1, lstate, Rect, System.IntPtr.Zero);
          }
          break;
        }
        case 1 : {
          CtlType.Units.CtlType.DrawFieldNoteTriangle(Canvas, Rect);
          break;
        }
      }
    }
    public override void PaintButtonCtrl(Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect Rect, TVifButtonStates State, string Caption) {
      int DrawState;
      // The checks run in priority order, so a disabled button that is also down or hot still
      // draws in state 4; focused and defaulted share state 5.
      if ((State & TVifButtonStates.vbsDisabled) != 0) {
        DrawState = 4;
      } else if ((State & TVifButtonStates.vbsDown) != 0) {
        DrawState = 3;
      } else if ((State & TVifButtonStates.vbsHot) != 0) {
        DrawState = 2;
      } else if ((State & TVifButtonStates.vbsFocused) != 0) {
        DrawState = 5;
      } else if ((State & TVifButtonStates.vbsDefaulted) != 0) {
        DrawState = 5;
      } else {
        DrawState = 1;
      }
      Borland.Vcl.Units.UxTheme.DrawThemeBackground(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teButton), Canvas.Handle, 1, DrawState, Rect, System.IntPtr.Zero);
      Borland.Vcl.TRect TextRect;
      // The content rect is always queried with state 1 whatever DrawState is, and both the focus
      // rectangle and the caption are placed in it.
      Borland.Vcl.Units.UxTheme.GetThemeBackgroundContentRect(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teButton), Canvas.Handle, 1, 1, Rect, out TextRect);
      if ((State & TVifButtonStates.vbsFocused) != 0) {
        Canvas.DrawFocusRect(TextRect);
      }
      string pszText = Caption;
      // A null caption is passed with length 0.
      Borland.Vcl.Units.UxTheme.DrawThemeText(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teButton), Canvas.Handle, 1, DrawState, pszText, (Caption != null) ? (Caption.Length) : (0), 0x25, 0,TextRect);
    }
    public override void PaintEndlessHeaderCtrl(Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect Rect, Borland.Vcl.TRect TextRect, int TextAlign, int State, string Caption) {
      int lState = 1;
      // Header State 2 maps to themed state 3; every other State draws as state 1.
      if (State == 2) {
        lState = 3;
      }
      // The background is drawn one pixel wider on the right than the given rect, while the
      // caption stays in TextRect.
      Rect.Right = Rect.Right + 1;
      string lCaption = Caption;
      Borland.Vcl.Units.UxTheme.DrawThemeBackground(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teHeader), Canvas.Handle, 1, lState, Rect, System.IntPtr.Zero);
      Borland.Vcl.Units.UxTheme.DrawThemeText(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teHeader), Canvas.Handle, 1, lState, lCaption, (lCaption != null) ? (lCaption.Length) : (0), (uint) TextAlign, 0, TextRect);
    }

    public override void PaintBackground(Borland.Vcl.TCanvas Canvas, Borland.Vcl.TRect Rect, ref bool Done) {
      Borland.Vcl.Units.UxTheme.DrawThemeBackground(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teTab), Canvas.Handle, 10, 1, Rect, System.IntPtr.Zero);
      // Done is set to true once the themed tab background is drawn.
      Done = true;
    }
    public override void PaintToggleCtrl(Borland.Vcl.TCanvas Canvas, ref Borland.Vcl.TRect Rect, int Part, TVifButtonStates State) {
      int DrawState;
      // Part 0 and the default case keep themed part 3; parts 3 and 5 also use 3, while part 4
      // uses 2.
      int ThemedPart = 3;
      switch (Part) {
        case 0 : {
          DrawState = 0;
          if ((State & TVifButtonStates.vbsDisabled) != 0) {
            DrawState = 1;
          }
          break;
        }
        case 3 : 
        case 5 : {
          ThemedPart = 3;
          // In parts 3, 4 and 5 disabled outranks a focused row, and checked adds 4 to each base
          // state: 4/8 disabled, 2/6 focused row, 1/5 otherwise.
          if ((State & TVifButtonStates.vbsDisabled) != 0) {
            DrawState = 4;
            if ((State & TVifButtonStates.vbsChecked) != 0) {
              DrawState = 8;
            }
          } else {
            if ((State & TVifButtonStates.vbsFocusedRow) != 0) {
              DrawState = 2;
              if ((State & TVifButtonStates.vbsChecked) != 0) {
                DrawState = 6;
              }
            } else {
              DrawState = 1;
              if ((State & TVifButtonStates.vbsChecked) != 0) {
                DrawState = 5;
              }
            }
          }
          break;
        }
        case 4 : {
          ThemedPart = 2;
          if ((State & TVifButtonStates.vbsDisabled) != 0) {
            DrawState = 4;
            if ((State & TVifButtonStates.vbsChecked) != 0) {
              DrawState = 8;
            }
          } else {
            if ((State & TVifButtonStates.vbsFocusedRow) != 0) {
              DrawState = 2;
              if ((State & TVifButtonStates.vbsChecked) != 0) {
                DrawState = 6;
              }
            } else {
              DrawState = 1;
              if ((State & TVifButtonStates.vbsChecked) != 0) {
                DrawState = 5;
              }
            }
          }
          break;
        }
        default : {
          DrawState = 0;
          break;
        }
      }
      Borland.Vcl.TSize lSize;
      Borland.Vcl.Units.UxTheme.GetThemePartSize(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teButton), Canvas.Handle, ThemedPart, DrawState, Rect, Borland.Vcl.THEMESIZE.TS_TRUE, out lSize);
      // Uses the theme's true part size; if it is narrower than the rect or shorter than its
      // height minus one, a field background is painted instead, with DrawState passed as
      // PaintFieldCtrl's State. Example: a 13 x 13 glyph in a 20 x 20 rect takes this branch,
      // since 13 < 20.
      if ((lSize.cx < (Rect.Right - Rect.Left)) || (lSize.cy < (Rect.Bottom - Rect.Top - 1))) {
        this.PaintFieldCtrl(Canvas, Rect, 0, DrawState, this.ColorMap.Enabled);
      } else {
        Borland.Vcl.Units.UxTheme.DrawThemeBackground(Borland.Vcl.Units.Themes.ThemeServices().get_Theme(Borland.Vcl.TThemedElement.teButton), Canvas.Handle, ThemedPart, DrawState, Rect, System.IntPtr.Zero);
      }
      // Shrinks the caller's rect by 2 pixels on every side, so a rect 20 wide comes back 16 wide.
      Borland.Vcl.Units.Windows.InflateRect(ref Rect, -2, -2);
    }
    /// <summary>
    /// Forces the BelvaLin unit's class constructor to run before this type is first used.
    /// </summary>
    static TVifWindowsThemeVisualStyle() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvaLin.Units.BelvaLin).TypeHandle);
    }
  }
  
}
namespace Borland.Vcl.c.Vcl {
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
  internal struct UxThemeLibraryChecked {
    
    /// <summary>
    /// Static flag set to false right after the UxTheme unit's class constructor is forced to run.
    /// </summary>
    internal static bool ThemeLibraryChecked;
    static UxThemeLibraryChecked() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.UxTheme).TypeHandle);
      ThemeLibraryChecked = false;
    }
  }
}
namespace Borland.Vcl.d.Vcl {
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, Size = 1)]
  internal struct UxThemeLibraryAvailable {
    
    /// <summary>
    /// A second static flag, set up the same way and also starting false.
    /// </summary>
    internal static bool ThemeLibraryAvailable;
    static UxThemeLibraryAvailable() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.UxTheme).TypeHandle);
      ThemeLibraryAvailable = false;
    }
  }
}
