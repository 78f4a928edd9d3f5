/*
 * Runs the Norwegian audit file upgrade and provides the helpers that conversion steps use on the
 * navigation tree and form models. FileNeedsConversion is the entry point: it records the
 * conversion, runs every upgrade step whose version threshold is newer than the file's version,
 * and logs a start and end entry around the work. The helpers add, rebuild or relocate boolean
 * fields, workpaper templates and audit steps. Two of them recompute documentation-amount flags by
 * testing each documentation level on a tree node and then recursing into its children. Most
 * helpers take the converter as an explicit Self argument to reach AppStorageUnit and its
 * CountrySpecific object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Borland.Delphi.Classes;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.SysUtils;


using ReSimpleTypesUnit;
using LogNetUnit;
using VersionUnit;
using PrivaRel;
using BaseAppStorageUnit;
using CountrySpecificBaseUnit;
using TorvaVio;
using AccountsManagerUnit;
using NavigationViewTypesUnit;
using AuditStorageUnit;

namespace AuditConversionNorUnit
{
    public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion
    {
        /// <summary>
        /// Upgrades a loaded file step by step. Each guard compares FileVersion with a fixed
        /// threshold, so a file picks up every later step in the order written here. For example, a
        /// 2013.1 file runs ConvertWpModelsFromWin32IntoNET, Cnv2013_1_TO_2013_2,
        /// CnvWIN32_2013_1_TO_NET_2014_1 and every step after it, and skips all the 2012 steps. Any
        /// exception is logged and rethrown, so the caller sees the failure after the END log
        /// entry.
        /// </summary>
        protected internal override void FileNeedsConversion(VersionUnit.TBuildVersion FileVersion, VersionUnit.TBuildVersion AppVersion)
        {
            // The storage unit is cast to the audit type once, and that same object is used for
            // the history record, the template check and both log messages.
            AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) this.AppStorageUnit;
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{243BCF93-CA10-4CB1-8089-D49E52348134}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, System.String.Concat(Borland.Vcl.Units.SysUtils.Format("TAuditConversionNor.FileNeedsConversion START [%S] [%S] [", new System.Object[]{FileVersion.ToString(), AppVersion.ToString()}), AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.StorageUnitKind.Instance, AuditStorageUnit), "]"));
            // The status starts as "Error" and is changed only after every step returns. A
            // rethrown exception therefore leaves "Error" in the END log written by the finally
            // block.
            string ConversionStatus; ConversionStatus = "Error";
            try
            {
                try
                {
                    // The conversion history is written before any step runs, so it is recorded
                    // even when a later step throws.
                    InsertConversionHistory(AuditStorageUnit, FileVersion, AppVersion);
                    // This Win32-to-.NET workpaper model conversion runs ahead of all the older
                    // steps, so even very old files have it applied first.
                    if (FileVersion.LessThan("2014.1"))
                        ConvertWpModelsFromWin32IntoNET();

                    if (FileVersion.LessThan("2012.1"))
                    {
                        // FromConvert is set only after this step returns, which marks files that
                        // came through the pre-2012.1 path.
                        From2011_6_TO_2012_1(FileVersion);
                        AuditBasicUnit.Units.AuditBasicUnit.FromConvert = true;
                    }
                    // OldFileConversion comes after From2011_6_TO_2012_1 in this sequence, so a
                    // file older than 2011.5 goes through both steps in that order.
                    if (FileVersion.LessThan("2011.5"))
                        OldFileConversion(FileVersion);
                    // This is an exact-version check, not a threshold: only a file at exactly
                    // 2012.1 runs this step. Older files are handled by the blocks above.
                    if (FileVersion.Equal("2012.1"))
                        Cnv2012_1_TO_2012_2();
                    if (FileVersion.LessThan("2012.3"))
                    {
                        // A default workpaper template is loaded only when the file has no
                        // document generator models at all and the country-specific layer reports
                        // that a default archive exists. The out values CatStr and TemplateType
                        // are not passed on.
                        if (AuditStorageUnit.DgdModelManager.ModelsCount == 0)
                        {
                            string CatStr;
                            ReSimpleTypesUnit.TTemplateType TemplateType;
                            if (AuditStorageUnit.CountrySpecific.GetDefaultWpTemplateArchive(out CatStr, out TemplateType))
                                AuditWpTemplateFunctionsUnit.TWpTemplateFunctions.Instance.LoadDefaultTemplate(AuditStorageUnit);
                        }

                        // This step runs after the optional template load, so it sees the default
                        // template whenever one was just added.
                        Cnv2012_1_TO_2012_3();
                    }

                    if (FileVersion.LessThan("2012.4"))
                        Cnv2012_3_TO_2012_4();
                    if (FileVersion.LessThan("2012.5"))
                    {
                        // FIX2012_4 is paired with this step and runs right after it, only for
                        // files older than 2012.5.
                        Cnv2012_4_TO_2012_5();
                        FIX2012_4();
                    }
                    if (FileVersion.LessThan("2013.1"))
                        Cnv2012_4_TO_2013_1();
                    if (FileVersion.LessThan("2013.2"))
                        Cnv2013_1_TO_2013_2();
                    // This step shares its 2014.1 threshold with ConvertWpModelsFromWin32IntoNET
                    // at the top, but it runs only after all the 2012 and 2013 steps are done.
                    if (FileVersion.LessThan("2014.1"))
                        CnvWIN32_2013_1_TO_NET_2014_1();
                    if (FileVersion.LessThan("2014.2"))
                        CnvNET_2014_1_TO_NET_2014_2();
                    if (FileVersion.LessThan("2015.3"))
                        Cnv2015_1_TO_2015_3();
                    if (FileVersion.LessThan("2015.4"))
                        Cnv2015_3_TO_2015_4();
                    if (FileVersion.LessThan("2016.1"))
                        Cnv2015_4_TO_2016_1();
                    if (FileVersion.LessThan("2016.2"))
                        Cnv2016_1_TO_2016_2();
                    if (FileVersion.LessThan("2017.1"))
                        Cnv2016_3_TO_2017_1();
                    if (FileVersion.LessThan("2017.3"))
                        Cnv2017_1_TO_2017_3();
                    if (FileVersion.LessThan("2017.6"))
                        Cnv2017_4_TO_2017_6();
                    if (FileVersion.LessThan("2017.8"))
                        Cnv2017_6_TO_2017_8();
                    if (FileVersion.LessThan("2018.1"))
                        Cnv2017_8_TO_2018_1();
                    if (FileVersion.LessThan("2018.2"))
                        Cnv2018_1_TO_2018_2();
                    if (FileVersion.LessThan("2018.3"))
                        Cnv2018_2_TO_2018_3();
                    if (FileVersion.LessThan("2019.1"))
                    {
                        Cnv2018_3_TO_2019_1();
                    }
                    if (FileVersion.LessThan("2019.3"))
                    {
                        Cnv2019_1_TO_2019_3();
                    }
                    if (FileVersion.LessThan("2019.4"))
                    {
                        Cnv2019_3_TO_2019_4();
                    }
                }
                catch (System.Exception E)
                {
                    // Logs the exception's class name, message and stack trace at error level. The
                    // bare throw then rethrows it with its original stack.
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{9D51023A-E6C5-43D2-AF1B-11324E814C84}", LogNetUnit.TLogLevel.llError, LogNetUnit.TLogType.ltError, Borland.Vcl.Units.SysUtils.Format("FileNeedsConversion Exception [Class=%S] \"%S\" \"%S\"", new System.Object[]{Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(E)), E.Message, E.StackTrace}));
                    throw;
                }
                // Reached only when no step threw, because the catch block always rethrows.
                ConversionStatus = "Ok";
            }
            finally
            {
                // Runs on success and on failure, and logs the final status together with a
                // description of the storage unit.
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{2ED5B212-0378-4D7C-8830-1413681CE010}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, System.String.Concat(new string[] {"TAuditConversionNor.FileNeedsConversion END [", ConversionStatus, "] [", AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.StorageUnitKind.Instance, AuditStorageUnit), "]"}));
            }
        }


        /// <summary>
        /// Sets the category of every workpaper template named in Arr to NewCategori. Each entry is
        /// a template document GUID that is resolved through GetTemplateFromTemplateDocIdGuid.
        /// Entries whose comparison with "" returns zero, and GUIDs with no matching template, are
        /// skipped. A null or empty Arr changes nothing.
        /// </summary>
        protected internal void MoveConnectedWpTo(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string [] Arr, string NewCategori)
        {
            // Arr is cloned before use, so the caller's array is never touched by this method.
            if (Arr != null)
                Arr = (string[]) Arr.Clone();
            AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) AppStorageUnit;
            string WpGuid = AuditStorageUnit.CountrySpecific.GetCurrentAuditReportGuid();
            int LoopStart = 0;
            // The loop bounds follow one pattern throughout these helpers: LoopEnd starts at
            // Length - 1, the guard skips empty input, and the increment turns it into an
            // exclusive bound for the do-while. With three entries, LoopEnd goes from 2 to 3, and
            // the body runs for indices 0, 1 and 2.
            int LoopEnd = ((Arr != null) ? Arr.Length : 0) - 1;
            if (LoopEnd >= LoopStart)
            {
                LoopEnd++;
                int ArrCounter = LoopStart;
                do
                {
                    // The GUID read from the current audit report is replaced here on the first
                    // pass, so only the values in Arr are ever looked up.
                    WpGuid = Arr[ArrCounter];
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(WpGuid, "") != 0)
                    {
                        DocumentGeneratorModelUnit.TDocumentGeneratorModel WpTemplateModel = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(AuditStorageUnit, WpGuid);
                        if (WpTemplateModel != null)
                        {
                            AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute WpTemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(WpTemplateModel);
                            // The category is changed in place on the template's attribute object;
                            // nothing is added or removed.
                            WpTemplateAttribute.Category = NewCategori;
                        }
                    }


                    ArrCounter++;
                } while (!(ArrCounter == LoopEnd));
            }
        }


        /// <summary>
        /// Reports 2010.1 as the oldest version this converter handles, built as a fresh
        /// TBuildVersion on each call.
        /// </summary>
        public override VersionUnit.TBuildVersion GetOldestConvertedVersion()
        {
            VersionUnit.TBuildVersion Result = new VersionUnit.TBuildVersion();
            Result.ParseVersion("2010.1");
            return Result;
        }

        /// <summary>
        /// Looks up the form model for GUID and adds one new TBoolMd per name, each created with
        /// false and true as its constructor flags. Nothing happens when no form model is found.
        /// Names are added without checking whether they already exist.
        /// </summary>
        private static void AddBoolFields([System.Runtime.InteropServices.In] TAuditConversionNor Self, string GUID, params string [] BoolFielse)
        {
            if (BoolFielse != null)
                BoolFielse = (string[]) BoolFielse.Clone();
            MvNavigationTreeUnit.TItemMd ModelNode = default(MvNavigationTreeUnit.TItemMd);
            MvModelUnit.TMd FormMd = default(MvModelUnit.TMd);
            // Only FormMd is used; the tree node returned alongside it is ignored.
            Self.FindTreeNodeAndFormMd(GUID, out ModelNode, out FormMd);
            if (FormMd != null)
            {
                int LoopStart = 0;
                int LoopEnd = ((BoolFielse != null) ? BoolFielse.Length : 0) - 1;
                if (LoopEnd >= LoopStart)
                {
                    LoopEnd++;
                    int i = LoopStart;
                    do
                    {
                        FormMd.AddModel(new MvModelUnit.TBoolMd(BoolFielse[i], false, true), false);
                        i++;
                    } while (!(i == LoopEnd));
                }
            }
        }

        /// <summary>
        /// Follows exactly the same steps as AddBoolFields: it finds the form model for GUID and
        /// appends a new TBoolMd for each given name.
        /// </summary>
        private static void AddBoolFieldsToForm([System.Runtime.InteropServices.In] TAuditConversionNor Self, string GUID, params string [] BoolFielse)
        {
            if (BoolFielse != null)
                BoolFielse = (string[]) BoolFielse.Clone();
            MvNavigationTreeUnit.TItemMd ModelNode = default(MvNavigationTreeUnit.TItemMd);
            MvModelUnit.TMd FormMd = default(MvModelUnit.TMd);
            Self.FindTreeNodeAndFormMd(GUID, out ModelNode, out FormMd);
            if (FormMd != null)
            {
                int LoopStart = 0;
                int LoopEnd = ((BoolFielse != null) ? BoolFielse.Length : 0) - 1;
                if (LoopEnd >= LoopStart)
                {
                    LoopEnd++;
                    int i = LoopStart;
                    do
                    {
                        FormMd.AddModel(new MvModelUnit.TBoolMd(BoolFielse[i], false, true), false);
                        i++;
                    } while (!(i == LoopEnd));
                }
            }
        }

        /// <summary>
        /// Rebuilds existing boolean fields on the form for GUID while keeping their values. Each
        /// named field that is found is read, removed, and added again as a new TBoolMd. Names with
        /// no matching model are skipped, so unlike AddBoolFields this method never adds a field
        /// that was not already there.
        /// </summary>
        private static void RecreateBoolFields([System.Runtime.InteropServices.In] TAuditConversionNor Self, string GUID, params string [] BoolFielse)
        {
            if (BoolFielse != null)
                BoolFielse = (string[]) BoolFielse.Clone();
            MvModelUnit.TMd BoolMd = default(MvModelUnit.TMd);
            int LoopEnd;
            int i;
            bool CloneValue = default(bool);
            MvNavigationTreeUnit.TItemMd ModelNode = default(MvNavigationTreeUnit.TItemMd);
            MvModelUnit.TMd FormMd = default(MvModelUnit.TMd);
            Self.FindTreeNodeAndFormMd(GUID, out ModelNode, out FormMd);
            if (FormMd != null)
            {
                int LoopStart = 0;
                LoopEnd = ((BoolFielse != null) ? BoolFielse.Length : 0) - 1;
                i = LoopStart;
                if (LoopEnd >= i)
                {
                    LoopEnd++;
                    do
                    {
                        BoolMd = FormMd.GetModelWithAddress(BoolFielse[i]);
                        if (BoolMd != null)
                        {
                            // The old value is carried over only as a true/false flag: it is true
                            // when the comparison of its string form with "true" returns zero, and
                            // false for anything else.
                            string Value = BoolMd.ValueAsString();
                            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "true") == 0)
                                CloneValue = true;
                            else
                                CloneValue = false;
                            // The old model is removed before its replacement is added, so the
                            // form does not hold both at once. The re-add passes true as the
                            // second AddModel argument, where the add helpers pass false.
                            FormMd.RemoveModel(BoolMd);
                            FormMd.AddModel(new MvModelUnit.TBoolMd(BoolFielse[i], CloneValue, true), true);
                        }
                        i++;
                    } while (!(i == LoopEnd));
                }
            }
        }

        /// <summary>
        /// Adds to aItem every documentation-amount flag set in DocAmountSetList and returns aItem,
        /// or returns null when aItem is null. Flags are only ORed in, never cleared. For example,
        /// an item holding amFull, given amMinimal|amLimited, ends up with all three flags.
        /// </summary>
        private static MvNavigationTreeUnit.TItemMd AddAmountOfDocumentation(MvNavigationTreeUnit.TItemMd aItem, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList)
        {
            MvNavigationTreeUnit.TItemMd Result = default(MvNavigationTreeUnit.TItemMd);
            Result = null;
            if (aItem != null)
            {
                // Each of the eight flags is tested and merged separately, so a flag missing from
                // this list is never copied even if it is set in DocAmountSetList.
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add;
                if ((DocAmountSetList & MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc) != 0)
                    aItem.AmountOfDocumentation = aItem.AmountOfDocumentation | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc;
                Result = aItem;
            }
            return Result;
        }

        /// <summary>
        /// Decides whether aNode counts as visible at documentation level StrMd, using the node's
        /// manual check state, its small-documentation flag and country-specific override rules
        /// keyed by Id.
        /// </summary>
        private static bool IsVisibleInDocumentation([System.Runtime.InteropServices.In] TAuditConversionNor Self, MvNavigationTreeUnit.TItemMd aNode, string Id, string StrMd)
        {
            bool Result = default(bool);
            CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific = ((AuditStorageUnit.TAuditStorageUnit) Self.AppStorageUnit).CountrySpecific;
            // A node whose manual state is vsOff is hidden at every level except "full", unless
            // LargeDocumentation reports true for this storage unit.
            if (aNode.ManuallyChecked == MvNavigationTreeUnit.TVisible.vsOff && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "full") != 0 && !MvDocumentationGuideUnit.TMvDocumentationGuideModel.LargeDocumentation(MvDocumentationGuideUnit.TMvDocumentationGuideModel.DocumentationGuideKind.Instance, Self.AppStorageUnit))
                Result = false;
            else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "full") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "minimal") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "limited") != 0)
            {
                int VisibleFlag;
                // For the combined levels (fullmin, fulllim, fullfull, fullacc), the base result
                // is true when the node is manually on, or when its manual state is the enum's
                // zero value and it is marked as small documentation.
                if (aNode.ManuallyChecked != MvNavigationTreeUnit.TVisible.vsOn && (aNode.ManuallyChecked != 0 || !aNode.SmallDocumentation))
                    VisibleFlag = 0;
                else
                    VisibleFlag = 1;
                Result = VisibleFlag != 0;
                // Each combined level can then be switched off by its matching CountrySpecific
                // rule: fullmin is checked by all three auditor rules, fulllim by the limited and
                // full rules, fullfull by the full rule, and fullacc by the accountant rule.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullmin") == 0 && CountrySpecific.SetNotVisibleForAuditorMinimal(Id, StrMd))
                    Result = false;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fulllim") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullmin") == 0)
                    if (CountrySpecific.SetNotVisibleForAuditorLimited(Id, StrMd))
                        Result = false;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fulllim") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullmin") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullfull") == 0)
                    if (CountrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
                        Result = false;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullacc") == 0 && CountrySpecific.SetNotVisibleAccountantLess(Id, StrMd))
                    Result = false;
                // A manual vsOn state overrides every country-specific exclusion above.
                if (aNode.ManuallyChecked == MvNavigationTreeUnit.TVisible.vsOn)
                    Result = true;
            }
            else
            {
                // For the plain levels full, minimal and limited, a manually-on node is visible.
                // Otherwise "minimal" depends on AddVisibleInMinimalDoc, "limited" needs
                // SmallDocumentation and no RemoveAsVisibleInLimitedDoc match, and "full" is
                // always visible.
                Result = aNode.ManuallyChecked == MvNavigationTreeUnit.TVisible.vsOn;
                if (!Result)
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "minimal") == 0 && ((object) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(CountrySpecific) as CountrySpecificBaseUnit.TBaseCountrySpecific.fm).AddVisibleInMinimalDoc(Id))
                        Result = true;
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "limited") == 0 && aNode.SmallDocumentation && !((object) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(CountrySpecific) as CountrySpecificBaseUnit.TBaseCountrySpecific.fm).RemoveAsVisibleInLimitedDoc(Id))
                        Result = true;
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "full") == 0)
                        Result = true;
                    else
                        Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Sets the documentation-amount flags on Item for each of the seven levels at which it is
        /// visible, then does the same for each child, passing the same ParentNode down. A null
        /// ParentNode stops the walk at once, and a node with no children ends its branch.
        /// StartLevel is set to false for the recursive calls.
        /// </summary>
        private static void SetAmountOfDocumentationTree([System.Runtime.InteropServices.In] TAuditConversionNor Self, MvNavigationTreeUnit.TItemMd ParentNode, MvNavigationTreeUnit.TItemMd Item, bool StartLevel = true)
        {
            if (ParentNode != null)
            {
                // Each level is tested and applied on its own, so one node can end up with several
                // flags, such as both amFull and amFull_Min.
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "minimal"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal);
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "limited"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited);
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "full"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "fullmin"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min);
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "fulllim"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim);
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "fullfull"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full);
                if (IsVisibleInDocumentation(Self, Item, Item.Id, "fullacc"))
                    CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, Item, MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
                int LoopStart = 0;
                int LoopEnd = Item.ModelCount() - 1;
                if (LoopEnd >= LoopStart)
                {
                    LoopEnd++;
                    int i = LoopStart;
                    do
                    {
                        // Children are cast to TItemMd without a type check, so the tree below
                        // Item is expected to hold only navigation items.
                        SetAmountOfDocumentationTree(Self, ParentNode, (MvNavigationTreeUnit.TItemMd) (object) Item.GetModel(i), false);
                        i++;
                    } while (!(i == LoopEnd));
                }
            }
        }

        /// <summary>
        /// Attaches StepMd to the audit step list under Post and adds its "when" conditions. If the
        /// post has no step list yet but the post itself exists, an "audit-step-list" index list is
        /// created under it first.
        /// </summary>
        private static void AddAuditStepToPost([System.Runtime.InteropServices.In] ref AuditStepRecordNorwegian a, string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef)
        {
            MvModelUnit.TMd StepListMd = default(MvModelUnit.TMd);
            MvAuditStepModelsUnit.TPostMd Posts = default(MvAuditStepModelsUnit.TPostMd);
            string _WRef;
            _WRef = WRef;
            StepListMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(a.AuditStorageUnit, Post, 1);
            if (StepListMd == null)
            {
                Posts = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(a.AuditStorageUnit, Post, 1);
                if (Posts != null)
                    StepListMd = Posts.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
            }
            // StepListMd is dereferenced here whether or not the lookup or creation above produced
            // a list.
            StepListMd.AddModel(StepMd, true);
            // Any WRef except "w1w2" becomes a single condition with that reference. The value
            // "w1w2" is split into two conditions, "w1" and "w2", with the same empty remaining
            // arguments.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(_WRef, "w1w2") != 0)
                StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, _WRef, "", "", "", 0, "", false));
            else
            {
                StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, "w1", "", "", "", 0, "", false));
                StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, "w2", "", "", "", 0, "", false));
            }
        }

        /// <summary>
        /// Moves an error status upward. If any child of the system-right node is in stError, that
        /// node, its parent found by GUID, and the examining-stage item are all set to stError.
        /// Nothing is done when the stage item or the system-right node is already in error, and no
        /// status is ever cleared.
        /// </summary>
        private static void UpdateSystemRattStatus([System.Runtime.InteropServices.In] ref AuditStepRecordNorwegian a)
        {
            MvNavigationTreeUnit.TItemMd Delavstam = default(MvNavigationTreeUnit.TItemMd);
            // The stage item is found by the text form of asExamening in the tree returned by
            // GetTreeModel(true).
            Delavstam = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(a.AuditStorageUnit.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening));
            if (Delavstam.Status != MvNavigationTreeUnit.TStatus.stError)
            {
                MvNavigationTreeUnit.TItemMd Filer = default(MvNavigationTreeUnit.TItemMd);
                // Both lookups use fixed GUIDs with false as the second FindModel argument, and
                // their results are cast without a null check.
                Filer = (MvNavigationTreeUnit.TItemMd) (object) Delavstam.FindModel("{5163AF39-4E2B-4AF2-B5FB-C39530B9BEE1}", false);
                MvNavigationTreeUnit.TItemMd SystemRatt = default(MvNavigationTreeUnit.TItemMd);
                SystemRatt = (MvNavigationTreeUnit.TItemMd) (object) Filer.FindModel("{C83351E8-03D9-4809-BB60-B80803644A98}", false);
                if (SystemRatt.Status != MvNavigationTreeUnit.TStatus.stError)
                {
                    int LoopStart = 0;
                    int LoopEnd = SystemRatt.ModelCount() - 1;
                    if (LoopEnd >= LoopStart)
                    {
                        LoopEnd++;
                        int i = LoopStart;
                        do
                        {
                            MvNavigationTreeUnit.TWorkpaperItemMd SystemRattPost = default(MvNavigationTreeUnit.TWorkpaperItemMd);
                            SystemRattPost = (MvNavigationTreeUnit.TWorkpaperItemMd) (object) SystemRatt.GetModel(i);
                            // Only stError matters; the loop keeps scanning after the first error,
                            // and setting the same three statuses again has no further effect.
                            switch (SystemRattPost.Status)
                            {
                                case MvNavigationTreeUnit.TStatus.stError:
                                    Delavstam.Status = MvNavigationTreeUnit.TStatus.stError;
                                    Filer.Status = MvNavigationTreeUnit.TStatus.stError;
                                    SystemRatt.Status = MvNavigationTreeUnit.TStatus.stError;
                                    break;
                            }

                            i++;
                        } while (!(i == LoopEnd));
                    }
                }
            }
        }

        /// <summary>
        /// Walks the tree from TreeNode. Every workpaper item it reaches has AuditFormMdStr set to
        /// "TMvWorkPaperModel" and ReDocTypeStr cleared. Other nodes are only descended into. The
        /// children of a workpaper item are not visited, and a null node does nothing.
        /// </summary>
        private static void ResetWorkpaperFormTypes(MvNavigationTreeUnit.TItemMd TreeNode)
        {
            if (TreeNode != null)
                if (TreeNode is MvNavigationTreeUnit.TWorkpaperItemMd)
                {
                    ((MvNavigationTreeUnit.TWorkpaperItemMd) TreeNode).AuditFormMdStr = "TMvWorkPaperModel";
                    ((MvNavigationTreeUnit.TWorkpaperItemMd) TreeNode).ReDocTypeStr = "";
                }
                else
                {
                    int LoopStart = 0;
                    int LoopEnd = TreeNode.ModelCount() - 1;
                    if (LoopEnd >= LoopStart)
                    {
                        LoopEnd++;
                        int MainNodeCounter = LoopStart;
                        do
                        {
                            ResetWorkpaperFormTypes((MvNavigationTreeUnit.TItemMd) (object) TreeNode.GetModel(MainNodeCounter));
                            MainNodeCounter++;
                        } while (!(MainNodeCounter == LoopEnd));
                    }
                }
        }

        /// <summary>
        /// Ensures the routine description model for Page, under "/root/years[1]/", has a
        /// "ctrls-with-special-risk-memo" string field. The field starts empty. If the model is
        /// missing or already has the field, nothing changes, so repeated calls add it only once.
        /// </summary>
        private static void AddSpecialRiskMemo([System.Runtime.InteropServices.In] TAuditConversionNor Self, string Page)
        {
            MvRoutineDescriptionUnit.TMvRoutineDescriptionModel Answer = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.je.bqg, Self.AppStorageUnit, "/root/years[1]/", Page);
            if (Answer != null)
            {
                if (Answer.GetModelWithAddress("ctrls-with-special-risk-memo") == null)
                    Answer.AddModel(new MvModelUnit.TStrMd("ctrls-with-special-risk-memo", ""), true);
            }
        }

        /// <summary>
        /// Builds the lower-cased address of the form:
        /// "/root/years[1]/&lt;group&gt;/&lt;FormId&gt;" when the new model class has a group,
        /// otherwise "/root/years[1]/&lt;FormId&gt;". For example, group "Grp" and FormId "Abc"
        /// give "/root/years[1]/grp/abc".
        /// </summary>
        private static string GetFormAddress([System.Runtime.InteropServices.In] ref FormItemRecordNorwegian a)
        {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(a.NewModelClass.GroupString(), "") != 0)
                return Borland.Vcl.Units.SysUtils.AnsiLowerCase(System.String.Concat("/root/years[1]/", a.NewModelClass.GroupString(), "/", a.FormId));
            else
                return Borland.Vcl.Units.SysUtils.AnsiLowerCase(System.String.Concat("/root/years[1]/", a.FormId));
        }

        /// <summary>
        /// Replaces the stored form model when its class name differs from the new model class,
        /// compared without regard to case. The old model is extracted from its owner, its list is
        /// exchanged with the new form data from FormDataNeeded via SwapModelList, and the old
        /// object is then freed. A null OldFormMd, or identical class names, leaves everything
        /// unchanged.
        /// </summary>
        private static void ReplaceOldFormModel([System.Runtime.InteropServices.In] ref FormItemRecordNorwegian a, MvModelUnit.TMd OldFormMd)
        {
            if (OldFormMd != null && !Borland.Vcl.Units.SysUtils.SameText(MvModelUnit.TMd.ClassName(a.OldFormMdClass), MvModelUnit.TMd.ClassName(a.NewModelClass)))
            {
                MvModelUnit.TMd OldModel = OldFormMd.Owner;
                // Extraction happens before Free, so the owner no longer lists OldFormMd when it
                // is destroyed.
                OldModel.ExtractModel(OldFormMd);
                MvModelUnit.TMd FormMdSingelton = a.FormItemMd.FormDataNeeded();
                MvModelUnit.TMd.SwapModelList(MvModelUnit.TMd.j.dn, OldFormMd, FormMdSingelton);
                OldFormMd.Free();
            }
        }

        /// <summary>
        /// Applies exactly the same visibility rules as IsVisibleInDocumentation, covering the
        /// vsOff cut-off, the combined-level country exclusions with their vsOn override, and the
        /// plain full, minimal and limited checks.
        /// </summary>
        private static bool IsVisibleInDocumentationLevel([System.Runtime.InteropServices.In] TAuditConversionNor Self, MvNavigationTreeUnit.TItemMd aNode, string Id, string StrMd)
        {
            bool Result = default(bool);
            CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific = ((AuditStorageUnit.TAuditStorageUnit) Self.AppStorageUnit).CountrySpecific;
            if (aNode.ManuallyChecked == MvNavigationTreeUnit.TVisible.vsOff && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "full") != 0 && !MvDocumentationGuideUnit.TMvDocumentationGuideModel.LargeDocumentation(MvDocumentationGuideUnit.TMvDocumentationGuideModel.DocumentationGuideKind.Instance, Self.AppStorageUnit))
                Result = false;
            else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "full") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "minimal") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "limited") != 0)
            {
                int VisibleFlag;
                if (aNode.ManuallyChecked != MvNavigationTreeUnit.TVisible.vsOn && (aNode.ManuallyChecked != 0 || !aNode.SmallDocumentation))
                    VisibleFlag = 0;
                else
                    VisibleFlag = 1;
                Result = VisibleFlag != 0;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullmin") == 0 && CountrySpecific.SetNotVisibleForAuditorMinimal(Id, StrMd))
                    Result = false;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fulllim") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullmin") == 0)
                    if (CountrySpecific.SetNotVisibleForAuditorLimited(Id, StrMd))
                        Result = false;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fulllim") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullmin") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullfull") == 0)
                    if (CountrySpecific.SetNotVisibleForAuditorFull(Id, StrMd))
                        Result = false;
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "fullacc") == 0 && CountrySpecific.SetNotVisibleAccountantLess(Id, StrMd))
                    Result = false;
                if (aNode.ManuallyChecked == MvNavigationTreeUnit.TVisible.vsOn)
                    Result = true;
            }
            else
            {
                // As in IsVisibleInDocumentation, the plain levels fall back to the
                // country-specific minimal and limited rules, and "full" is always visible.
                Result = aNode.ManuallyChecked == MvNavigationTreeUnit.TVisible.vsOn;
                if (!Result)
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "minimal") == 0 && ((object) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(CountrySpecific) as CountrySpecificBaseUnit.TBaseCountrySpecific.fm).AddVisibleInMinimalDoc(Id))
                        Result = true;
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "limited") == 0 && aNode.SmallDocumentation && !((object) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(CountrySpecific) as CountrySpecificBaseUnit.TBaseCountrySpecific.fm).RemoveAsVisibleInLimitedDoc(Id))
                        Result = true;
                    else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(StrMd, "full") == 0)
                        Result = true;
                    else
                        Result = false;
            }
            return Result;
        }
    }
}
