/*
 * Builds the Norwegian layouts for key-ratio report sections. Each factory returns a new
 * TObjectList of TKeyRatioGroup objects, and sets an out report name. Every group pairs a heading
 * string with a TKeyRatioSettingList whose code strings are added in display order.
 * FactoryListOfKeyRatioGroupsNor is the public entry point: it maps a TKeyRatioGroupsTypeNor value
 * to one factory. Some factories reuse others. The _Trade variants only rename an existing layout,
 * while the G1_T27 and G1_T49 variants merge several layouts into one list and move ownership of
 * the groups before freeing the source lists. No state is shared between calls, and each call
 * builds fresh objects for the caller.
 */
namespace KeyRatioListOfKeyRatioGroupsUnitNor.Units {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using KeyRatioUtilityClassesUnit;
    
    /// <summary>
    /// Holds only static members: the unit's type initializer, an empty initialization hook, the
    /// internal per-layout factories and the public dispatcher.
    /// </summary>
    public sealed class KeyRatioListOfKeyRatioGroupsUnitNor {
        
        /// <summary>
        /// Type initializer. It forces the static constructors of the units this one depends on to
        /// run before InitializationSection, so their setup is complete before anything here is
        /// used.
        /// </summary>
        static KeyRatioListOfKeyRatioGroupsUnitNor() {
            // Requesting this type's own initializer while it is already running on the current
            // thread returns at once without running it a second time, so this line does not
            // recurse.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioListOfKeyRatioGroupsUnitNor).TypeHandle);
            // The remaining calls run the initializers of the referenced units in the order
            // listed. An initializer that has already run is not run again.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
            // Runs last, after every dependency above has been initialized. Its body is currently
            // empty.
            InitializationSection();
        }
        
        /// <summary>
        /// Empty hook called from the type initializer. Code placed here runs once, after the
        /// listed units are initialized.
        /// </summary>
        public static void InitializationSection() {
        }
        
        /// <summary>
        /// Three groups of result, balance and other additional-info codes under the report name
        /// "Tilleggsinformasjon". The codes are not in a numeric sequence, so they are listed one
        /// by one rather than generated by a loop.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsAdditionalInfo(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("R6.1", false);
            vSettingList.AddSetting("R8.1", false);
            vSettingList.AddSetting("R17", false);
            vSettingList.AddSetting("R18", false);
            // Uses the three-argument AddSetting overload, passing "-" as the extra string. The
            // other settings in this method use the two-argument form.
            vSettingList.AddSetting("R21", "-", false);
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon resultat", vSettingList);
            result.Add(vGroup);
            // A new TKeyRatioSettingList is created before each group instead of reusing the
            // previous one, so each group receives its own list object.
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("B20", false);
            vSettingList.AddSetting("B21", false);
            vSettingList.AddSetting("B27", false);
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon balanse", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // The third group holds a single code, "LS".
            vSettingList.AddSetting("LS", false);
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon annet", vSettingList);
            result.Add(vGroup);
            // The same report name is used by FactoryKeyRatioFrameOptionsAdditionalInfoFunk.
            oReportName = "Tilleggsinformasjon";
            return result;
        }
        
