// CYVEVIAUiUtilsUnit: the bitmap helper that 044's gradient meter calls (its unit class is started by the
// units that use it). Written from the caller.
using Borland.Delphi;
using Borland.Vcl;

namespace CYVEVIAUiUtilsUnit
{
	public static class TBMPUtils
	{
		public class ClassRef : __na21253d601aa31a4612b438b { public static readonly ClassRef Instance = new ClassRef(); }
		/// <summary>Gives the bitmap a resolution of DPI dots per inch. The VCL stand-in's bitmaps keep no resolution
		/// (nothing is drawn), so there is nothing to write.</summary>
		public static void SetBmpDPI(ClassRef Self, TBitmap Bitmap, int DPI) { }
	}
}
namespace CYVEVIAUiUtilsUnit.Units
{
	public static class CYVEVIAUiUtilsUnit { public static void Initialize() { } }
}
namespace CYVEVIAUiUtilsUnit
{
	/// <summary>UI helpers of the CYVEVIA library (written from their callers).</summary>
	public static class TMEPUiUtils
	{
		/// <summary>True when the screen shows more than 256 colours (the visual styles fall back to classic otherwise).</summary>
		/// <summary>True unless the screen shows 256 colours or fewer (the visual styles ask).</summary>
		public static bool IsScreenMoreThan256Color() => System.Windows.Forms.Screen.PrimaryScreen == null || System.Windows.Forms.Screen.PrimaryScreen.BitsPerPixel > 8;
		/// <summary>Shows an HTML help text in a rich edit: line and paragraph ends become line breaks, tags are dropped,
		/// entities decoded (the stand-in's rich edit keeps plain text). AUnit names the unit whose resources the text's images come from.</summary>
		public static void SetRichEditFromHtml(System.Type AUnit, TCustomRichEdit ARichEdit, string AHtml)
		{
			string text = System.Text.RegularExpressions.Regex.Replace(AHtml ?? "", @"<\s*(br|/p|/li|/h\d)\s*/?>", "\r\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			ARichEdit.Lines.Text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", ""));
		}
		public static void SetRichEditFromHtml(TCustomRichEdit ARichEdit, string AHtml) { SetRichEditFromHtml(null, ARichEdit, AHtml); }
	}
}
