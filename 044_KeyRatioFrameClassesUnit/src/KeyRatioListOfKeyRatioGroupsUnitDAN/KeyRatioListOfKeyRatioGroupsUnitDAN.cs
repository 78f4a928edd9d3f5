/*
 * Builds the Danish key-ratio option lists. FactoryListOfKeyRatioGroupsDAN picks one of three
 * internal factories by TKeyRatioGroupsTypeDAN. Each factory returns a new TObjectList of
 * TKeyRatioGroup objects, each group wrapping a TKeyRatioSettingList of term names, and passes the
 * report's title back through oReportName. Nothing is shared between calls.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using KeyRatioModelManagerClassUnit;
using KeyRatioUtilityClassesUnit;
using System;

namespace KeyRatioListOfKeyRatioGroupsUnitDAN
{
	/// <summary>
	/// Selects the list the dispatcher builds; members take bytes 0, 1 and 2 in declaration order.
	/// </summary>
	public enum TKeyRatioGroupsTypeDAN : byte
	{
		krgKeyRatio_G,
		krgBalance,
		krgResult,
	}
}

namespace KeyRatioListOfKeyRatioGroupsUnitDAN.Units
{
	// Unit KeyRatioListOfKeyRatioGroupsUnitDAN

	public sealed class KeyRatioListOfKeyRatioGroupsUnitDAN
	{
		// Group 1
		internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatio_G(out string oReportName)
		{
			TObjectList groups = new TObjectList();
			TKeyRatioSettingList settings;

			// Rentabilitetsanalyse
			settings = new TKeyRatioSettingList();
			// Terms are generated as G1.1 through G1.11, so the loop bound is the group's term
			// count and the settings come in ascending order.
			for (int i = 1; i <= 11; i++)
				settings.AddSetting("G1." + SysUtils.IntToStr(i), false);
			groups.Add(new TKeyRatioGroup("Rentabilitetsanalyse", settings));

			// Finansieringsanalyse
			settings = new TKeyRatioSettingList();
			for (int i = 1; i <= 5; i++)
				settings.AddSetting("G2." + SysUtils.IntToStr(i), false);
			groups.Add(new TKeyRatioGroup("Finansieringsanalyse", settings));

			// Likviditetsanalyse
			settings = new TKeyRatioSettingList();
			for (int i = 1; i <= 7; i++)
				settings.AddSetting("G3." + SysUtils.IntToStr(i), false);
			groups.Add(new TKeyRatioGroup("Likviditetsanalyse", settings));

			// Soliditetsanalyse
			settings = new TKeyRatioSettingList();
			for (int i = 1; i <= 7; i++)
				settings.AddSetting("G4." + SysUtils.IntToStr(i), false);
			groups.Add(new TKeyRatioGroup("Soliditetsanalyse", settings));

			// Andre opplysninger
			settings = new TKeyRatioSettingList();
			// Across the five groups the loops yield 11 + 5 + 7 + 7 + 3 = 33 settings, prefixed G1
			// to G5.
			for (int i = 1; i <= 3; i++)
				settings.AddSetting("G5." + SysUtils.IntToStr(i), false);
			groups.Add(new TKeyRatioGroup("Andre opplysninger", settings));

			oReportName = "BAS Nøgletal, grundnøgletal";
			return groups;
		}

		internal static TObjectList FactoryKeyRatioFrameOptionsResult(out string oReportName)
		{
			TObjectList groups = new TObjectList();
			TKeyRatioSettingList settings = new TKeyRatioSettingList();
			// Listed by hand: numbering has gaps (no R8 to R10), and each total follows its
			// sub-terms, e.g. R1.1 to R1.5 then R1; 20 terms in one group.
			string[] terms = new string[]
			{
				"R1.1", "R1.2", "R1.3", "R1.4", "R1.5", "R1",
				"R2.1", "R2.2", "R2.3", "R2",
				"R3.1", "R3",
				"R4.1", "R4.2", "R4",
				"R5.1", "R5",
				"R6", "R7", "R11"
			};
			foreach (string term in terms)
				settings.AddSetting(term, false);
			groups.Add(new TKeyRatioGroup("Tal fra resultatregnskabet", settings));
			oReportName = "Resultat";
			return groups;
		}

		internal static TObjectList FactoryKeyRatioFrameOptionsBalance(out string oReportName)
		{
			TObjectList groups = new TObjectList();
			TKeyRatioSettingList settings = new TKeyRatioSettingList();
			// Here each total precedes its sub-terms, e.g. B2 then B2.1 to B2.7; 20 terms in one
			// group.
			string[] terms = new string[]
			{
				"B1", "B1.1",
				"B2", "B2.1", "B2.2", "B2.3", "B2.4", "B2.5", "B2.6", "B2.7",
				"B3",
				"B4", "B4.1", "B4.2",
				"B5",
				"B6", "B6.1", "B6.2",
				"B7", "B8"
			};
			foreach (string term in terms)
				settings.AddSetting(term, false);
			groups.Add(new TKeyRatioGroup("Tal fra balancen", settings));
			oReportName = "Balance";
			return groups;
		}

		public static TObjectList FactoryListOfKeyRatioGroupsDAN(TKeyRatioGroupsTypeDAN aKeyRatioGroupType, out string oReportName)
		{
			switch (aKeyRatioGroupType)
			{
				case TKeyRatioGroupsTypeDAN.krgKeyRatio_G:
					return FactoryKeyRatioFrameOptionsKeyRatio_G(out oReportName);
				case TKeyRatioGroupsTypeDAN.krgBalance:
					return FactoryKeyRatioFrameOptionsBalance(out oReportName);
				case TKeyRatioGroupsTypeDAN.krgResult:
					return FactoryKeyRatioFrameOptionsResult(out oReportName);
				default:
					// Reached only by a value outside the three members, such as byte 3 cast to
					// the enum.
					throw new System.Exception("FactoryListOfKeyRatioGroupsDAN does not know about this type.");
			}
		}
	}
}
