/*
 * Holds the resource keys for the key-ratio print tree's captions: the print entry and its term,
 * definition, meaning and comment entries. Each constant is marked with TResourceKeyString, and
 * its value is the unit name, a colon and the constant's own identifier, e.g.
 * KeyRatioPrintTreeUnit:rsPrint, so the value is a key rather than display text.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit;
using DataProviderUnit;
using KeyRatioComparativeFileModelUnit;
using KeyRatioCalculatedValueModelUnit;
using KeyRatioComparativeValueModelUnit;
using KeyRatioComparativeValuesFrameUnit;
using KeyRatioEngineModelUnit;
using KeyRatioModelManagerClassUnit;
using KeyRatioReportsUnit;
using KeyRatioReportOptionFormUnit;
using KeyRatioResourceStrings;
using KeyRatioVarAndConstUnit;
using KeyRatioUtilityClassesUnit;
using KeyRatioComparativeValuesReportsSettingsDlgUnit;
using MvModelUnit.Units;
using CyveviaSystemTypes.Units;
using PrintTreeUnit;
using System.Windows.Forms;

namespace KeyRatioPrintTreeUnit.Units
{
	// Unit KeyRatioPrintTreeUnit

	public sealed class KeyRatioPrintTreeUnit
	{
		/// <summary>
		/// A new key added here should keep the unit-colon-identifier pattern the other six follow.
		/// </summary>
		[TResourceKeyString()]
		public const string rsPrint = "KeyRatioPrintTreeUnit:rsPrint";
		[TResourceKeyString()]
		public const string rsPrintTerm = "KeyRatioPrintTreeUnit:rsPrintTerm";
		[TResourceKeyString()]
		public const string rsPrintDefinition = "KeyRatioPrintTreeUnit:rsPrintDefinition";
		[TResourceKeyString()]
		public const string rsPrintMeaning = "KeyRatioPrintTreeUnit:rsPrintMeaning";
		[TResourceKeyString()]
		public const string rsPrintComments = "KeyRatioPrintTreeUnit:rsPrintComments";
		/// <summary>
		/// The two comment kinds below get separate keys, so their captions can differ.
		/// </summary>
		[TResourceKeyString()]
		public const string rsPrintOurComments = "KeyRatioPrintTreeUnit:rsPrintOurComments";
		[TResourceKeyString()]
		public const string rsPrintUserComments = "KeyRatioPrintTreeUnit:rsPrintUserComments";
	}
}
