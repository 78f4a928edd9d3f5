/*
 * Helpers for VCL controls: fitting a grid or endless list to a desired width by stretching one
 * column, shifting controls downward, and rendering a small subset of HTML into a rich edit.
 * SetRichEditFromHtml drives ExtractNextTag and DecodeHtmlEntities in a loop. Each pass writes one
 * text run in the current style, then updates the style from the tag that follows it. System.Pos
 * positions are 1-based, which is why the substring arithmetic subtracts one.
 */
namespace ControlUtilsUnit.Units {
  using Borland.Delphi;

  [TUnitName("ControlUtilsUnit")]
  public class ControlUtilsUnit {
  }
}

namespace ControlUtilsUnit {
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using MvEndlessControlUnit;

  [TUnitName("ControlUtilsUnit")]
  public partial class TCtrlUtils {
    [TMethod(4u)]
    public static int GetScrollWidth(jc Self) => Windows.GetSystemMetrics(2);

    [TMethod(4u)]
    public static void UpdateEndlessControlWidth(jc Self, TMvEndless Endless, int DesiredWidth, int ColumnToChange) {
      int columnsWidth = 0;
      for (int i = 0; i < Endless.Columns.Count; i++)
        columnsWidth += Endless.Columns[i].Width;
      int width = Endless.Columns[ColumnToChange].Width;
      int scrollWidth = Windows.GetSystemMetrics(2);
      Endless.Width = DesiredWidth;
      Endless.Columns[ColumnToChange].Width = width + DesiredWidth - (columnsWidth + scrollWidth + Endless.Columns.Count + 1);
    }

    [TMethod(4u)]
    public static void UpdateStringGridControlWidth(jc Self, TStringGrid Grid, int DesiredWidth, int ColumnToChange) {
      int columnsWidth = 0;
      for (int i = 0; i < Grid.ColCount; i++)
        columnsWidth += Grid.get_ColWidths(i);
      int colWidth = Grid.get_ColWidths(ColumnToChange);
      int scrollWidth = Windows.GetSystemMetrics(2);
      Grid.Width = DesiredWidth;
      Grid.set_ColWidths(ColumnToChange, colWidth + DesiredWidth - (columnsWidth + scrollWidth + Grid.ColCount + 1));
    }

    [TMethod(4u)]
    public static void SetRichEditFromHtml(jc Self, TRichEdit RichEdit, int FontSize, string HtmlText) {
      TFontStyles bold = (TFontStyles)(1 << (int)TFontStyle.fsBold);
      TFontStyles italic = (TFontStyles)(1 << (int)TFontStyle.fsItalic);
      TFontStyles underline = (TFontStyles)(1 << (int)TFontStyle.fsUnderline);
      TFontStyles strikeOut = (TFontStyles)(1 << (int)TFontStyle.fsStrikeOut);
      TFontStyles fontStyles = 0;
      RichEdit.Clear();
      // A negative font height requests the character height in pixels, and points convert to
      // pixels via PixelsPerInch / 72. Example: 96 dpi at size 10 gives 13.33, rounded to 13, so
      // Height becomes -13.
      RichEdit.Font.Height = (int) - global::System.Convert.ToInt64(global::System.Math.Round((Forms.Screen.PixelsPerInch * FontSize) / 72.0));
      while (!string.IsNullOrEmpty(HtmlText)) {
        // tagIndex is the 1-based position of the next complete tag, or 0 when none remains. Text
        // before the tag is written in the style that was active before it.
        string tag = ExtractNextTag(HtmlText, out int tagIndex);
        if (tagIndex > 0) {
          RichEdit.SelAttributes.Style = fontStyles;
          RichEdit.SelText = DecodeHtmlEntities(HtmlText.Substring(0, tagIndex - 1));
          if (tag == "<b>")
            fontStyles |= bold;
          else if (tag == "</b>")
            fontStyles &= ~bold;
          else if (tag == "<i>")
            fontStyles |= italic;
          else if (tag == "</i>")
            fontStyles &= ~italic;
          else if (tag == "<u>")
            fontStyles |= underline;
          else if (tag == "</u>")
            fontStyles &= ~underline;
          else if (tag == "<s>")
            fontStyles |= strikeOut;
          else if (tag == "</s>")
            fontStyles &= ~strikeOut;
          // Drops the written text and the tag together. Tags other than the listed style tags and
          // <br> are removed without effect; <br> adds an empty line.
          HtmlText = HtmlText.Remove(0, tagIndex + (tag != null ? tag.Length : 0) - 1);
          if (tag == "<br>")
            RichEdit.Lines.Add("");
        }
        else {
          // With no tag left, the remaining text is written and the loop ends.
          RichEdit.SelAttributes.Style = fontStyles;
          RichEdit.SelText = DecodeHtmlEntities(HtmlText);
          HtmlText = "";
        }
      }
    }

    [TMethod(4u)]
    public static void MoveAllTopPositionsGreaterThen(jc Self, TWinControl ParentControl, int MoveTopPos, int Offset) {
      int i = 0;
      for (int lastIndex = ParentControl.ControlCount - 1; i <= lastIndex; ++i) {
        if (ParentControl.get_Controls(i).Top > MoveTopPos)
          ParentControl.get_Controls(i).Top += Offset;
      }
    }

    /// <summary>
    /// Decodes only these five entities. Text without any "&amp;" is returned unchanged.
    /// </summary>
    private static string DecodeHtmlEntities(string HtmlText) {
      string s = HtmlText;
      if (System.Pos("&", HtmlText) > 0) {
        TReplaceFlags replaceAll = (TReplaceFlags)(1 << (int)TReplaceFlag.rfReplaceAll);
        // "&amp;" is replaced first, so a sequence like "&amp;lt;" ends up as "<".
        s = SysUtils.StringReplace(s, "&amp;", "&", replaceAll);
        s = SysUtils.StringReplace(s, "&lt;", "<", replaceAll);
        s = SysUtils.StringReplace(s, "&gt;", ">", replaceAll);
        s = SysUtils.StringReplace(s, "&apos;", "'", replaceAll);
        s = SysUtils.StringReplace(s, "&quot;", "\"", replaceAll);
      }
      return s;
    }

    /// <summary>
    /// Returns the text from the first "&lt;" through the first "&gt;" and sets Index to the
    /// 1-based position of "&lt;". If there is no "&lt;", or the first "&gt;" comes before it,
    /// Index stays 0 and the result is empty, so the caller writes the rest as plain text. Example:
    /// "ab&lt;i&gt;c" yields "&lt;i&gt;" with Index 3.
    /// </summary>
    private static string ExtractNextTag(string HtmlText, out int Index) {
      Index = 0;
      string text = "";
      int tagStart = System.Pos("<", HtmlText);
      if (tagStart > 0) {
        int tagEnd = System.Pos(">", HtmlText);
        if (tagStart < tagEnd) {
          Index = tagStart;
          text = HtmlText.Substring(tagStart - 1, tagEnd - tagStart + 1);
        }
      }
      return text;
    }
  }
}
