/*
 * Exposes ColumnCaptionStr, a string key in "unit:name" form, and its static constructor calls an
 * initializer with an empty body.
 */
namespace KeyRatioRowAttributeStrings.Units
{
using Borland.Delphi;
sealed public class KeyRatioRowAttributeStrings
{
	public const string ColumnCaptionStr = "KeyRatioRowAttributeStrings:ColumnCaptionStr";
	static KeyRatioRowAttributeStrings()
	{
		InitializeKeyRatioRowAttributeStrings();
	}
	public static void InitializeKeyRatioRowAttributeStrings(){} 
}
}
