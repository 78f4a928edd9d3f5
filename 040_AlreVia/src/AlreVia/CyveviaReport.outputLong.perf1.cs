/*
 * Defines replayable print commands and field format descriptors. Each print command stores its
 * arguments when constructed, and its Play override forwards them to the matching method of the
 * TCyveviaReport page it is given; the line command can also paint itself onto a canvas,
 * converting metric coordinates to pixels. The format classes (integer, float, boolean, date-time)
 * share a base that holds an Id and a data type. Each subclass loads and saves its own XML child
 * elements after the base, compares settings in Equal, and copies itself through Duplicate, which
 * creates an instance with the same Id and then calls the virtual Assign chain. Each class's
 * static constructor forces the unit class's type initializer to run before the class is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using IxreVo;
using CyveviaFormattingUnit;
using ReportCommonUnit;

namespace AlreVia
{
  [TUnitName("AlreVia")]
  public class TAnythingInFieldsBeginObj : TPrnObj
  {
    /// <summary>
    /// Replays this command as the page's AnythingInFieldsBegin call; the command carries no data
    /// of its own.
    /// </summary>
    public override void Play(TCyveviaReport Page)
    {
      Page.AnythingInFieldsBegin();
    }
    /// <summary>
    /// RunClassConstructor makes the runtime run the static initializer of the AlreVia unit class
    /// before this type is first used, so unit-level state is set up first.
    /// </summary>
    static TAnythingInFieldsBeginObj()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TAnythingInFieldsBeginObj(TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
    {
    }
  }

  [TUnitName("AlreVia")]
  public class TAnythingInFieldsEndObj : TPrnObj
  {
    /// <summary>
    /// Counterpart of TAnythingInFieldsBeginObj; replays as the page's AnythingInFieldsEnd call.
    /// </summary>
    public override void Play(TCyveviaReport Page)
    {
      Page.AnythingInFieldsEnd();
    }
    static TAnythingInFieldsEndObj()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TAnythingInFieldsEndObj(TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
    {
    }
  }

  [TUnitName("AlreVia")]
  public class TPrnLineObj : TPrnObj
  {
    /// <summary>
    /// Line endpoints in metric units, converted to pixels by MetricsToPixels when drawn.
    /// </summary>
    public double
    X1;
    public double
    Y1;
    public double
    X2;
    public double
    Y2;
    /// <summary>
    /// Pen width in pixels for Draw; being a byte it ranges from 0 to 255.
    /// </summary>
    public byte
    Width;
    /// <summary>
    /// When true, Draw takes the vertical position from the parent row's saved Y position and
    /// ignores Y1 and Y2.
    /// </summary>
    public bool
    UseCurrYPos;
    /// <summary>
    /// Passes false as aNewRow to the base constructor, so a line command is not flagged to start a
    /// new row.
    /// </summary>
    public TPrnLineObj(TCyveviaReport aCyveviaReport, [Extended] double aX1, [Extended] double aY1, [Extended] double aX2, [Extended] double aY2, byte aWidth, bool aUseCurrYPos) : base(aCyveviaReport, false)
    {
      X1 = aX1;
      Y1 = aY1;
      X2 = aX2;
      Y2 = aY2;
      Width = aWidth;
      UseCurrYPos = aUseCurrYPos;
    }

    /// <summary>
    /// Replays by handing all stored values, UseCurrYPos included, to the page's LinePrint.
    /// </summary>
    public override void Play(TCyveviaReport Page)
    {
      Page.LinePrint(X1, Y1, X2, Y2, Width, UseCurrYPos);
    }

    /// <summary>
    /// Paints the line directly on the canvas. Each coordinate is the margin offset plus the
    /// converted metric value; for example, a left offset of 10 and X1 converting to 50 pixels
    /// gives a start x of 60.
    /// </summary>
    public override void Draw(TCanvas aCanvas, ushort aPage, ushort aMaxPage, int ExtAndAscent, int Descent, int MaxTopFrameHeight, int MaxBottomFrameHeight)
    {
      // The pen is shared with the rest of the canvas drawing, so its width is saved here and
      // restored after the line.
      int OldWidth = aCanvas.Pen.Width;
      aCanvas.Pen.Width = Width;
      // Both endpoints get the same y, so in this mode the line is horizontal at the row's saved
      // position, running from X1 to X2.
      if (UseCurrYPos)
      {
        // SavedYPos is added to the top margin offset without MetricsToPixels, so it is used as a
        // pixel value.
        aCanvas.MoveTo(FCyveviaReport.AddToLeftMargin() + FCyveviaReport.MetricsToPixels(X1), FCyveviaReport.AddToTopMargin() + ParentRow.SavedYPos);
        aCanvas.LineTo(FCyveviaReport.AddToLeftMargin() + FCyveviaReport.MetricsToPixels(X2), FCyveviaReport.AddToTopMargin() + ParentRow.SavedYPos);
      }
      else
      {
        // Free positioning: all four metric coordinates are converted, so the line can slope in
        // any direction.
        aCanvas.MoveTo(FCyveviaReport.AddToLeftMargin() + FCyveviaReport.MetricsToPixels(X1), FCyveviaReport.AddToTopMargin() + FCyveviaReport.MetricsToPixels(Y1));
        aCanvas.LineTo(FCyveviaReport.AddToLeftMargin() + FCyveviaReport.MetricsToPixels(X2), FCyveviaReport.AddToTopMargin() + FCyveviaReport.MetricsToPixels(Y2));
      }
      aCanvas.Pen.Width = OldWidth;
    }
    static TPrnLineObj()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
  }
}
namespace FormatListUnit
{
  [TUnitName("FormatListUnit")]
  public partial class TFormatFloat : TFormatInteger
  {
    internal TDecimalSeparator
    FDecSeparator;
    internal int
    FMaxDec;
    internal int
    FMinDec;
    /// <summary>
    /// Goes to the TFormatInteger(Id, DataType) constructor so the type becomes atFloat and not
    /// atInteger; the number settings stay unset until Assign or LoadFromXml fills them.
    /// </summary>
    public TFormatFloat([In] string Id) : base(Id, TAddressType.atFloat)
    {
    }

    /// <summary>
    /// The trailing CreateNoId marker keeps this overload apart from the single-Id constructor. The
    /// base call passes the integer class's marker, which selects the base constructor that sets an
    /// empty Id.
    /// </summary>
    [TIdentifier("CreateNoId")]
    public TFormatFloat(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, TDecimalSeparator DecSeparator, int MaxDec, int MinDec, [In, DefaultParameterValue(CreateNoId.NoId)] CreateNoId i) : base(ShowZero, ShowThousandOptions, ShowThousandCustom, ChangeSign, TFormatInteger.CreateNoId.NoId)
    {
      // The base constructor sets the type to atInteger, so the float type has to be set again
      // afterwards.
      DataType = IxreVo.TAddressType.atFloat;
      FDecSeparator = DecSeparator;
      FMaxDec = MaxDec;
      FMinDec = MinDec;
    }

    /// <summary>
    /// Runs after the integer settings are loaded. An absent or unknown dec-separator becomes
    /// dsDefault, and absent min-dec or max-dec elements become -1.
    /// </summary>
    public override void LoadFromXml(IXMLNode FormatNode)
    {
      base.LoadFromXml(FormatNode);
      FDecSeparator = StrToDecSeparator(TXml.ChildTextValue(FormatNode, "dec-separator", ""));
      FMinDec = TXml.ChildIntegerValue(FormatNode, "min-dec", -1);
      FMaxDec = TXml.ChildIntegerValue(FormatNode, "max-dec", -1);
    }

    /// <summary>
    /// Writes the same three element names that LoadFromXml reads, so a saved node loads back to
    /// the same separator and decimal limits.
    /// </summary>
    public override void SaveToXml(IXMLNode FormatNode)
    {
      base.SaveToXml(FormatNode);
      TXml.AddStringChild(FormatNode, "dec-separator", DecSeparatorToStr(FDecSeparator));
      TXml.AddStringChild(FormatNode, "min-dec", SysUtils.IntToStr(FMinDec));
      TXml.AddStringChild(FormatNode, "max-dec", SysUtils.IntToStr(FMaxDec));
    }

    /// <summary>
    /// The base comparison (TFormatInteger.Equal) already requires a TFormatInteger and matching
    /// integer settings, and a TFormatFloat passes that check. This override also requires the
    /// other object to be a float and to match the separator and both decimal limits.
    /// </summary>
    public override bool Equal(TFormatFieldData FormatFieldData)
    {
      bool
      Result;
      Result = base.Equal(FormatFieldData) && (FormatFieldData is TFormatFloat) && (((TFormatFloat)(FormatFieldData)).DecSeparator == DecSeparator) && (((TFormatFloat)(FormatFieldData)).MaxDec == MaxDec) && (((TFormatFloat)(FormatFieldData)).MinDec == MinDec);
      return Result;
    }

    public string ToString(double D, [DefaultParameterValue(true)] bool AnythingIn)
    {
      string
      Result;
      // MinDec is passed before MaxDec, matching the order that FormatNumberExt takes its
      // arguments in. ChangeSign is not among the values passed here.
      Result = TCyveviaFormatting.FormatNumberExt(D, AnythingIn, ShowZero, DecSeparator, MinDec, MaxDec, ShowThousandOptions, ShowThousandCustom, false);
      return Result;
    }

    /// <summary>
    /// Assign is virtual, so this runs TFormatFloat.Assign, which first runs the integer and base
    /// copies and then copies the decimal settings.
    /// </summary>
    public override TFormatFieldData Duplicate()
    {
      TFormatFieldData
      Result;
      Result = new TFormatFloat(Id);
      Result.Assign(this);
      return Result;
    }

    public override void Assign(TFormatFieldData FormatData)
    {
      TFormatFloat
      V;
      base.Assign(FormatData);
      // An explicit cast: a source that is not a TFormatFloat (for example, a plain
      // TFormatInteger) throws InvalidCastException, after base.Assign has already copied the
      // shared fields.
      V = (TFormatFloat) FormatData;
      FDecSeparator = V.DecSeparator;
      FMaxDec = V.MaxDec;
      FMinDec = V.MinDec;
    }
    [Browsable(false)]
    public TDecimalSeparator DecSeparator
    {
      get
      {
        return FDecSeparator;
      }
      set
      {
        FDecSeparator = value;
      }
    }

    [Browsable(false)]
    public int MaxDec
    {
      get
      {
        return FMaxDec;
      }
      set
      {
        FMaxDec = value;
      }
    }

    [Browsable(false)]
    public int MinDec
    {
      get
      {
        return FMinDec;
      }
      set
      {
        FMinDec = value;
      }
    }
    /// <summary>
    /// The new modifier hides the inherited marker enum so that this class's overload has its own
    /// marker type.
    /// </summary>
    public new enum CreateNoId : byte
    {
      NoId
    }
    static TFormatFloat()
    {
      RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
    }
    /// <summary>
    /// Maps the XML text to a separator. Any text other than the three known names, including the
    /// empty default, falls back to dsDefault.
    /// </summary>
    static TDecimalSeparator StrToDecSeparator([In] string S)
    {
      TDecimalSeparator
      Result;
      if (S == "Default")
      {
        Result = TDecimalSeparator.dsDefault;
      }
      else
      {
        if (S == "Dot")
        {
          Result = TDecimalSeparator.dsDot;
        }
        else
        {
          if (S == "Comma")
          {
            Result = TDecimalSeparator.dsComma;
          }
          else
          {
            Result = TDecimalSeparator.dsDefault;
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Inverse of StrToDecSeparator. A value outside the three known members throws, so SaveToXml
    /// never writes an unknown name.
    /// </summary>
    static string DecSeparatorToStr(TDecimalSeparator DecimalSeparator)
    {
      string
      Result;
      switch (DecimalSeparator)
      {
        case TDecimalSeparator.dsDefault:
          Result = "Default";
          break;
        case TDecimalSeparator.dsDot:
          Result = "Dot";
          break;
        case TDecimalSeparator.dsComma:
          Result = "Comma";
          break;
        default:
          throw new Exception("Unexpected value of TDecimalSeparator");
      }
      return Result;
    }
  }

  [TUnitName("FormatListUnit")]
  public partial class TFormatInteger : TFormatFieldData
  {
    internal TShowZero
    FShowZero;
    internal TShowThousandOptions
    FShowThousandOptions;
    internal string
    FShowThousandCustom;
    internal bool
    FChangeSign;
    /// <summary>
    /// Goes to the base with atInteger; the formatting fields stay unset until Assign or
    /// LoadFromXml sets them.
    /// </summary>
    public TFormatInteger([In] string Id) : base(Id, TAddressType.atInteger)
    {
    }

    /// <summary>
    /// Creates a format with an empty Id. In C#, a call with only the first four arguments still
    /// binds here because the marker parameter has a default value.
    /// </summary>
    [TIdentifier("CreateNoId")]
    public TFormatInteger(TShowZero ShowZero, TShowThousandOptions ShowThousandOptions, string ShowThousandCustom, bool ChangeSign, [In, DefaultParameterValue(CreateNoId.NoId)] CreateNoId i) : base("", TAddressType.atInteger)
    {
      FShowZero = ShowZero;
      FShowThousandOptions = ShowThousandOptions;
      FShowThousandCustom = ShowThousandCustom;
      FChangeSign = ChangeSign;
    }

    /// <summary>
    /// Missing elements give these defaults: show-zero becomes szAlways, show-thousand becomes
    /// stoNo, the custom text becomes empty, and change-sign becomes false.
    /// </summary>
    public override void LoadFromXml(IXMLNode FormatNode)
    {
      base.LoadFromXml(FormatNode);
      FShowZero = StrToShowZero(TXml.ChildTextValue(FormatNode, "show-zero", ""));
      FShowThousandOptions = StrToShowThousandOptions(TXml.ChildTextValue(FormatNode, "show-thousand", ""));
      FShowThousandCustom = TXml.ChildTextValue(FormatNode, "show-thousand-custom", "");
      FChangeSign = TXml.ChildBooleanValue(FormatNode, "change-sign", false);
    }

    public override void SaveToXml(IXMLNode FormatNode)
    {
      base.SaveToXml(FormatNode);
      TXml.AddStringChild(FormatNode, "show-zero", ShowZeroToStr(FShowZero));
      TXml.AddStringChild(FormatNode, "show-thousand", ShowThousandOptionsToStr(FShowThousandOptions));
      TXml.AddStringChild(FormatNode, "show-thousand-custom", FShowThousandCustom);
      TXml.AddBooleanChild(FormatNode, "change-sign", FChangeSign);
    }

    /// <summary>
    /// The Id is not compared here, and base.Equal is not called. A null custom thousand text and
    /// an empty one count as equal because both sides are coalesced to an empty string.
    /// </summary>
    public override bool Equal(TFormatFieldData FormatFieldData)
    {
      bool
      Result;
      Result = (FormatFieldData is TFormatInteger) && (((TFormatInteger)(FormatFieldData)).ShowZero == FShowZero) && (((TFormatInteger)(FormatFieldData)).ShowThousandOptions == FShowThousandOptions) && ((((TFormatInteger)(FormatFieldData)).ShowThousandCustom ?? "") == (FShowThousandCustom ?? "")) && (((TFormatInteger)(FormatFieldData)).ChangeSign == FChangeSign);
      return Result;
    }

    public string ToString(int I, [DefaultParameterValue(true)] bool AnythingIn)
    {
      string
      Result;
      // Integers are formatted with the default separator and with 0 as both the minimum and
      // maximum decimals, so no fractional digits are requested.
      Result = TCyveviaFormatting.FormatNumberExt(I, AnythingIn, ShowZero, TDecimalSeparator.dsDefault, 0, 0, ShowThousandOptions, ShowThousandCustom, false);
      return Result;
    }

    /// <summary>
    /// Creating an instance from the Id alone leaves the settings empty; the virtual Assign then
    /// copies everything, including DataType, from this instance.
    /// </summary>
    public override TFormatFieldData Duplicate()
    {
      TFormatFieldData
      Result;
      Result = new TFormatInteger(Id);
      Result.Assign(this);
      return Result;
    }

    public override void Assign(TFormatFieldData FormatData)
    {
      TFormatInteger
      V;
      base.Assign(FormatData);
      // A TFormatFloat source passes this cast because it derives from TFormatInteger; unrelated
      // format types throw InvalidCastException.
      V = (TFormatInteger) FormatData;
      FShowZero = V.ShowZero;
      FShowThousandOptions = V.ShowThousandOptions;
      FShowThousandCustom = V.ShowThousandCustom;
      FChangeSign = V.ChangeSign;
    }
    [Browsable(false)]
    public TShowZero ShowZero
    {
      get
      {
        return FShowZero;
      }
      set
      {
        FShowZero = value;
      }
    }

    [Browsable(false)]
    public TShowThousandOptions ShowThousandOptions
    {
      get
      {
        return FShowThousandOptions;
      }
      set
      {
        FShowThousandOptions = value;
      }
    }

    [Browsable(false)]
    public string ShowThousandCustom
    {
      get
      {
        return FShowThousandCustom;
      }
      set
      {
        FShowThousandCustom = value;
      }
    }

    [Browsable(false)]
    public bool ChangeSign
    {
      get
      {
        return FChangeSign;
      }
      set
      {
        FChangeSign = value;
      }
    }
    public enum CreateNoId : byte
    {
      NoId
    }
    static TFormatInteger()
    {
      RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
    }

    /// <summary>
    /// Lets subclasses such as TFormatFloat choose their own data type while reusing the integer
    /// fields.
    /// </summary>
    public TFormatInteger([In] string Id, TAddressType DataType) : base(Id, DataType)
    {
    }
    /// <summary>
    /// Unknown or empty text falls back to szAlways, which is the same value that Always maps to.
    /// </summary>
    static TShowZero StrToShowZero([In] string S)
    {
      TShowZero
      Result;
      if (S == "Always")
      {
        Result = TShowZero.szAlways;
      }
      else
      {
        if (S == "Never")
        {
          Result = TShowZero.szNever;
        }
        else
        {
          if (S == "Defined")
          {
            Result = TShowZero.szDefined;
          }
          else
          {
            Result = TShowZero.szAlways;
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Unknown or empty text falls back to stoNo.
    /// </summary>
    static TShowThousandOptions StrToShowThousandOptions([In] string S)
    {
      TShowThousandOptions
      Result;
      if (S == "No")
      {
        Result = TShowThousandOptions.stoNo;
      }
      else
      {
        if (S == "Default")
        {
          Result = TShowThousandOptions.stoDefault;
        }
        else
        {
          if (S == "Space")
          {
            Result = TShowThousandOptions.stoSpace;
          }
          else
          {
            if (S == "Custom")
            {
              Result = TShowThousandOptions.stoCustom;
            }
            else
            {
              Result = TShowThousandOptions.stoNo;
            }
          }
        }
      }
      return Result;
    }

    /// <summary>
    /// Inverse of StrToShowZero. It throws on a value outside the three known members.
    /// </summary>
    static string ShowZeroToStr(TShowZero ShowZero)
    {
      string
      Result;
      switch (ShowZero)
      {
        case TShowZero.szAlways:
          Result = "Always";
          break;
        case TShowZero.szNever:
          Result = "Never";
          break;
        case TShowZero.szDefined:
          Result = "Defined";
          break;
        default:
          throw new Exception("Unexpected value of TShowZero");
      }
      return Result;
    }

    /// <summary>
    /// Inverse of StrToShowThousandOptions. It throws on a value outside the four known members.
    /// </summary>
    static string ShowThousandOptionsToStr(TShowThousandOptions ShowThousandOptions)
    {
      string
      Result;
      switch (ShowThousandOptions)
      {
        case TShowThousandOptions.stoNo:
          Result = "No";
          break;
        case TShowThousandOptions.stoDefault:
          Result = "Default";
          break;
        case TShowThousandOptions.stoSpace:
          Result = "Space";
          break;
        case TShowThousandOptions.stoCustom:
          Result = "Custom";
          break;
        default:
          throw new Exception("Unexpected value of TShowThousandOptions");
      }
      return Result;
    }
  }

  [TUnitName("FormatListUnit")]
  public partial class TFormatFieldData
  {
    internal string
    FId;
    internal TAddressType
    FDataType;
    public TFormatFieldData([In] string Id, TAddressType DataType)
    {
      FId = Id;
      FDataType = DataType;
    }

    public virtual void LoadFromXml(IXMLNode FormatNode)
    {
    }

    public virtual void SaveToXml(IXMLNode FormatNode)
    {
    }

    /// <summary>
    /// Creates a plain base instance with the same Id and type. Subclasses override this method so
    /// that the copy keeps its concrete type.
    /// </summary>
    public virtual TFormatFieldData Duplicate()
    {
      TFormatFieldData
      Result;
      Result = new TFormatFieldData(Id, DataType);
      Result.Assign(this);
      return Result;
    }

    /// <summary>
    /// This is the root of the Assign chain. Every subclass override calls it first, so the Id and
    /// DataType are copied before the subclass fields.
    /// </summary>
    public virtual void Assign(TFormatFieldData FormatData)
    {
      FId = FormatData.Id;
      FDataType = FormatData.DataType;
    }

    public virtual bool Equal(TFormatFieldData FormatFieldData)
    {
      bool
      Result;
      // Compares Ids only, with null treated as an empty string; a null Id and an empty Id are
      // therefore equal.
      Result = (FId ?? "") == (FormatFieldData.Id ?? "");
      return Result;
    }
    [Browsable(false)]
    public string Id
    {
      get
      {
        return FId;
      }
      set
      {
        FId = value;
      }
    }

    [Browsable(false)]
    public TAddressType DataType
    {
      get
      {
        return FDataType;
      }
      set
      {
        FDataType = value;
      }
    }
    static TFormatFieldData()
    {
      RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
    }
  }
}
namespace AlreVia
{
  /// <summary>
  /// A long-text command that carries literal text; the layout values are kept by
  /// TBaseLongTextPrint.
  /// </summary>
  [TUnitName("AlreVia")]
  public class TLongTextPrint : TBaseLongTextPrint
  {
    internal string
    FText;
    public TLongTextPrint(TCyveviaReport CyveviaReport, string Text, [Extended] double FrXPos, [Extended] double ToXPos, string Font, ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt, bool aIncludeLastNewRow) : base(CyveviaReport, FrXPos, ToXPos, Font, RowSpacing, SpacePt, aIncludeLastNewRow)
    {
      FText = Text;
    }

    /// <summary>
    /// Forwards the text together with the inherited layout fields to the page's LongTextPrint.
    /// </summary>
    public override void Play(TCyveviaReport Page)
    {
      Page.LongTextPrint(FText, FFrXPos, FToXPos, FFont, FRowSpacing, FSpacePt, FIncludeLastNewRow);
    }
    static TLongTextPrint()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
  }

  /// <summary>
  /// Holds the horizontal range, font, row spacing, spacing in points and the last-new-row flag
  /// that the long-text and memo commands share.
  /// </summary>
  [TUnitName("AlreVia")]
  public class TBaseLongTextPrint : TPrnObj
  {
    internal double
    FFrXPos;
    internal double
    FToXPos;
    internal string
    FFont;
    internal ReportTypesUnit.TRowSpacing
    FRowSpacing;
    internal int
    FSpacePt;
    internal bool
    FIncludeLastNewRow;
    /// <summary>
    /// Like the line command, passes false as aNewRow to TPrnObj. Whether a trailing new row is
    /// added is carried separately in FIncludeLastNewRow.
    /// </summary>
    public TBaseLongTextPrint(TCyveviaReport CyveviaReport, [Extended] double FrXPos, [Extended] double ToXPos, string Font, ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt, bool aIncludeLastNewRow) : base(CyveviaReport, false)
    {
      FFrXPos = FrXPos;
      FToXPos = ToXPos;
      FFont = Font;
      FRowSpacing = RowSpacing;
      FSpacePt = SpacePt;
      FIncludeLastNewRow = aIncludeLastNewRow;
    }
    static TBaseLongTextPrint()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
  }
}
namespace FormatListUnit
{
  [TUnitName("FormatListUnit")]
  public partial class TFormatBoolean : TFormatFieldData
  {
    internal string
    FTrueText;
    internal string
    FFalseText;
    public TFormatBoolean([In] string Id) : base(Id, TAddressType.atBoolean)
    {
    }

    /// <summary>
    /// Creates a boolean format with an empty Id from the two display texts. The marker parameter
    /// separates this overload from the single-string Id constructor: a call with one string
    /// argument binds to the Id constructor, because C# prefers the overload that needs no default
    /// arguments.
    /// </summary>
    [TIdentifier("CreateNoId")]
    public TFormatBoolean([In] string TrueText, [In] string FalseText, [In, DefaultParameterValue(CreateNoId.NoId)] CreateNoId i) : base("", TAddressType.atBoolean)
    {
      FTrueText = TrueText;
      FFalseText = FalseText;
    }

    /// <summary>
    /// A missing true-text or false-text element loads as an empty string.
    /// </summary>
    public override void LoadFromXml(IXMLNode FormatNode)
    {
      base.LoadFromXml(FormatNode);
      FFalseText = TXml.ChildTextValue(FormatNode, "false-text", "");
      FTrueText = TXml.ChildTextValue(FormatNode, "true-text", "");
    }

    public override void SaveToXml(IXMLNode FormatNode)
    {
      base.SaveToXml(FormatNode);
      TXml.AddStringChild(FormatNode, "false-text", FFalseText);
      TXml.AddStringChild(FormatNode, "true-text", FTrueText);
    }

    public override bool Equal(TFormatFieldData FormatFieldData)
    {
      bool
      Result;
      // Only the two texts are compared, and null matches an empty string. The Id is not part of
      // the comparison.
      Result = (FormatFieldData is TFormatBoolean) && ((((TFormatBoolean)(FormatFieldData)).TrueText ?? "") == (FTrueText ?? "")) && ((((TFormatBoolean)(FormatFieldData)).FalseText ?? "") == (FFalseText ?? ""));
      return Result;
    }

    public string ToString(bool B)
    {
      string
      Result;
      // Returns TrueText when B is true and FalseText otherwise; an unset text is returned as it
      // is.
      Result = StrUtils.IfThen(B, FTrueText, FFalseText);
      return Result;
    }

    public override TFormatFieldData Duplicate()
    {
      TFormatFieldData
      Result;
      Result = new TFormatBoolean(Id);
      Result.Assign(this);
      return Result;
    }

    /// <summary>
    /// The cast throws InvalidCastException when the source is not a TFormatBoolean; base.Assign
    /// has already copied the Id and type by then.
    /// </summary>
    public override void Assign(TFormatFieldData FormatData)
    {
      base.Assign(FormatData);
      FTrueText = ((TFormatBoolean) FormatData).TrueText;
      FFalseText = ((TFormatBoolean) FormatData).FalseText;
    }
    [Browsable(false)]
    public string TrueText
    {
      get
      {
        return FTrueText;
      }
      set
      {
        FTrueText = value;
      }
    }

    [Browsable(false)]
    public string FalseText
    {
      get
      {
        return FFalseText;
      }
      set
      {
        FFalseText = value;
      }
    }
    public enum CreateNoId : byte
    {
      NoId
    }
    static TFormatBoolean()
    {
      RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
    }
  }
}
namespace AlreVia
{
  /// <summary>
  /// A long-text command whose text comes from a data address at replay time and not from a fixed
  /// string.
  /// </summary>
  [TUnitName("AlreVia")]
  public class TMemoFieldPrint : TBaseLongTextPrint
  {
    internal IxreVo.ICyveviaAddress
    FAddress;
    public TMemoFieldPrint(TCyveviaReport CyveviaReport, IxreVo.ICyveviaAddress Address, [Extended] double FrXPos, [Extended] double ToXPos, string Font, ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt, bool aIncludeLastNewRow) : base(CyveviaReport, FrXPos, ToXPos, Font, RowSpacing, SpacePt, aIncludeLastNewRow)
    {
      FAddress = Address;
    }

    /// <summary>
    /// Only the address is stored, so the text is resolved by the page's MemoAddrPrint when the
    /// command is replayed.
    /// </summary>
    public override void Play(TCyveviaReport Page)
    {
      Page.MemoAddrPrint(FAddress, FFrXPos, FToXPos, FFont, FRowSpacing, FSpacePt, FIncludeLastNewRow);
    }
    static TMemoFieldPrint()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }
  }
}
namespace FormatListUnit
{
  [TUnitName("FormatListUnit")]
  public partial class TFormatDateTime : TFormatFieldData
  {
    internal string
    FFormat;
    public TFormatDateTime([In] string Id) : base(Id, TAddressType.atDateTime)
    {
    }

    /// <summary>
    /// Creates a date-time format with an empty Id. The marker parameter keeps a one-string call
    /// bound to the Id constructor.
    /// </summary>
    [TIdentifier("CreateNoId")]
    public TFormatDateTime([In] string Format, [In, DefaultParameterValue(CreateNoId.NoId)] CreateNoId i) : base("", TAddressType.atDateTime)
    {
      FFormat = Format;
    }

    /// <summary>
    /// A missing format element loads as an empty pattern.
    /// </summary>
    public override void LoadFromXml(IXMLNode FormatNode)
    {
      base.LoadFromXml(FormatNode);
      FFormat = TXml.ChildTextValue(FormatNode, "format", "");
    }

    public override void SaveToXml(IXMLNode FormatNode)
    {
      base.SaveToXml(FormatNode);
      TXml.AddStringChild(FormatNode, "format", FFormat);
    }

    public override bool Equal(TFormatFieldData FormatFieldData)
    {
      bool
      Result;
      // Compares the pattern text only, with null treated as an empty string.
      Result = (FormatFieldData is TFormatDateTime) && ((((TFormatDateTime)(FormatFieldData)).Format ?? "") == (FFormat ?? ""));
      return Result;
    }

    /// <summary>
    /// Passes the stored pattern directly to GetDateTimeString, so how an empty pattern is handled
    /// is decided there.
    /// </summary>
    public string ToString(TDateTime DT)
    {
      return TCyveviaFormatting.GetDateTimeString(DT, FFormat);
    }

    public override TFormatFieldData Duplicate()
    {
      TFormatFieldData
      Result;
      Result = new TFormatDateTime(Id);
      Result.Assign(this);
      return Result;
    }

    /// <summary>
    /// The cast throws InvalidCastException for a source of another format type.
    /// </summary>
    public override void Assign(TFormatFieldData FormatData)
    {
      base.Assign(FormatData);
      FFormat = ((TFormatDateTime) FormatData).Format;
    }
    [Browsable(false)]
    public string Format
    {
      get
      {
        return FFormat;
      }
      set
      {
        FFormat = value;
      }
    }
    public enum CreateNoId : byte
    {
      NoId
    }
    static TFormatDateTime()
    {
      RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
    }
  }
}
namespace AlreVia
{
  [TUnitName("AlreVia")]
  public class TPrnNewPage : TPrnObj
  {
    /// <summary>
    /// Replays a page break by calling the page's NewPage.
    /// </summary>
    public override void Play(TCyveviaReport Page)
    {
      Page.NewPage();
    }
    static TPrnNewPage()
    {
      RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
    }

    public TPrnNewPage(TCyveviaReport aCyveviaReport, bool aNewRow) : base(aCyveviaReport, aNewRow)
    {
    }
  }
}
