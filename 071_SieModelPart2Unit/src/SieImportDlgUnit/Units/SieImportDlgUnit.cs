/*
 * Declares six string constants marked as resource keys, each valued as the unit name, a colon and
 * the constant's own name. Its InitializeUnit does nothing.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelUnit.Units;
using SieModelPart2Unit.Units;

namespace SieImportDlgUnit.Units
{
public static class SieImportDlgUnit
{
	/// <summary>
	/// All six keys follow the unit:name pattern, so a new key here should follow it as well.
	/// </summary>
	[TResourceKeyString()]
	public const string CompanyDataHelpText = "SieImportDlgUnit:CompanyDataHelpText";
	[TResourceKeyString()]
	public const string CompanyNameNotSameHelpText = "SieImportDlgUnit:CompanyNameNotSameHelpText";
	[TResourceKeyString()]
	public const string SsnNotSameHelpText = "SieImportDlgUnit:SsnNotSameHelpText";
	[TResourceKeyString()]
	public const string OptionsHelpText1 = "SieImportDlgUnit:OptionsHelpText1";
	[TResourceKeyString()]
	public const string OptionsHelpText2 = "SieImportDlgUnit:OptionsHelpText2";
	[TResourceKeyString()]
	public const string MsgYouMustAnswerAllQuestions = "SieImportDlgUnit:MsgYouMustAnswerAllQuestions";

  /// <summary>
  /// Empty, so calling it sets up nothing and its order among other units' setup calls has no
  /// effect.
  /// </summary>
  public static void InitializeUnit()
  {
  }
} /* unit SieImportDlgUnit */

} /* namespace SieImportDlgUnit.Units */
