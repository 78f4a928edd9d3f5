/*
 * Holds the settings of a page watermark: its text, a position offset, a font it owns, and a
 * lightness factor. PrintColor applies the lightness factor to the font colour to give a lighter
 * or darker colour for printing. The constructor sets a default font and factor. Assign copies all
 * four settings from another watermark, and Dispose frees the owned font once.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace WPWatermark
{
  namespace Units
  {
    public partial class WPWatermark
    {
    }
  }

  [Borland.Delphi.TUnitNameAttribute("WPWatermark")]
  public class TWPWatermark : IDisposable
  {
    internal string FText;
    internal TPoint FOffset;
    internal int FLightnessFactor;
    /// <summary>
    /// Owned by this watermark: it is created in the constructor, changed only by copying into it,
    /// and freed in Dispose.
    /// </summary>
    internal TFont FFont;
    protected internal bool Disposed_;

    internal TColor GetPrintColor()
    {
        TColor color;
      int r;
      int g;
      int b;

      // ColorToRGB turns a system colour into a plain colour value, so the byte masks below read
      // real channel values.
      color = (TColor)Graphics.ColorToRGB(Font.Color);

      // g takes the low byte, r the middle byte and b the high byte. RGB puts its first argument
      // in the low byte, so each channel goes back to the position it came from.
      b = ((int)color & 16711680) >> 16;
      r = ((int)color & 65280) >> 8;
      g = (int)color & 255;

      // Each channel is shifted by the factor and clamped. With a factor of 27, a byte of 200
      // becomes 227 and 240 becomes 255 rather than 267. A negative factor darkens, and a result
      // below zero is held at 0.
      g = Borland.Vcl.Units.Math.EnsureRange(g + FLightnessFactor, 0, 255);
      r = Borland.Vcl.Units.Math.EnsureRange(r + FLightnessFactor, 0, 255);
      b = Borland.Vcl.Units.Math.EnsureRange(b + FLightnessFactor, 0, 255);

      color = (TColor)(int)Windows.RGB((byte)g, (byte)r, (byte)b);
      return color;
    }
    
    internal void SetFont([In] TFont Value)
    {
      // Copies the properties into the owned font instead of keeping the caller's instance, so the
      // watermark still frees only its own font.
      FFont.Assign(Value);
    }

    public TWPWatermark()
    {

      this.FFont = new TFont();
      this.FFont.Color = (TColor)14540253;
      this.FFont.Name = "Arial";
      this.FFont.Orientation = 550;
      this.FFont.Size = 120;
      this.FFont.Style = (TFontStyles)(1 << (int)TFontStyle.fsBold);
      this.FLightnessFactor = 27;
      this.FOffset = Types.Point(0, 0);
    }


    public virtual void Dispose()
    {
        // The flag makes a second call do nothing, so the font is freed only once.
        if (!Disposed_)
        {
            FFont.Free();
            Disposed_ = true;
        }
        
        return;
    }

    public void Assign(TWPWatermark Source)
    {
      // The font is copied through Assign, while the factor, text and offset are copied directly.
      // Source must not be null.
      FFont.Assign(Source.Font);
      FLightnessFactor = Source.LightnessFactor;
      FText = Source.Text;
      FOffset = Source.Offset;
    }

    [Browsable(false)] 
    public TFont Font 
    {
      get
            {
        return FFont;
      }
      
      [param:In]
      set 
      {
        SetFont(value);
      }
    }

    [Browsable(false)] 
    public int LightnessFactor 
    {
      get {
        Int32 result;

        result = FLightnessFactor;
        return result;
      }
      set {
        FLightnessFactor = value;
      }
    }

    [Browsable(false)] 
    public TColor PrintColor 
    {
      get {
        return GetPrintColor();
      }
    }

    [Browsable(false)] 
    public string Text 
    {
      get {
        return FText;
      }
      set {
        FText = value;
      }
    }

    [Browsable(false)] 
    public TPoint Offset 
    {
      get {
        return FOffset;
      }
      set {
        FOffset = value;
      }
    }

    /// <summary>
    /// These members forward to TObjectHelper, giving the class the class-information and
    /// message-dispatch calls of a VCL object.
    /// </summary>
    public void Free()
        {
      TObjectHelper.Free(this);
    }

    public TClass ClassType()
        {
      return TObjectHelper.ClassType(this);
    }

    [TMethodAttribute(4u)]
    public static string ClassName(TClass Self)
        {
        return TObjectHelper.ClassName(Self);
    }

    [TMethodAttribute(4u)]
    public static bool ClassNameIs(TClass Self, [In] string Name)
        {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethodAttribute(4u)]
    public static TClass ClassParent(TClass Self)
        {
        return TObjectHelper.ClassParent(Self);
    }

    [TMethodAttribute(4u)]
    public static Type ClassInfo(TClass Self)
        {
        return TObjectHelper.ClassInfo(Self);
    }

    [TMethodAttribute(4u)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
        {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethodAttribute(4u)]
    public static MemberInfo MethodAddress(TClass Self, [In] string AName)
        {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethodAttribute(4u)]
    public static string MethodName(TClass Self, MemberInfo ACode)
        {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public Object FieldAddress([In] string AName)
        {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref Object Message)
        {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }
}
