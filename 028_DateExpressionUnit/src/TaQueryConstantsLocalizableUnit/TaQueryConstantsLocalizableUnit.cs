/*
 * Holds query constants: groups of similar letters, a shortcut key code and a comma-separated list
 * of twenty account ids, with a static constructor that fills the letter-group array before
 * initializing the System and Windows units.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl;
namespace TaQueryConstantsLocalizableUnit
{
namespace Units
{
#region TaQueryConstantsLocalizableUnit
public sealed class TaQueryConstantsLocalizableUnit
{
	public static readonly string[] SimilarCharacters;
	static TaQueryConstantsLocalizableUnit()
	{
		RuntimeHelpers.RunClassConstructor(typeof(TaQueryConstantsLocalizableUnit).TypeHandle);
		// Each entry starts with a plain letter followed by its accented forms, except the last
		// two; Ü appears under both U and Y.
		SimilarCharacters = new string[]{"AÀÁÂÃ", "CÇ", "DÐ", "EÈÉÊË", "IÌÍÎÏ", "NÑ", "OÒÓÔÕ", "SŠß", "UÙÚÛÜ", "YŸÜÝ", "ZŽ", "ÄÆ", "ÖŒØ"};
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		InitializeUnit();
	}
	public const string SpecialSimilarCharacters = "ÜUÙÚÛYŸÝ";
	public const byte RunQueryShortCut = 120;
	public const string AccountIdsThatAreEqualInOldAndNewChartOfAccountsTypes = "3710,3750,3751,3752,3790,4700,4990,8880,8881,8882,8885,8886,8890,8891,8892,8899,8910,8920,8990,8999";
	public static void InitializeUnit()
	{
	}
}
#endregion
}
}
