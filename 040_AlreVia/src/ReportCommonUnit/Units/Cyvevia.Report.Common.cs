/*
 * Holds two font-style lookup tables for reports. On first use of the class, it forces the class
 * constructors of the units it depends on to run in the listed order, then calls InitializeUnit.
 */
using Borland.Vcl;

namespace ReportCommonUnit.Units
{
	public sealed class ReportCommonUnit
	{
		/// <summary>
		/// Styles and StyleStrings pair up by index, so index 1 gives fsItalic and "italic"; keep
		/// both four entries long and in the same order.
		/// </summary>
		public static readonly TFontStyle[] Styles = 
			new TFontStyle[]{TFontStyle.fsBold, TFontStyle.fsItalic, TFontStyle.fsUnderline, TFontStyle.fsStrikeOut};
		
		public static readonly string[] StyleStrings = 
			new string[]{"bold", "italic", "underline", "strikeout"};
		
		public static void InitializeUnit()
		{
		}
		
		/// <summary>
		/// The field initializers above run before this body, so both arrays are filled before any
		/// dependency starts.
		/// </summary>
		static ReportCommonUnit()
		{
			// This type's own initialization is already in progress on this thread, so the runtime
			// returns here without running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedIdObjectListUnit.Units.SortedIdObjectListUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			InitializeUnit();
		}
	}
}
