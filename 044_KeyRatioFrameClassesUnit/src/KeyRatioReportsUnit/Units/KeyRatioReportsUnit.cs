/*
 * Holds the resource keys for report headings: the comparative-values list header and the
 * definition, meaning, notes and user-notes headlines. Each constant carries TResourceKeyString,
 * and its value is the unit name, a colon and the constant's own identifier, so every key names
 * its source unit.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit;
using FormatListUnit;
using GraphDataCarrierBaseUnit;
using GraphModuleBaseUnit;
using KeyRatioCalculatedValueModelUnit;
using KeyRatioComparativeValueModelUnit;
using KeyRatioEngineModelUnit;
using KeyRatioModelManagerClassUnit;
using KeyRatioUtilityClassesUnit;
using KeyRatioVarAndConstUnit;
using SelvoLia;
using AlreVia;
using CyveviaSystemTypes.Units;
using CYVEVIAMessagesUnit;
using CYVEVIASettingsUnit;
using MvModelUnit.Units;
using RendableReportUnit;
using ReportGeneratorManagerUnit;
using ReportTypesUnit;
using SimpleObjects;

namespace KeyRatioReportsUnit.Units
{
	// Unit KeyRatioReportsUnit

	public sealed class KeyRatioReportsUnit
	{
		/// <summary>
		/// This key differs from the others only in lacking the rs prefix; its value still repeats
		/// the identifier exactly.
		/// </summary>
		[TResourceKeyString()]
		public const string ComparativeValuesListReportHeader = "KeyRatioReportsUnit:ComparativeValuesListReportHeader";
		[TResourceKeyString()]
		public const string rsDefinitionHeadline = "KeyRatioReportsUnit:rsDefinitionHeadline";
		[TResourceKeyString()]
		public const string rsMeaningHeadline = "KeyRatioReportsUnit:rsMeaningHeadline";
		[TResourceKeyString()]
		public const string rsNotesHeadline = "KeyRatioReportsUnit:rsNotesHeadline";
		[TResourceKeyString()]
		public const string rsUserNotesHeadline = "KeyRatioReportsUnit:rsUserNotesHeadline";
	}
}
