/*
 * Holds a shared list of word-processor template items and a set of template GUID strings and type
 * codes, plus helpers that decide whether a template name may be saved and that convert template
 * types to and from text. CheckMallNameSave asks FindName for an existing item with the given name
 * in SelectCollection. It then allows, refuses or asks the user depending on that item's System
 * and Master flags and the global network and user state. TextToTemplateType and
 * TemplateTypeToText are inverse mappings over the same five type values. SelectCollection must be
 * assigned before CheckMallNameSave runs, since FindName reads its Count.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AuditWpTemplateArchiveUnit.Units
{
    public sealed class AuditWpTemplateArchiveUnit
    {
        /// <summary>
        /// Each constant is a fixed, brace-wrapped GUID string tied to one template; the methods in
        /// this class do not read them.
        /// </summary>
        public const string NoteradeFelGuid = "{929F1BD2-A59A-4A82-BD7C-C3ABF4E6E0C0}";
        public const string EgenrapportGuid = "{36D560C3-0190-418D-8546-4FBE83778244}";
        public const string IngrundaktGuid = "{7765DD68-247C-4F85-923C-21EC07D18E4B}";
        public const string InarsaktGuid = "{43BDBE97-7F97-46BD-A448-8670E49C90C8}";
        public const string Inarsakt2Guid = "{4F410665-A9D7-49A7-8196-6A878FD8D1C3}";
        public const string RevisionsBerABGuid = "{6AD20966-6B3E-4172-A3DA-12E338AC47AD}";
        public const string RevisionsBerHBGuid = "{F74FAEF2-383F-46C0-9803-00369694F1E2}";
        public const string RevisionsBerEKGuid = "{BA1B8B14-73D8-43A9-A1F2-106B42BB7D4B}";
        public const string RevisionsBerSTRGuid = "{0A423782-C3F0-46BD-8EC4-D7182E0774D8}";
        public const string RevisionsBerSTBGuid = "{7F96CBB3-66FC-43CD-B5BC-734691D0E0AB}";
        public const string RevisionsBerSTSGuid = "{C25D80F3-0CB0-48A3-94B0-B7B1F6FCE703}";
        public const string RevisionsBerRTGuid = "{16C086C9-3A2B-4B56-9CAE-550B5B2D595A}";
        public const string FaxGuid = "{E1665A17-765F-4C38-A299-CFB5E4AFD2AB}";
        public const string Foljebrev1Guid = "{41ED40BC-C82D-44D2-858F-8B6DAB356F38}";
        public const string Foljebrev2Guid = "{754B2205-9053-4791-9466-B4071967F66A}";
        public const string Foljebrev3Guid = "{E0994BD3-20EC-4DDF-B429-C2AB2E631EA6}";
        public const string UppdragsbrevGuid = "{3EC84CA5-397A-4A08-98AF-4C223B18F90B}";
        public const string UttalandeGuid = "{8123E531-DE81-4FA2-B43F-5C7E2980350B}";
        public const string UtvarderingGuid = "{05A53BDF-D448-4DE2-97C6-1ABAB455A404}";
        public const string RevisionsberAB_RSGuid = "{FFABC50E-CF84-4859-B66E-376D65283B36}";
        public const string RevisionsberHB_RSGuid = "{EC3D7FED-0683-4B9B-A5CB-408CC9BFB52A}";
        public const string RevisionsberEK_RSGuid = "{DBBFAA55-B733-4E47-9452-AEBD72DF043B}";
        public const string RevisionsberSTR_RSGuid = "{3EDDDBE5-9AC8-4FEC-8F15-730D96F38B79}";
        public const string RevisionsberSTB_RSGuid = "{7684B52A-40AB-4C3A-972E-BEDDD24D7B78}";
        public const string RevisionsberSTS_RSGuid = "{89C2687E-33B3-497C-8428-87E7D57A6F51}";
        public const string RevisionsberRT_RSGuid = "{3483388C-B643-4BB2-AFB9-E81E498AD090}";
        public const string ReviewGuid = "{43FA5532-4A02-4957-A1E0-980540B3A06A}";
        public const string IT_scrutinyGuid = "{B5513143-EF87-4AF2-9B9E-A13365E69B80}";
        public const string ChecklistITGuid = "{F5A12EF7-BD4C-491E-A576-57F53BFE3FB5}";
        /// <summary>
        /// Empty; calling it from another unit only forces the static constructor at the bottom to
        /// run.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Public byte codes for other units; nothing in this class reads them.
        /// </summary>
        public const byte cBFL = 1;
        public const byte cARL = 2;
        public const byte cFileVersion = 1;
        /// <summary>
        /// Type-name string kept for other units; not used by the methods here.
        /// </summary>
        public const string AuditDocumentTemplateType = "AuditDocumentTemplate";
        /// <summary>
        /// Shared list that FindName searches; every item must be a TWpTemplateItem, because each
        /// entry is cast to that type and a different type would throw InvalidCastException.
        /// </summary>
        internal static SortedObjectListUnit.TSortedObjectList SelectCollection;
        /// <summary>
        /// Ordinal, case-sensitive comparison that treats null as empty, so SameStr(null, "") is
        /// true but SameStr("BFL", "bfl") is false.
        /// </summary>
        private static bool SameStr(string S1, string S2)
        {
            return string.CompareOrdinal(S1 ?? "", S2 ?? "") == 0;
        }
        /// <summary>
        /// Linear scan from index 0 that stops at the first item whose MallName equals MallName
        /// exactly. With duplicate names the lowest index wins. On a miss it returns false with
        /// TemplateItem null. A null MallName matches an item whose name is null or empty.
        /// </summary>
        internal static bool FindName(SortedObjectListUnit.TSortedObjectList SelectCollection, [In] string MallName, ref AuditWpTemplateFunctionsUnit.TWpTemplateItem TemplateItem)
        {
            int I;
            bool Result;
            // Cleared first so a caller that ignores the return value can still test TemplateItem
            // for null to detect a miss.
            TemplateItem = null;
            I = 0;
            Result = false;
            while ((! Result) && I < SelectCollection.Count)
            {
                if (SameStr(MallName, ((AuditWpTemplateFunctionsUnit.TWpTemplateItem)SelectCollection.get_Items(I)).MallName))
                {
                    Result = true;
                    TemplateItem = ((AuditWpTemplateFunctionsUnit.TWpTemplateItem)SelectCollection.get_Items(I));
                }
                ++I;
            }
            return Result;
        }
        /// <summary>
        /// Returns true only when the name is non-empty and either no template has that name or the
        /// user confirms overwriting it. Every refusal shows an error message (codes 2300 to 2302)
        /// and returns false.
        /// </summary>
        internal static bool CheckMallNameSave([In] string MallName)
        {
            AuditWpTemplateFunctionsUnit.TWpTemplateItem TemplateItem;
            bool Result;
            TemplateItem = null;
            Result = false;
            if (!SameStr(MallName, ""))
            {
                // The boolean result is ignored; the null test on TemplateItem below carries the
                // same information.
                FindName(SelectCollection, MallName, ref TemplateItem);
                if (TemplateItem == null)
                {
                    Result = true;
                }
                else
                {
                    // Standard (System) templates can never be overwritten, whoever the user is.
                    if (TemplateItem.System)
                    {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrMsg, 2302, "Du kan inte skriva över en standardmall.", "", "");
                    }
                    else
                    {
                        // A master template may be overwritten only when the network is active and
                        // the user name is exactly "MASTER". For example, with the network off,
                        // error 2301 is shown for any user. With the network on and user "master"
                        // in lower case, the ordinal comparison fails and the error is shown as
                        // well.
                        if (TemplateItem.Master && (!CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive || !SameStr(CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName, "MASTER")))
                        {
                            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrMsg, 2301, "Du kan inte skriva över en mastermall.", "", "");
                        }
                        else
                        {
                            // An ordinary existing template needs a yes/no confirmation; %0:S
                            // inserts the name, and only a Yes answer returns true.
                            Result = (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(222, Borland.Vcl.Units.SysUtils.Format("%0:S finns. Vill du skriva över?", new object[] {MallName}), CYVEVIAMessagesUnit.TAskMsgBtn.YesNo) == CYVEVIAMessagesUnit.TAskMsgResult.aRes_Yes);
                        }
                    }
                }
            }
            else
            {
                // An empty or null name is refused before any lookup.
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrMsg, 2300, "Du måste ange ett mallnamn.", "", "");
            }
            return Result;
        }
        /// <summary>
        /// Lower-cases and trims the text, then matches it exactly against five spellings. For
        /// example, " ÅRL-RS " becomes "årl-rs" and yields ttARL_RS, and blank text yields
        /// ttNoType. Any other text raises EWpTemplateCanNotConvert, and the message quotes the
        /// normalized text rather than the input.
        /// </summary>
        public static ReSimpleTypesUnit.TTemplateType TextToTemplateType(string Text)
        {
            Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.AnsiLowerCase(Text));
            if (SameStr(Text, ""))
            {
                return ReSimpleTypesUnit.TTemplateType.ttNoType;
            }
            else if (SameStr(Text, "bfl"))
            {
                return ReSimpleTypesUnit.TTemplateType.ttBFL;
            }
            else if (SameStr(Text, "årl"))
            {
                return ReSimpleTypesUnit.TTemplateType.ttARL;
            }
            else if (SameStr(Text, "årl-rs"))
            {
                return ReSimpleTypesUnit.TTemplateType.ttARL_RS;
            }
            else if (SameStr(Text, "isa"))
            {
                return ReSimpleTypesUnit.TTemplateType.ttISA;
            }
            else
            {
                throw (new EWpTemplateCanNotConvert(string.Concat("Can not convert \"", Text, "\" to TTemplateType")));
            }
        }
        /// <summary>
        /// Inverse of TextToTemplateType: each of the five values maps to a string that converts
        /// back to the same value after lower-casing. A value outside these five leaves Result at
        /// null, because the switch has no default case.
        /// </summary>
        public static string TemplateTypeToText(ReSimpleTypesUnit.TTemplateType TemplateType)
        {
            string Result = null;
            switch (TemplateType)
            {
                case ReSimpleTypesUnit.TTemplateType.ttNoType:
                Result = "";
                break;
                case ReSimpleTypesUnit.TTemplateType.ttBFL:
                Result = "BFL";
                break;
                case ReSimpleTypesUnit.TTemplateType.ttARL:
                Result = "ÅRL";
                break;
                case ReSimpleTypesUnit.TTemplateType.ttARL_RS:
                Result = "ÅRL-RS";
                break;
                case ReSimpleTypesUnit.TTemplateType.ttISA:
                Result = "ISA";
                break;
            }
            return Result;
        }
        /// <summary>
        /// Starts every unit this class depends on before running Initialize.
        /// AuditWpTemplateFunctionsUnit, WpMetadataUnit and AuditWpRoutinesUnit also start this
        /// class, so if one of them was entered first on this thread, it is still
        /// mid-initialization here.
        /// </summary>
        static AuditWpTemplateArchiveUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateArchiveUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(VersionUnit.Units.VersionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpFileUnit.Units.WpFileUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpSelectionListUnit.Units.WpSelectionListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpTemplateFilesUnit.Units.WpTemplateFilesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(WpMetadataUnit.Units.WpMetadataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(UiInput.Units.UiInput).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BasicXmlUnit.Units.BasicXmlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpTemplateAttributeUnit.Units.AuditWpTemplateAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpUtilsUnit.Units.AuditWpUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpAttributeUnit.Units.AuditWpAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            // Runs last, after every dependency above has been started.
            Initialize();
        }
    }
}