        /// <summary>
        /// Same three group headings and report name as FactoryKeyRatioFrameOptionsAdditionalInfo.
        /// Differences: the first group lists RF4.1, R17 and RF10 to RF13, with no R21 and no "-"
        /// setting. The balance group omits B27.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsAdditionalInfoFunk(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Only R17 is shared between this first group and the first group of the non-Funk
            // variant.
            vSettingList.AddSetting("RF4.1", false);
            vSettingList.AddSetting("R17", false);
            vSettingList.AddSetting("RF10", false);
            vSettingList.AddSetting("RF11", false);
            vSettingList.AddSetting("RF12", false);
            vSettingList.AddSetting("RF13", false);
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon resultat", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("B20", false);
            vSettingList.AddSetting("B21", false);
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon balanse", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("LS", false);
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon annet", vSettingList);
            result.Add(vGroup);
            oReportName = "Tilleggsinformasjon";
            return result;
        }
        
        /// <summary>
        /// Balance layout of ten groups named "Balanse". Two of them are heading-only groups built
        /// with null instead of a setting list, and they sit before each half of the balance sheet.
        /// Loops generate consecutive codes, so the code ranges below decide which codes appear.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsBalance(out String oReportName) {
            int i;
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            // Heading-only group: null is passed where other groups get a settings list.
            vGroup = new TKeyRatioGroup("Eiendeler", null);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 1 to 5 adds B1, B2, B3, B4, B5.
            for (i = 1; (i <= 5); i++) {
                vSettingList.AddSetting(("B" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Anleggsmidler", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Adds B6.1, B6.2 and B6.3 first. The next loop then adds B6 to B10, so the three
            // sub-codes appear before B6 in this group.
            for (i = 1; (i <= 3); i++) {
                vSettingList.AddSetting(("B6." + SysUtils.IntToStr(i)), false);
            }
            for (i = 6; (i <= 10); i++) {
                vSettingList.AddSetting(("B" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Omløpsmidler", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // B11 alone forms its own group, following the two asset groups.
            vSettingList.AddSetting("B11", false);
            vGroup = new TKeyRatioGroup("Sum eiendeler", vSettingList);
            result.Add(vGroup);
            // Second heading-only group with a null setting list, placed before the equity and
            // liability groups.
            vGroup = new TKeyRatioGroup("Egenkapital og gjeld", null);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // B12 is followed directly by B14 in the next group. B13 is not added anywhere in this
            // layout.
            vSettingList.AddSetting("B12", false);
            vGroup = new TKeyRatioGroup("Egenkapital", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("B14", false);
            vGroup = new TKeyRatioGroup("Avsetning for forpliktelser", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 15 to 17 adds B15, B16, B17.
            for (i = 15; (i <= 17); i++) {
                vSettingList.AddSetting(("B" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Langsiktig gjeld", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 18; (i <= 19); i++) {
                vSettingList.AddSetting(("B" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Kortsiktig gjeld", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Adds B20 and B21. This is the only group in this layout whose settings pass true as
            // the second argument.
            for (i = 20; (i <= 21); i++) {
                vSettingList.AddSetting(("B" + SysUtils.IntToStr(i)), true);
            }
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon", vSettingList);
            result.Add(vGroup);
            oReportName = "Balanse";
            return result;
        }
        
        /// <summary>
        /// Two groups under the report name "Utvidet info balanse". Codes are added in a fixed,
        /// non-numeric order, mixing the two-argument overload with the three-argument one that
        /// takes "=" or "-". Reordering these lines changes the order of the settings in the group.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsBalanceExtra(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Sequence here is B7, B8, B9, B22 ("="), B6, B10 ("="), B18 ("-"), B23 ("=").
            vSettingList.AddSetting("B7", false);
            vSettingList.AddSetting("B8", false);
            vSettingList.AddSetting("B9", false);
            vSettingList.AddSetting("B22", "=", false);
            vSettingList.AddSetting("B6", false);
            vSettingList.AddSetting("B10", "=", false);
            vSettingList.AddSetting("B18", "-", false);
            vSettingList.AddSetting("B23", "=", false);
            vGroup = new TKeyRatioGroup("Beregning av arbeidskapital", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("B11", false);
            // B27 is the only setting in this method passed with true.
            vSettingList.AddSetting("B27", true);
            vSettingList.AddSetting("B28", "=", false);
            vGroup = new TKeyRatioGroup("Beregning av sysselsatt kapital", vSettingList);
            result.Add(vGroup);
            oReportName = "Utvidet info balanse";
            return result;
        }
        
        /// <summary>
        /// Five groups that together cover G1 to G16, each exactly once and in numeric order. The
        /// group sizes are 4, 2, 2, 4 and 4 codes, totalling 16.
        /// FactoryKeyRatioFrameOptionsKeyRatioG1_G16_Trade and both merging factories reuse this
        /// method.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out String oReportName) {
            int i;
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Loop from 1 to 4 adds G1, G2, G3, G4.
            for (i = 1; (i <= 4); i++) {
                vSettingList.AddSetting(("G" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Avkastningstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // The loop ranges of consecutive groups must stay contiguous for every code from G1 to
            // G16 to be added once.
            for (i = 5; (i <= 6); i++) {
                vSettingList.AddSetting(("G" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Resultatstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 7; (i <= 8); i++) {
                vSettingList.AddSetting(("G" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Inntekts- og kostnadsstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 9; (i <= 12); i++) {
                vSettingList.AddSetting(("G" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Kapitalstruktur m.m.", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 13 to 16 adds G13 to G16, ending the sequence.
            for (i = 13; (i <= 16); i++) {
                vSettingList.AddSetting(("G" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Utviklingstall", vSettingList);
            result.Add(vGroup);
            oReportName = "Nøkkeltall 1";
            return result;
        }
        
        /// <summary>
        /// Same groups as FactoryKeyRatioFrameOptionsKeyRatioG1_G16, but under a different report
        /// name.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_G16_Trade(out String oReportName) {
            // The report name set by the inner call is overwritten on the next line, so only the
            // groups are kept from it.
            TObjectList result = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out oReportName);
            oReportName = "Bransjesammenlikning, grunnøkkeltal";
            return result;
        }
        
        /// <summary>
        /// Seven groups of T codes under "Nøkkeltall 2". The groups hold 6, 4, 4, 5, 2, 3 and 2
        /// codes, 26 in all. The range T1 to T27 is covered except T21. The final group has an
        /// empty heading.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out String oReportName) {
            int i;
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Loop from 1 to 6 adds T1 to T6.
            for (i = 1; (i <= 6); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Resultatstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 7; (i <= 10); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Inntekts- og kostnadsstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 11; (i <= 14); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Anleggsmiddelstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 15 to 19 adds five codes, T15 to T19.
            for (i = 15; (i <= 19); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Driftskapitalstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 20; (i <= 22); i++) {
                // Skips 21, so this group gets T20 and T22 only.
                if ((i != 21)) {
                    vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
                }
            }
            vGroup = new TKeyRatioGroup("Gjeldsstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 23 to 25 adds T23, T24, T25.
            for (i = 23; (i <= 25); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Utviklingstall", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 26; (i <= 27); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            // Empty heading string for the last group, which holds T26 and T27.
            vGroup = new TKeyRatioGroup("", vSettingList);
            result.Add(vGroup);
            oReportName = "Nøkkeltall 2";
            return result;
        }
        
        /// <summary>
        /// Same groups as FactoryKeyRatioFrameOptionsKeyRatioT1_T27, but the report name from that
        /// call is replaced by a different one.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioT1_T27_Trade(out String oReportName) {
            TObjectList result = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out oReportName);
            oReportName = "Bransjesammenlikning, tilleggsnøkkeltall";
            return result;
        }
        
        /// <summary>
        /// Groups of T codes under "Nøkkeltall 3". UseT46ToT49 decides whether the
        /// "Bransjespesifika poster" group is included. With true the result has 6 groups and 21
        /// settings: 3 + 3 + 5 + 4 + 4 + 2. With false it has 5 groups and 17 settings. The
        /// dispatcher calls this with true or false depending on the requested type.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out String oReportName, [DefaultParameterValueAttribute(true)] bool UseT46ToT49) {
            int i;
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Loop from 31 to 33 adds T31, T32, T33.
            for (i = 31; (i <= 33); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Avkastningsstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 34; (i <= 36); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Resultatstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 37 to 41 adds five codes, T37 to T41.
            for (i = 37; (i <= 41); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Inntekts- og kostnadsstruktur", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 42 to 45 adds T42 to T45.
            for (i = 42; (i <= 45); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Kapitalstruktur m.m.", vSettingList);
            result.Add(vGroup);
            // Only when UseT46ToT49 is true does this group get built and added, between the
            // capital-structure group and the final unnamed group.
            if (UseT46ToT49) {
                vSettingList = new TKeyRatioSettingList();
                // Loop from 46 to 49 adds T46, T47, T48, T49.
                for (i = 46; (i <= 49); i++) {
                    vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
                }
                vGroup = new TKeyRatioGroup("Bransjespesifika poster", vSettingList);
                result.Add(vGroup);
            }
            vSettingList = new TKeyRatioSettingList();
            // Runs regardless of the flag and adds T49 and T50. With the flag true, T49 is
            // therefore added both here and in the group above.
            for (i = 49; (i <= 50); i++) {
                vSettingList.AddSetting(("T" + SysUtils.IntToStr(i)), false);
            }
            // Empty heading for the final group, as in FactoryKeyRatioFrameOptionsKeyRatioT1_T27.
            vGroup = new TKeyRatioGroup("", vSettingList);
            result.Add(vGroup);
            oReportName = "Nøkkeltall 3";
            return result;
        }
        
        /// <summary>
        /// Merges the G1 to G16 layout and the T1 to T27 layout into one new list of 12 groups: the
        /// 5 G groups first, then the 7 T groups. The merged list takes over the group objects. The
        /// two intermediate lists are freed without destroying those groups.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_T27(out String oReportName) {
            TObjectList vGrunnKeyRatioGroupOptions;
            TObjectList vNiceKeyRatioGroupOptions;
            String vReportName;
            TObjectList result;
            // The report name written by each inner factory goes into vReportName and is
            // discarded. Only the name assigned at the end is returned.
            vGrunnKeyRatioGroupOptions = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out vReportName);
            vNiceKeyRatioGroupOptions = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out vReportName);
            result = new TObjectList();
            // Assign with laOr first fills result with the items of the first list, then adds
            // those items of the second list that are not already present. The groups are all
            // distinct objects, so all 12 are kept, even the two headed "Resultatstruktur".
            result.Assign(vGrunnKeyRatioGroupOptions, TListAssignOp.laOr,
                          vNiceKeyRatioGroupOptions);
            // Must be set before freeing. A TObjectList that owns its objects frees them when it
            // is destroyed, which would destroy the groups that result now references.
            vGrunnKeyRatioGroupOptions.OwnsObjects = false;
            // FreeAndNil takes its argument by reference as an object, so the list is passed
            // through an object-typed temporary. Afterwards the temporary is nil, and so is the
            // variable assigned from it.
            object tempVar = vGrunnKeyRatioGroupOptions;
            SysUtils.FreeAndNil(ref tempVar);
            vGrunnKeyRatioGroupOptions = (tempVar as TObjectList);
            // Same ownership hand-off and free for the T1 to T27 list.
            vNiceKeyRatioGroupOptions.OwnsObjects = false;
            object tempVar2 = vNiceKeyRatioGroupOptions;
            SysUtils.FreeAndNil(ref tempVar2);
            vNiceKeyRatioGroupOptions = (tempVar2 as TObjectList);
            // The merged list's report name, replacing the names from both inner factories.
            oReportName = "Bransjesammenlikning med kommentarer";
            return result;
        }
        
        /// <summary>
        /// Merges three layouts in two steps. G1 to G16 and T1 to T27 are combined into an
        /// intermediate list, and that is combined with the T31 to T49 layout into result. With
        /// UseT46ToT49 true, result holds 5 + 7 + 6 = 18 groups. Each source list has OwnsObjects
        /// cleared before it is freed, so the groups survive and are owned by result.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatioG1_T49(out String oReportName, [DefaultParameterValueAttribute(true)] bool UseT46ToT49) {
            TObjectList vGrunnKeyRatioGroupOptions;
            TObjectList vNiceKeyRatioGroupOptions;
            // Initialized to null because the outer finally block checks it. If an exception
            // occurs before it is assigned, the factory call has not run, and there is nothing to
            // free.
            TObjectList vExtraKeyRatioGroupOptions = null;
            TObjectList vGrunnAndNiceKeyRatioGroupOptions;
            String vReportName;
            TObjectList result;
            vGrunnKeyRatioGroupOptions = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out vReportName);
            vNiceKeyRatioGroupOptions = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out vReportName);
            vGrunnAndNiceKeyRatioGroupOptions = new TObjectList();
            try {
                // Assign with laOr puts the 5 G groups and then the 7 T groups into the
                // intermediate list.
                vGrunnAndNiceKeyRatioGroupOptions.Assign(vGrunnKeyRatioGroupOptions, TListAssignOp.laOr, vNiceKeyRatioGroupOptions);
                // Ownership is released before freeing, so destroying this list leaves its groups
                // alive in the intermediate list. This list is freed here, inside the try block,
                // rather than in a finally block.
                vGrunnKeyRatioGroupOptions.OwnsObjects = false;
                object tempVar = vGrunnKeyRatioGroupOptions;
                SysUtils.FreeAndNil(ref tempVar);
                vGrunnKeyRatioGroupOptions = (tempVar as TObjectList);
                // Only ownership is released here. This list itself is freed later, in the outer
                // finally block.
                vNiceKeyRatioGroupOptions.OwnsObjects = false;
                // Created inside the try block, after the first merge has succeeded.
                result = new TObjectList();
                // The flag is passed through unchanged, so it decides whether the
                // "Bransjespesifika poster" group is part of the merged result.
                vExtraKeyRatioGroupOptions = FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out vReportName,
                                                                                        UseT46ToT49);
                try {
                    // Appends the T31 group list after the 12 already merged groups. Worked with
                    // true: 12 + 6 = 18 groups in result.
                    result.Assign(vGrunnAndNiceKeyRatioGroupOptions, TListAssignOp.laOr, vExtraKeyRatioGroupOptions);
                    // Both sources give up ownership, so their groups are held only by result
                    // before the source lists are freed.
                    vExtraKeyRatioGroupOptions.OwnsObjects = false;
                    vGrunnAndNiceKeyRatioGroupOptions.OwnsObjects = false;
                }
                finally {
                    // Frees the intermediate list whether or not the second merge succeeded. On
                    // the normal path its OwnsObjects is already false.
                    vGrunnAndNiceKeyRatioGroupOptions.Free();
                }
            }
            finally {
                // Frees the T31 list only if the factory call produced it.
                if (vExtraKeyRatioGroupOptions != null) {
                    vExtraKeyRatioGroupOptions.Free();
                }
                // Freed on every path through the outer try block.
                vNiceKeyRatioGroupOptions.Free();
            }
            // The same name is returned whatever UseT46ToT49 is.
            oReportName = "Alle Nøkkeltall";
            return result;
        }
        
        /// <summary>
        /// Income-statement layout of eight groups named "Resultat". It combines loops over
        /// consecutive R codes with individual additions. Some codes are placed out of numeric
        /// order or appear in more than one group.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsResult(out String oReportName) {
            int i;
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Loop from 1 to 7 skipping 4 adds R1, R2, R3, R5, R6, R7.
            for (i = 1; (i <= 7); i++) {
                if ((i != 4)) {
                    vSettingList.AddSetting(("R" + SysUtils.IntToStr(i)), false);
                }
            }
            // R4 is added after R7 and followed by R9. The resulting order is R1, R2, R3, R5, R6,
            // R7, R4, R9, and R8 is not in this group.
            vSettingList.AddSetting("R4", false);
            vSettingList.AddSetting("R9", false);
            vGroup = new TKeyRatioGroup("Driftsinntekter og driftskostnader", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 10 to 12 adds R10, R11, R12.
            for (i = 10; (i <= 12); i++) {
                vSettingList.AddSetting(("R" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Finansinntekter og finanskostnader", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Single-code group holding R13.
            vSettingList.AddSetting("R13", false);
            vGroup = new TKeyRatioGroup("Ekstraordinære poster", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Adds R15 and R16. R14 is not added anywhere in this layout.
            for (i = 15; (i <= 16); i++) {
                vSettingList.AddSetting(("R" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Årsresultat og skatt", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Adds R3.1 and R3.2, then the total R3 after them. R3 therefore appears in this group
            // as well as the first group.
            for (i = 1; (i <= 2); i++) {
                vSettingList.AddSetting(("R3." + SysUtils.IntToStr(i)), false);
            }
            vSettingList.AddSetting("R3", false);
            vGroup = new TKeyRatioGroup("Spesifikasjon av R3 Varekostnader", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Adds R4.1 to R4.4, then R4, which also appears in the first group.
            for (i = 1; (i <= 4); i++) {
                vSettingList.AddSetting(("R4." + SysUtils.IntToStr(i)), false);
            }
            vSettingList.AddSetting("R4", false);
            vGroup = new TKeyRatioGroup("Spesifikasjon av R4 Annen driftskostnad m.m.", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Adds R5.1 and R5.2, then R5.
            for (i = 1; (i <= 2); i++) {
                vSettingList.AddSetting(("R5." + SysUtils.IntToStr(i)), false);
            }
            vSettingList.AddSetting("R5", false);
            vGroup = new TKeyRatioGroup("Spesifikasjon av R5 Lønnskostnader", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Loop from 17 to 18 adds R17 and R18.
            for (i = 17; (i <= 18); i++) {
                vSettingList.AddSetting(("R" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon", vSettingList);
            result.Add(vGroup);
            oReportName = "Resultat";
            return result;
        }
        
        /// <summary>
        /// Income-statement layout with the same report name "Resultat" as
        /// FactoryKeyRatioFrameOptionsResult, but only five groups. The first group uses RF codes,
        /// the last adds RF10 to RF13 after R17, and there are no R3, R4 or R5 breakdown groups.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsResultFunk(out String oReportName) {
            int i;
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Loop from 1 to 9 skipping 8 adds RF1 to RF7 and RF9.
            for (i = 1; (i <= 9); i++) {
                if ((i != 8)) {
                    vSettingList.AddSetting(("RF" + SysUtils.IntToStr(i)), false);
                }
            }
            // Adds R9, not RF9, right after RF9, so both codes end this group.
            vSettingList.AddSetting("R9", false);
            vGroup = new TKeyRatioGroup("Driftsinntekter og driftskostnader", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // The finance, extraordinary and tax groups here match those in
            // FactoryKeyRatioFrameOptionsResult.
            for (i = 10; (i <= 12); i++) {
                vSettingList.AddSetting(("R" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Finansinntekter og finanskostnader", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("R13", false);
            vGroup = new TKeyRatioGroup("Ekstraordinære poster", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            for (i = 15; (i <= 16); i++) {
                vSettingList.AddSetting(("R" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Årsresultat og skatt", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // R17 comes first, followed by RF10, RF11, RF12, RF13 from the loop.
            vSettingList.AddSetting("R17", false);
            for (i = 10; (i <= 13); i++) {
                vSettingList.AddSetting(("RF" + SysUtils.IntToStr(i)), false);
            }
            vGroup = new TKeyRatioGroup("Tilleggsinformasjon", vSettingList);
            result.Add(vGroup);
            oReportName = "Resultat";
            return result;
        }
        
        /// <summary>
        /// Four calculation groups named "Uvidet info resultat". Each is built by hand in a fixed
        /// order that mixes the two-argument AddSetting overload, the three-argument one with "-"
        /// or "=", and settings passed true. Changing the order of these lines changes the order of
        /// the settings.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsResultExtra(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // First group sequence: R9, R6 ("-"), R8.1 (true), R9.1 ("="), R10, R11, R12.1 ("=").
            vSettingList.AddSetting("R9", false);
            vSettingList.AddSetting("R6", "-", false);
            vSettingList.AddSetting("R8.1", true);
            vSettingList.AddSetting("R9.1", "=", false);
            vSettingList.AddSetting("R10", false);
            vSettingList.AddSetting("R11", false);
            vSettingList.AddSetting("R12.1", "=", false);
            vGroup = new TKeyRatioGroup("Justering av resultat", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Second group sequence: R9, R5.1 (true), R6 ("-"), R7 ("-"), R19 ("="). R9 and R6
            // also appear in the first group.
            vSettingList.AddSetting("R9", false);
            vSettingList.AddSetting("R5.1", true);
            vSettingList.AddSetting("R6", "-", false);
            vSettingList.AddSetting("R7", "-", false);
            vSettingList.AddSetting("R19", "=", false);
            vGroup = new TKeyRatioGroup("Beregning av foredlingsverdi", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // The third and fourth groups follow the same three-setting pattern: a code, a code
            // passed true, then a code with "=".
            vSettingList.AddSetting("R1.1", false);
            vSettingList.AddSetting("R3.1", true);
            vSettingList.AddSetting("R20", "=", false);
            vGroup = new TKeyRatioGroup("Beregning av bruttofortjeneste (varehandel)", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("R1.2", false);
            vSettingList.AddSetting("R21", true);
            vSettingList.AddSetting("R22", "=", false);
            vGroup = new TKeyRatioGroup("Beregning av dekningsbidrag (tjeneste- og produserende virksomhet)", vSettingList);
            result.Add(vGroup);
            oReportName = "Uvidet info resultat";
            return result;
        }
        
        /// <summary>
        /// Two calculation groups with the same report name as
        /// FactoryKeyRatioFrameOptionsResultExtra, built from RF codes. There are no counterparts
        /// to the third and fourth groups of that method.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsResultExtraFunk(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // First group sequence: R9, RF12 ("-"), RF7 ("-"), RF7.1, R9.1 ("="), R10, R11, R12.1
            // ("=").
            vSettingList.AddSetting("R9", false);
            vSettingList.AddSetting("RF12", "-", false);
            vSettingList.AddSetting("RF7", "-", false);
            vSettingList.AddSetting("RF7.1", false);
            vSettingList.AddSetting("R9.1", "=", false);
            vSettingList.AddSetting("R10", false);
            vSettingList.AddSetting("R11", false);
            vSettingList.AddSetting("R12.1", "=", false);
            vGroup = new TKeyRatioGroup("Justering av resultat", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Second group sequence: R9, RF7 ("-"), RF7.1, RF10, RF11, RF12 ("-"), RF19 ("=").
            // RF12 and RF7 are also in the first group.
            vSettingList.AddSetting("R9", false);
            vSettingList.AddSetting("RF7", "-", false);
            vSettingList.AddSetting("RF7.1", false);
            vSettingList.AddSetting("RF10", false);
            vSettingList.AddSetting("RF11", false);
            vSettingList.AddSetting("RF12", "-", false);
            vSettingList.AddSetting("RF19", "=", false);
            vGroup = new TKeyRatioGroup("Beregning av foredlingsverdi", vSettingList);
            result.Add(vGroup);
            oReportName = "Uvidet info resultat";
            return result;
        }
        
        /// <summary>
        /// Five groups that select individual G, T and R codes in an order that is not numeric,
        /// under the report name "BAS Nyckeltal, grundnyckeltal". All codes are added one by one
        /// with false.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsKeyRatio_G(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TKeyRatioGroup vGroup;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            // Order here is G5, G6, G1, G2, G10.
            vSettingList.AddSetting("G5", false);
            vSettingList.AddSetting("G6", false);
            vSettingList.AddSetting("G1", false);
            vSettingList.AddSetting("G2", false);
            vSettingList.AddSetting("G10", false);
            vGroup = new TKeyRatioGroup("Rentabilitetsanalyse", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("T47", false);
            vSettingList.AddSetting("T48", false);
            vGroup = new TKeyRatioGroup("Finansieringsanalyse", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // Order here is G12, T45, T46, T43, T42, T18: a G code followed by T codes in
            // descending and then lower positions.
            vSettingList.AddSetting("G12", false);
            vSettingList.AddSetting("T45", false);
            vSettingList.AddSetting("T46", false);
            vSettingList.AddSetting("T43", false);
            vSettingList.AddSetting("T42", false);
            vSettingList.AddSetting("T18", false);
            vGroup = new TKeyRatioGroup("Likviditetsanalyse", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("T3", false);
            vSettingList.AddSetting("G9", false);
            vSettingList.AddSetting("T26", false);
            vGroup = new TKeyRatioGroup("Soliditetsanalyse", vSettingList);
            result.Add(vGroup);
            vSettingList = new TKeyRatioSettingList();
            // An R code is mixed in with G codes here: R17, G8, G7.
            vSettingList.AddSetting("R17", false);
            vSettingList.AddSetting("G8", false);
            vSettingList.AddSetting("G7", false);
            vGroup = new TKeyRatioGroup("Andre opplysninger", vSettingList);
            result.Add(vGroup);
            oReportName = "BAS Nyckeltal, grundnyckeltal";
            return result;
        }
        
        /// <summary>
        /// A single group of R codes followed by one T code, named "Resultaträkning". Order: R1,
        /// R2, R3, R5, R4, R9, R10, R11, R12, R15, R16, R13, T1. R5 precedes R4, and R13 follows
        /// R16.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsResultAudit(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("R1", false);
            vSettingList.AddSetting("R2", false);
            vSettingList.AddSetting("R3", false);
            vSettingList.AddSetting("R5", false);
            vSettingList.AddSetting("R4", false);
            vSettingList.AddSetting("R9", false);
            vSettingList.AddSetting("R10", false);
            vSettingList.AddSetting("R11", false);
            vSettingList.AddSetting("R12", false);
            vSettingList.AddSetting("R15", false);
            vSettingList.AddSetting("R16", false);
            vSettingList.AddSetting("R13", false);
            vSettingList.AddSetting("T1", false);
            // The group is declared where it is built because this method creates only one.
            TKeyRatioGroup vGroup = new TKeyRatioGroup("Tall fra resultatregnskapet", vSettingList);
            result.Add(vGroup);
            oReportName = "Resultaträkning";
            return result;
        }
        
        /// <summary>
        /// A single group of balance codes named "Balansräkning". Order: B5, B6.1, B6.2, B6.3, B7,
        /// B9, B8, B10, B11, B12, B17, B18, B19, B23. B9 precedes B8.
        /// </summary>
        internal static TObjectList FactoryKeyRatioFrameOptionsBalanceAudit(out String oReportName) {
            TKeyRatioSettingList vSettingList;
            TObjectList result = new TObjectList();
            vSettingList = new TKeyRatioSettingList();
            vSettingList.AddSetting("B5", false);
            vSettingList.AddSetting("B6.1", false);
            vSettingList.AddSetting("B6.2", false);
            vSettingList.AddSetting("B6.3", false);
            vSettingList.AddSetting("B7", false);
            vSettingList.AddSetting("B9", false);
            vSettingList.AddSetting("B8", false);
            vSettingList.AddSetting("B10", false);
            vSettingList.AddSetting("B11", false);
            vSettingList.AddSetting("B12", false);
            vSettingList.AddSetting("B17", false);
            vSettingList.AddSetting("B18", false);
            vSettingList.AddSetting("B19", false);
            vSettingList.AddSetting("B23", false);
            TKeyRatioGroup vGroup = new TKeyRatioGroup("Tall fra balansen", vSettingList);
            result.Add(vGroup);
            oReportName = "Balansräkning";
            return result;
        }
        
        /// <summary>
        /// Public entry point. It calls the factory for the requested layout type and returns its
        /// new list of groups, with oReportName set by that factory. Values with no case throw
        /// before any list is built. Nineteen types are handled, and two of them share one factory
        /// through its flag.
        /// </summary>
        public static TObjectList FactoryListOfKeyRatioGroupsNor(TKeyRatioGroupsTypeNor aKeyRatioGroupType, out String oReportName) {
            TObjectList result;
            switch (aKeyRatioGroupType) {
                case TKeyRatioGroupsTypeNor.krgKeyRatioG1_G16:
                    result = FactoryKeyRatioFrameOptionsKeyRatioG1_G16(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioT1_T27:
                    result = FactoryKeyRatioFrameOptionsKeyRatioT1_T27(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioT31_T49:
                    // The same factory serves two types: true here includes the "Bransjespesifika
                    // poster" group.
                    result = FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out oReportName, true);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioT31_T45_and_T49:
                    // False omits the T46 to T49 group. The final group still holds T49 and T50.
                    result = FactoryKeyRatioFrameOptionsKeyRatioT31_T49(out oReportName, false);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioG1_T27:
                    result = FactoryKeyRatioFrameOptionsKeyRatioG1_T27(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioG1_T49:
                    // This dispatcher always passes true, so the merged layout reached from here
                    // includes the "Bransjespesifika poster" group.
                    result = FactoryKeyRatioFrameOptionsKeyRatioG1_T49(out oReportName, true);
                    break;
                case TKeyRatioGroupsTypeNor.krgAdditionalInfo:
                    result = FactoryKeyRatioFrameOptionsAdditionalInfo(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgAdditionalInfoFunk:
                    result = FactoryKeyRatioFrameOptionsAdditionalInfoFunk(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgBalance:
                    result = FactoryKeyRatioFrameOptionsBalance(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgResult:
                    result = FactoryKeyRatioFrameOptionsResult(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgBalanceExtra:
                    result = FactoryKeyRatioFrameOptionsBalanceExtra(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgResultExtra:
                    result = FactoryKeyRatioFrameOptionsResultExtra(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgResultFunk:
                    result = FactoryKeyRatioFrameOptionsResultFunk(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgResultExtraFunk:
                    result = FactoryKeyRatioFrameOptionsResultExtraFunk(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioG1_G16_Trade:
                    // The two _Trade types return the same groups as krgKeyRatioG1_G16 and
                    // krgKeyRatioT1_T27, differing only in the report name.
                    result = FactoryKeyRatioFrameOptionsKeyRatioG1_G16_Trade(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatioT1_T27_Trade:
                    result = FactoryKeyRatioFrameOptionsKeyRatioT1_T27_Trade(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgKeyRatio_G:
                    result = FactoryKeyRatioFrameOptionsKeyRatio_G(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgBalanceAudit:
                    result = FactoryKeyRatioFrameOptionsBalanceAudit(out oReportName);
                    break;
                case TKeyRatioGroupsTypeNor.krgResultAudit:
                    result = FactoryKeyRatioFrameOptionsResultAudit(out oReportName);
                    break;
                default:
                    // Reached for any TKeyRatioGroupsTypeNor value without a case above, including
                    // integers cast to the enum. The exception propagates to the caller, and no
                    // list is returned.
                    throw new System.Exception("FactoryListOfKeyRatioGroupsNor does not know about this type.");
            }
            return result;
        }
        
        private static class UnitTypeReferences {
            private static TKeyRatioGroupsTypeNor TKeyRatioGroupsTypeNor;
            private static TLSKeyRatioValueNor TLSKeyRatioValueNor;
        }
    }
}
