/*
 * Declares an enum of options for duplicate dictionary entries, and an internal record pairing a
 * source text with a target language and a target text.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace LocalizationDictionaryUnit
{
	[TUnitName("LocalizationDictionaryUnit")]
	public enum TDuplicateOption : byte
	{
		doAsk,
		doAdd,
		doIgnore,
	}
	
	/// <summary>
	/// LayoutKind.Auto lets the runtime order these fields as it likes, so this struct cannot be
	/// marshaled to unmanaged code as a fixed layout.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct TTranslationEntry
	{
		public string Source;
		public string TargetLanguage;
		public string Target;
	}
	
}
