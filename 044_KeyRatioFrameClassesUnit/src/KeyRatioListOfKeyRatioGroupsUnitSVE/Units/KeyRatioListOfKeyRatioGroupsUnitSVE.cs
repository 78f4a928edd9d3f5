/*
 * Builds, for each TKeyRatioGroupsTypeSVE value, the ordered list of key-ratio groups that a
 * key-ratio frame works with, and maps each value to a section name.
 * FactoryListOfKeyRatioGroupsSVE is the entry point. It dispatches on the type to one internal
 * factory, which fills a new TObjectList with TKeyRatioGroup objects and returns a report title
 * through an out parameter. Each group pairs a title with a TKeyRatioSettingList of setting codes,
 * or with null when it is only a heading. The combined factories reuse the single ones and merge
 * their lists with TObjectList.Assign, turning off OwnsObjects on the temporary lists before
 * freeing them. The returned list is not freed here, so freeing it is left to the caller.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace KeyRatioListOfKeyRatioGroupsUnitSVE.Units {
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using KeyRatioUtilityClassesUnit;

  /// <summary>
  /// Holds only static members and no fields, so every call builds fresh lists, groups and
  /// settings, and no state carries over between calls.
  /// </summary>
  public sealed class KeyRatioListOfKeyRatioGroupsUnitSVE {
    /// <summary>
    /// Returns the section name for a group type through a switch over the same 17 values that
    /// FactoryListOfKeyRatioGroupsSVE handles; any other value yields an empty string instead of an
    /// exception.
    /// </summary>
    public static string GetSectionInRegistrySVE(TKeyRatioGroupsTypeSVE aKeyRatioGroupType)
    {
      // The local shares the method's name and starts as an empty string; the default branch also
      // sets it to an empty string.
      string GetSectionInRegistrySVE = "";
      switch (aKeyRatioGroupType)
      {
        // All six G/T key-ratio types, including the two combined ones, share the
        // "KeyRatioAnalysis" section.
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_G16 : 
          GetSectionInRegistrySVE = "KeyRatioAnalysis";
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT1_T27 : 
          GetSectionInRegistrySVE = "KeyRatioAnalysis";
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT31_T49 : 
          GetSectionInRegistrySVE = "KeyRatioAnalysis";
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT31_T45_and_T49 : 
          GetSectionInRegistrySVE = "KeyRatioAnalysis";
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_T27 : 
          GetSectionInRegistrySVE = "KeyRatioAnalysis";
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_T49 : 
          GetSectionInRegistrySVE = "KeyRatioAnalysis";
          break;
        // The eight statement and additional-information types, including the three "Funk"
        // variants, share "KeyRatioCommonData".
        case TKeyRatioGroupsTypeSVE.krgAdditionalInfo : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgBalance : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgResult : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgBalanceExtra : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgResultExtra : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgAdditionalInfoFunk : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgResultFunk : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        case TKeyRatioGroupsTypeSVE.krgResultExtraFunk : 
          GetSectionInRegistrySVE = "KeyRatioCommonData";
          break;
        // The two Trade types build the same groups as krgKeyRatioG1_G16 and krgKeyRatioT1_T27,
        // but each gets its own section, so the two views are looked up under different names.
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_G16_Trade : 
          GetSectionInRegistrySVE = "LineInBusBasic";
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT1_T27_Trade : 
          GetSectionInRegistrySVE = "LineInBusAdditional";
          break;
        case TKeyRatioGroupsTypeSVE.krgCashFlow : 
          GetSectionInRegistrySVE = "CashFlowReport";
          break;
        // Unknown values fall through to an empty string here, whereas the factory throws for
        // them.
        default: 
          GetSectionInRegistrySVE = "";
          break;
      }
      return GetSectionInRegistrySVE;
    }

    /// <summary>
    /// Builds four titled groups of extra-information settings: R codes, then B, then K, then the
    /// single code LS. The report name is "Tilläggsinformation".
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsAdditionalInfo(out string oReportName)
    {
      // One settings variable is reused for every group, and a new TKeyRatioSettingList is created
      // before each group. Without that fresh list, two groups would be built on the same settings
      // list.
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R6.1", false);
      Lvarlvs.AddSetting("R8.1", false);
      Lvarlvs.AddSetting("R17", false);
      Lvarlvs.AddSetting("R18", false);
      // The three-argument overload adds a sign text, here "-", between the code and the flag; the
      // two-argument calls pass no such text.
      Lvarlvs.AddSetting("R21", "-", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation resultaträkning", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B20", false);
      Lvarlvs.AddSetting("B21", false);
      Lvarlvs.AddSetting("B27", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation balansräkning", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K17", false);
      Lvarlvs.AddSetting("K18", false);
      Lvarlvs.AddSetting("K22", false);
      Lvarlvs.AddSetting("K23", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation kassaflöde", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // A group may hold a single setting; LS is the only code in the last group.
      Lvarlvs.AddSetting("LS", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation övrigt", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Tilläggsinformation";
      return Result;
    }

    /// <summary>
    /// Same four-group layout and report name as FactoryKeyRatioFrameOptionsAdditionalInfo. The
    /// first group uses RF4.1 and RF10–RF13 around R17 instead of R6.1, R8.1, R17, R18 and R21, and
    /// the balance group lacks B27.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsAdditionalInfoFunk(out string oReportName)
    {
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("RF4.1", false);
      Lvarlvs.AddSetting("R17", false);
      Lvarlvs.AddSetting("RF10", false);
      Lvarlvs.AddSetting("RF11", false);
      Lvarlvs.AddSetting("RF12", false);
      Lvarlvs.AddSetting("RF13", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation resultaträkning", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B20", false);
      Lvarlvs.AddSetting("B21", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation balansräkning", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K17", false);
      Lvarlvs.AddSetting("K18", false);
      Lvarlvs.AddSetting("K22", false);
      Lvarlvs.AddSetting("K23", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation kassaflöde", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("LS", false);
      LTempList = new TKeyRatioGroup("Tilläggsinformation övrigt", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Tilläggsinformation";
      return Result;
    }

    /// <summary>
    /// Builds eleven groups for "Balansräkning". Two of them are title-only headings, and the
    /// others hold B1 to B21 in ascending order, split into runs.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsBalance(out string oReportName)
    {
      int Lvari = 0;
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      // Passing null as the settings list creates a heading group with a title and no settings.
      LTempList = new TKeyRatioGroup("Tillgångar", null);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Each do-while runs its body before testing for equality with the stop value. Starting at 1
      // with stop 6 therefore adds B1, B2, B3, B4 and B5. The start must stay below the stop, or
      // the equality test would never be met.
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("B" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 6));
      LTempList = new TKeyRatioGroup("Anläggningstillgångar", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 6 with stop 11 adds B6 to B10.
      Lvari = 6;
      do {
      	Lvarlvs.AddSetting("B" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 11));
      LTempList = new TKeyRatioGroup("Omsättningstillgångar", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // B11 sits alone in its own group rather than in a loop run.
      Lvarlvs.AddSetting("B11", false);
      LTempList = new TKeyRatioGroup("Summa tillgångar", Lvarlvs);
      Result.Add(LTempList);
      // Second heading group, which separates the asset groups above from the equity and liability
      // groups below.
      LTempList = new TKeyRatioGroup("Eget kapital och skulder", null);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B12", false);
      LTempList = new TKeyRatioGroup("Eget kapital", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B13", false);
      LTempList = new TKeyRatioGroup("Obeskattade reserver", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B14", false);
      LTempList = new TKeyRatioGroup("Avsättningar", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 15 with stop 18 adds B15, B16 and B17.
      Lvari = 15;
      do {
      	Lvarlvs.AddSetting("B" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 18));
      LTempList = new TKeyRatioGroup("Långfristiga skulder", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 18 with stop 20 adds B18 and B19.
      Lvari = 18;
      do {
      	Lvarlvs.AddSetting("B" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 20));
      LTempList = new TKeyRatioGroup("Kortfristiga skulder", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 20;
      do {
      	// B20 and B21 are the only settings in this method added with true as the flag; every
      	// other setting here passes false.
      	Lvarlvs.AddSetting("B" + SysUtils.IntToStr(Lvari), true);
      	Lvari++;
      } while (!(Lvari == 22));
      LTempList = new TKeyRatioGroup("Tilläggsinformation", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Balansräkning";
      return Result;
    }

    /// <summary>
    /// Builds four calculation groups for "Balansräkning utökad information". Settings are listed
    /// in display order, and sign texts such as "-", "+" and "=" are attached to some codes. Codes
    /// such as B18 and B24 appear in two groups, each time as a separate AddSetting call.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsBalanceExtra(out string oReportName)
    {
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B7", false);
      Lvarlvs.AddSetting("B8", false);
      Lvarlvs.AddSetting("B9", false);
      // B22 carries "=" after the three preceding codes B7 to B9, and B10 and B23 carry it later
      // in the same group.
      Lvarlvs.AddSetting("B22", "=", false);
      Lvarlvs.AddSetting("B6", false);
      Lvarlvs.AddSetting("B10", "=", false);
      Lvarlvs.AddSetting("B18", "-", false);
      Lvarlvs.AddSetting("B23", "=", false);
      LTempList = new TKeyRatioGroup("Beräkning av rörelsekapital", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B12", false);
      Lvarlvs.AddSetting("B13", false);
      Lvarlvs.AddSetting("B24", "-", false);
      Lvarlvs.AddSetting("B25", "=", false);
      LTempList = new TKeyRatioGroup("Justering av eget kapital", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B14", false);
      Lvarlvs.AddSetting("B17", false);
      Lvarlvs.AddSetting("B18", "+", false);
      Lvarlvs.AddSetting("B24", "+", false);
      Lvarlvs.AddSetting("B26", "=", false);
      LTempList = new TKeyRatioGroup("Justering av skulder", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("B11", false);
      Lvarlvs.AddSetting("B26", "-", false);
      // B27 is the only setting in this method added with true.
      Lvarlvs.AddSetting("B27", true);
      Lvarlvs.AddSetting("B28", "=", false);
      LTempList = new TKeyRatioGroup("Beräkning av sysselsatt kapital", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Balansräkning utökad information";
      return Result;
    }

    /// <summary>
    /// Builds 16 settings, G1 to G16, in five groups of 4, 2, 2, 4 and 4. The report name is "BAS
    /// Nyckeltal, grundnyckeltal".
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out string oReportName)
    {
      int Lvari = 0;
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 1 with stop 5 gives G1 to G4; each later loop starts where the previous one
      // stopped.
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("G" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 5));
      LTempList = new TKeyRatioGroup("Avkastningsstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 5;
      do {
      	Lvarlvs.AddSetting("G" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 7));
      LTempList = new TKeyRatioGroup("Resultatstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 7;
      do {
      	Lvarlvs.AddSetting("G" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 9));
      LTempList = new TKeyRatioGroup("Intäkts- och kostnadsstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 9;
      do {
      	Lvarlvs.AddSetting("G" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 13));
      LTempList = new TKeyRatioGroup("Kapitalstruktur m.m.", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 13;
      do {
      	Lvarlvs.AddSetting("G" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 17));
      LTempList = new TKeyRatioGroup("Utvecklingstal", Lvarlvs);
      Result.Add(LTempList);
      // The Trade variant calls this method and then replaces this name, so changing it does not
      // affect the Trade title.
      oReportName = "BAS Nyckeltal, grundnyckeltal";
      return Result;
    }

    /// <summary>
    /// Returns exactly the G1–G16 groups. The report name first receives the base title from the
    /// inner call and is then overwritten with the Trade title.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_G16_Trade(out string oReportName)
    {
      TObjectList Result = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out oReportName);
      oReportName = "Branschjämförelse, grundnyckeltal";
      return Result;
    }

    /// <summary>
    /// Builds ten groups for "Kassaflöde". Untitled groups (empty title) hold K1, K2–K3 and
    /// K26–K27. Two title-only headings sit before K2 and before K26, and five titled groups hold
    /// K4–K10, K11–K16, K17–K20 and K21–K25.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsCashFlow(out string oReportName)
    {
      TKeyRatioSettingList Lvarlvs = null;
      int Lvari = 0;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K1", false);
      // An empty string is passed as the title, so this group carries settings without a heading.
      LTempList = new TKeyRatioGroup("", Lvarlvs);
      Result.Add(LTempList);
      // Heading with null settings; it is followed by an untitled group rather than having
      // settings of its own.
      LTempList = new TKeyRatioGroup("Kassa och bank vid periodens början", null);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 2 with stop 4 adds K2 and K3.
      Lvari = 2;
      do {
      	Lvarlvs.AddSetting("K" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 4));
      LTempList = new TKeyRatioGroup("", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K4", false);
      Lvarlvs.AddSetting("K5", false);
      Lvarlvs.AddSetting("K6", false);
      Lvarlvs.AddSetting("K7", false);
      Lvarlvs.AddSetting("K8", false);
      // K9 uses the sign text "+/-", and the next code K10 closes the group with "=".
      Lvarlvs.AddSetting("K9", "+/-", false);
      Lvarlvs.AddSetting("K10", "=", false);
      LTempList = new TKeyRatioGroup("Kassaflöde från den löpande verksamheten", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // K11 to K13 use the four-argument overload with an empty sign text and a hint string as
      // third argument. K14 gets the opposite hint, and K15 then carries "=".
      Lvari = 11;
      do {
      	// Starting at 11 with stop 14 runs the body three times, for K11, K12 and K13.
      	Lvarlvs.AddSetting("K" + SysUtils.IntToStr(Lvari), "", "Ökning anges med minus, minskning med plus", false);
      	Lvari++;
      } while (!(Lvari == 14));
      Lvarlvs.AddSetting("K14", "", "Ökning anges med plus, minskning med minus", false);
      Lvarlvs.AddSetting("K15", "=", false);
      Lvarlvs.AddSetting("K16", false);
      LTempList = new TKeyRatioGroup("Förändring av rörelsekapitalet", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K17", "-", false);
      Lvarlvs.AddSetting("K18", false);
      Lvarlvs.AddSetting("K19", "=", false);
      Lvarlvs.AddSetting("K20", false);
      LTempList = new TKeyRatioGroup("Kassaflöde till/från investeringar", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K21", false);
      Lvarlvs.AddSetting("K22", "-", false);
      Lvarlvs.AddSetting("K23", "-", false);
      Lvarlvs.AddSetting("K24", "+/-", false);
      Lvarlvs.AddSetting("K25", "=", false);
      LTempList = new TKeyRatioGroup("Kassaflöde till/från finansiering", Lvarlvs);
      Result.Add(LTempList);
      // Heading with null settings; K26 and K27 follow in the untitled group after it.
      LTempList = new TKeyRatioGroup("Kassa och bank vid periodens slut", null);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("K26", "=", false);
      Lvarlvs.AddSetting("K27", false);
      LTempList = new TKeyRatioGroup("", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Kassaflöde";
      return Result;
    }

    /// <summary>
    /// Builds 27 settings, T1 to T27, in seven groups of 6, 4, 4, 5, 3, 3 and 2. The report name is
    /// "BAS Nyckeltal, tilläggsnyckeltal".
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out string oReportName)
    {
      int Lvari = 0;
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 1 with stop 7 gives T1 to T6; each later loop starts at the previous stop
      // value, so no code is skipped or repeated.
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 7));
      LTempList = new TKeyRatioGroup("Resultatstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 7;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 11));
      LTempList = new TKeyRatioGroup("Intäkts- och kostnadsstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 11;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 15));
      LTempList = new TKeyRatioGroup("Anläggningsstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 15;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 20));
      LTempList = new TKeyRatioGroup("Rörelsekapitalstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 20;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 23));
      LTempList = new TKeyRatioGroup("Skuldstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 23;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 26));
      LTempList = new TKeyRatioGroup("Utvecklingstal", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 26;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 28));
      LTempList = new TKeyRatioGroup("Sambandstal", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "BAS Nyckeltal, tilläggsnyckeltal";
      return Result;
    }

    /// <summary>
    /// Same groups as T1–T27 with the Trade title overwriting the one returned by the inner call.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioT1_T27_Trade(out string oReportName)
    {
      TObjectList Result = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out oReportName);
      oReportName = "Branschjämförelse, tilläggsnyckeltal";
      return Result;
    }

    /// <summary>
    /// Builds the T31-onward groups titled "BAS Nyckeltal, ej gemensamma med SCB". There are six
    /// groups when ShowCashflowKeyRatio is true and five when it is false. Every call in this class
    /// passes the flag explicitly.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out string oReportName, [DefaultParameterValue(true)] bool ShowCashflowKeyRatio)
    {
      int Lvari = 0;
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 31 with stop 34 adds T31, T32 and T33.
      Lvari = 31;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 34));
      LTempList = new TKeyRatioGroup("Avkastningsstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 34;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 37));
      LTempList = new TKeyRatioGroup("Resultatstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 37 with stop 42 adds five settings, T37 to T41.
      Lvari = 37;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 42));
      LTempList = new TKeyRatioGroup("Intäkts- och kostnadsstruktur", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 42 with stop 48 adds six settings, T42 to T47.
      Lvari = 42;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 48));
      LTempList = new TKeyRatioGroup("Kapitalstruktur m.m.", Lvarlvs);
      Result.Add(LTempList);
      // Only with the flag set is the "Kassaflödesanalys" group with T48 and T49 added.
      // FactoryListOfKeyRatioGroupsSVE passes false for krgKeyRatioT31_T45_and_T49.
      if (ShowCashflowKeyRatio) {
      	Lvarlvs = new TKeyRatioSettingList();
      	Lvari = 48;
      	do {
      		Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      		Lvari++;
      	} while (!(Lvari == 50));
      	LTempList = new TKeyRatioGroup("Kassaflödesanalys", Lvarlvs);
      	Result.Add(LTempList);
      }
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 51 with stop 52 runs the body once, so the last group holds T51 alone.
      Lvari = 51;
      do {
      	Lvarlvs.AddSetting("T" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 52));
      LTempList = new TKeyRatioGroup("Sambandstal", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "BAS Nyckeltal, ej gemensamma med SCB";
      return Result;
    }

    /// <summary>
    /// Returns one list of the five G1–G16 groups followed by the seven T1–T27 groups, titled
    /// "Branschjämförelse med kommentarer". It does this by merging two freshly built lists and
    /// freeing them without freeing their groups.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_T27(out string oReportName)
    {
      TObjectList Lvar1 = null;
      TObjectList Lvar2 = null;
      TObjectList Result = null;
      string LWholeName = "";
      // Both inner calls write their titles into LWholeName, and the value is then discarded; only
      // the title set at the end is returned.
      Lvar2 = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out LWholeName);
      Lvar1 = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out LWholeName);
      Result = new TObjectList();
      // With laOr, Assign copies the first list and then adds each item of the second list that is
      // not already present. All group objects are distinct, so the result holds 5 + 7 = 12 groups
      // in that order.
      Result.Assign(Lvar2, TListAssignOp.laOr, Lvar1);
      // Ownership is turned off before freeing. An owning TObjectList frees its items with itself,
      // which would free the groups that Result now references.
      Lvar2.OwnsObjects = false;
      // FreeAndNil takes its argument by ref as object, so the list goes through an object
      // temporary. The cast back leaves Lvar2 null after the free.
      object TempClassTObject = Lvar2;
      SysUtils.FreeAndNil(ref TempClassTObject);
      Lvar2 = TempClassTObject as TObjectList;
      // Same ownership release and free for the T1–T27 list.
      Lvar1.OwnsObjects = false;
      object TempClassTObject1 = Lvar1;
      SysUtils.FreeAndNil(ref TempClassTObject1);
      Lvar1 = TempClassTObject1 as TObjectList;
      oReportName = "Branschjämförelse med kommentarer";
      return Result;
    }

    /// <summary>
    /// Merges three lists in two steps: the G1–G16 and T1–T27 lists into Lvar1, then Lvar1 and the
    /// T31 list into Result. Nested try/finally blocks free the temporary lists, and the flag is
    /// passed to the T31 factory.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_T49(out string oReportName, [DefaultParameterValue(true)] bool ShowCashflowKeyRatio)
    {
      TObjectList Lvar1 = null;
      TObjectList Lvar2 = null;
      TObjectList Lvar3 = null;
      TObjectList Result = null;
      string LWholeName = "";
      // Lvar3 first holds the G1–G16 list and is reused later for the T31 list.
      Lvar3 = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out LWholeName);
      Lvar2 = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out LWholeName);
      Lvar1 = new TObjectList();
      try {
        // First merge: 5 G groups followed by 7 T groups, giving 12 groups in Lvar1.
        Lvar1.Assign(Lvar3, TListAssignOp.laOr, Lvar2);
        // The G list releases ownership and is freed at once, so its variable can be reused. Its
        // groups live on through Lvar1.
        Lvar3.OwnsObjects = false;
        object TempClassTObject = Lvar3;
        SysUtils.FreeAndNil(ref TempClassTObject);
        Lvar3 = TempClassTObject as TObjectList;
        // The T1–T27 list releases ownership now but is freed only in the outer finally.
        Lvar2.OwnsObjects = false;
        Result = new TObjectList();
        // The flag passes through unchanged. With true the T31 list has 6 groups, otherwise 5.
        Lvar3 = FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out LWholeName, ShowCashflowKeyRatio);
        try {
          // Second merge: the 12 groups of Lvar1 followed by the T31 groups, so 18 groups in
          // Result with the flag set and 17 without.
          Result.Assign(Lvar1, TListAssignOp.laOr, Lvar3);
          // Both sources release ownership, so freeing them in the finally blocks leaves every
          // group owned only through Result.
          Lvar3.OwnsObjects = false;
          Lvar1.OwnsObjects = false;
        }
        finally {
          // Lvar1 is freed whether or not the second merge succeeds.
          Lvar1.Free();
        }
      }
      finally {
        // Lvar3 is null when an exception occurs after the FreeAndNil call and before it is
        // reassigned to the T31 list, so it is freed only when set.
        if (Lvar3 != null)
          Lvar3.Free();
        // The T1–T27 list is freed last; its ownership was already turned off before the second
        // merge.
        Lvar2.Free();
      }
      oReportName = "Alla BAS Nyckeltal";
      return Result;
    }

    /// <summary>
    /// Builds eight groups for "Resultaträkning". Four groups hold R1 to R16 in runs, three
    /// specification groups each repeat a code followed by its sub-codes, and a final group holds
    /// R17 and R18.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsResult(out string oReportName)
    {
      int Lvari = 0;
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 1 with stop 10 adds R1 to R9.
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("R" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 10));
      LTempList = new TKeyRatioGroup("Rörelsens intäkter och kostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 10;
      do {
      	Lvarlvs.AddSetting("R" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 13));
      LTempList = new TKeyRatioGroup("Finansiella intäkter och kostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R13", false);
      LTempList = new TKeyRatioGroup("Extraordinära intäkter och kostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 14;
      do {
      	Lvarlvs.AddSetting("R" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 17));
      LTempList = new TKeyRatioGroup("Bokslutsdispositioner och skatt", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // R3 is added again here, separately from its entry in the first group, followed by R3.1 and
      // R3.2 from the loop with stop 3.
      Lvarlvs.AddSetting("R3", false);
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("R3." + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 3));
      LTempList = new TKeyRatioGroup("Specifikation av R3 Material- och varukostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R4", false);
      // Starting at 1 with stop 5 adds R4.1 to R4.4 after R4.
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("R4." + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 5));
      LTempList = new TKeyRatioGroup("Specifikation av R4 Övriga rörelsekostnader m.m.", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R5", false);
      // Starting at 1 with stop 3 adds R5.1 and R5.2 after R5.
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("R5." + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 3));
      LTempList = new TKeyRatioGroup("Specifikation av R5 Personalkostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // Starting at 17 with stop 19 adds R17 and R18.
      Lvari = 17;
      do {
      	Lvarlvs.AddSetting("R" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 19));
      LTempList = new TKeyRatioGroup("Tilläggsinformation", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Resultaträkning";
      return Result;
    }

    /// <summary>
    /// Builds five groups with the same report name as FactoryKeyRatioFrameOptionsResult. The first
    /// group uses RF1 to RF9 plus R9 (ten settings) instead of R1 to R9. The middle three groups
    /// match that method, the specification groups are absent, and the last group holds R17 and
    /// RF10 to RF13.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsResultFunk(out string oReportName)
    {
      int Lvari = 0;
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 1;
      do {
      	Lvarlvs.AddSetting("RF" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 10));
      // R9 is added after the RF loop, so it closes the first group.
      Lvarlvs.AddSetting("R9", false);
      LTempList = new TKeyRatioGroup("Rörelsens intäkter och kostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 10;
      do {
      	Lvarlvs.AddSetting("R" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 13));
      LTempList = new TKeyRatioGroup("Finansiella intäkter och kostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R13", false);
      LTempList = new TKeyRatioGroup("Extraordinära intäkter och kostnader", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvari = 14;
      do {
      	Lvarlvs.AddSetting("R" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 17));
      LTempList = new TKeyRatioGroup("Bokslutsdispositioner och skatt", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R17", false);
      // Starting at 10 with stop 14 adds RF10 to RF13 after R17.
      Lvari = 10;
      do {
      	Lvarlvs.AddSetting("RF" + SysUtils.IntToStr(Lvari), false);
      	Lvari++;
      } while (!(Lvari == 14));
      LTempList = new TKeyRatioGroup("Tilläggsinformation", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Resultaträkning";
      return Result;
    }

    /// <summary>
    /// Builds four calculation groups for "Resultaträkning utökad information". Each group lists
    /// its input codes with sign texts, and its last code carries "=".
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsResultExtra(out string oReportName)
    {
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R9", false);
      Lvarlvs.AddSetting("R6", "-", false);
      Lvarlvs.AddSetting("R8", "-", false);
      // R8.1, R5.1, R3.1 and R21 are the only settings in this method added with true.
      Lvarlvs.AddSetting("R8.1", true);
      Lvarlvs.AddSetting("R9.1", "=", false);
      Lvarlvs.AddSetting("R10", false);
      Lvarlvs.AddSetting("R11", false);
      Lvarlvs.AddSetting("R12.1", "=", false);
      LTempList = new TKeyRatioGroup("Justering av resultaträkning", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      // R9, R6 and R8 appear again in this group as separate settings from those in the first
      // group.
      Lvarlvs.AddSetting("R9", false);
      Lvarlvs.AddSetting("R5.1", "-", true);
      Lvarlvs.AddSetting("R6", "-", false);
      Lvarlvs.AddSetting("R7", "-", false);
      Lvarlvs.AddSetting("R8", "-", false);
      Lvarlvs.AddSetting("R19", "=", false);
      LTempList = new TKeyRatioGroup("Beräkning av förädlingsvärde", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R1.1", false);
      Lvarlvs.AddSetting("R3.1", true);
      Lvarlvs.AddSetting("R20", "=", false);
      LTempList = new TKeyRatioGroup("Beräkning av bruttovinst (handelsföretag)", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R1.2", false);
      Lvarlvs.AddSetting("R21", true);
      Lvarlvs.AddSetting("R22", "=", false);
      LTempList = new TKeyRatioGroup("Beräkning av täckningsbidrag (tjänste- och tillverkande företag)", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Resultaträkning utökad information";
      return Result;
    }

    /// <summary>
    /// Builds two calculation groups with the same report name as
    /// FactoryKeyRatioFrameOptionsResultExtra. Both groups use RF codes in place of the R6, R7 and
    /// R8 entries. Every setting here passes false.
    /// </summary>
    internal static TObjectList FactoryKeyRatioFrameOptionsResultExtraFunk(out string oReportName)
    {
      TKeyRatioSettingList Lvarlvs = null;
      TKeyRatioGroup LTempList = null;
      TObjectList Result = new TObjectList();
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R9", false);
      Lvarlvs.AddSetting("RF12", "-", false);
      Lvarlvs.AddSetting("RF7", "-", false);
      Lvarlvs.AddSetting("RF7.1", false);
      Lvarlvs.AddSetting("R9.1", "=", false);
      Lvarlvs.AddSetting("R10", false);
      Lvarlvs.AddSetting("R11", false);
      Lvarlvs.AddSetting("R12.1", "=", false);
      LTempList = new TKeyRatioGroup("Justering av resultaträkning", Lvarlvs);
      Result.Add(LTempList);
      Lvarlvs = new TKeyRatioSettingList();
      Lvarlvs.AddSetting("R9", false);
      Lvarlvs.AddSetting("RF7", "-", false);
      Lvarlvs.AddSetting("RF7.1", false);
      Lvarlvs.AddSetting("RF10", false);
      Lvarlvs.AddSetting("RF11", false);
      Lvarlvs.AddSetting("RF12", "-", false);
      Lvarlvs.AddSetting("RF19", "=", false);
      LTempList = new TKeyRatioGroup("Beräkning av förädlingsvärde", Lvarlvs);
      Result.Add(LTempList);
      oReportName = "Resultaträkning utökad information";
      return Result;
    }

    /// <summary>
    /// Public entry point: maps each of the 17 known group types to one factory and returns its new
    /// list, with the report title in oReportName. Any other value throws before a list is created.
    /// </summary>
    public static TObjectList FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE aKeyRatioGroupType, out string oReportName)
    {
      TObjectList FactoryListOfKeyRatioGroupsSVE = null;
      switch (aKeyRatioGroupType)
      {
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_G16 : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT1_T27 : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT31_T49 : 
          // The two T31 types differ only in the flag: true keeps the T48–T49 cash-flow group,
          // false drops it.
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out oReportName, true);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT31_T45_and_T49 : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out oReportName, false);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_T27 : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioG1_T27(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_T49 : 
          // The combined G1–T49 type always requests the cash-flow group here.
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioG1_T49(out oReportName, true);
          break;
        case TKeyRatioGroupsTypeSVE.krgAdditionalInfo : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsAdditionalInfo(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgAdditionalInfoFunk : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsAdditionalInfoFunk(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgBalance : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsBalance(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgResult : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsResult(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgBalanceExtra : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsBalanceExtra(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgResultExtra : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsResultExtra(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgResultFunk : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsResultFunk(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgResultExtraFunk : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsResultExtraFunk(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioG1_G16_Trade : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioG1_G16_Trade(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgKeyRatioT1_T27_Trade : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsKeyRatioT1_T27_Trade(out oReportName);
          break;
        case TKeyRatioGroupsTypeSVE.krgCashFlow : 
          FactoryListOfKeyRatioGroupsSVE = FactoryKeyRatioFrameOptionsCashFlow(out oReportName);
          break;
        default: 
          // Unknown enum values end here; oReportName stays unassigned because the method exits by
          // exception.
          throw new System.Exception("FactoryListOfKeyRatioGroupsSVE does not know about this type.");
      }
      return FactoryListOfKeyRatioGroupsSVE;
    }

    //----------------------------------------------------------------------------- 
    // Initialization 
    //----------------------------------------------------------------------------- 
    public static void hs() {
    }
  }
}
