/*
 * Static helpers that manage an audit storage's word-processor documents and its
 * document-generator templates, which are linked to each other through attributes. GetWpAttribute
 * and GetWpTemplateAttribute are the only way the other routines reach these attributes, and they
 * add an empty attribute to a model that lacks one. The lookup routines scan a manager by index
 * and return the first model that matches a title and year, a unique GUID or a template document
 * GUID. The deletion routines remove a template and, unless its attribute sets MakePureWp, the
 * word-processor model it resolves to. The creation and copy routines delete any matching
 * document, insert a new one at the lowest free identifier, fill in its attribute and register an
 * access item when the file is shared.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using RptName;

namespace AuditWpRoutinesUnit
{
    public partial class TWpRoutines
    {
        public const string TemlpateSystemFile = "WWSYSTEM";
        public const string TemlpateMasterFile = "RWMASTER";
        public const string TemlpateUserHeader = "RW";
        public const byte DocSavedYears = 3;
        public const sbyte AllYears = -1;

        /// <summary>
        /// Appends the file name straight onto ProgramPath with no separator in between, so
        /// ProgramPath must already end in one for the result to point inside that folder.
        /// </summary>
        public static string DefaultStyleFileName()
        {
            return CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Default.dts";
        }

        /// <summary>
        /// Each selected file is matched by its Guid against the templates' TemplateDocIdGuid, and
        /// only the first matching template is removed. A null list does nothing, and files without
        /// a matching template are skipped.
        /// </summary>
        public static void DeleteDgdTemplates(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WpSelectionListUnit.TWpSelectionList WpSelectionList)
        {
            if ((WpSelectionList != null))
            {
                DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel;
                AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
                DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdModelManager = AuditAppStorage.DgdModelManager;
                int LastIndex = (WpSelectionList.Count() - 1);
                for (int I = 0; I <= LastIndex; I++)
                {
                    WpFileUnit.TWpFile WpFile = WpSelectionList[I];
                    DgdModel = GetTemplateFromTemplateDocIdGuid(DgdModelManager, WpFile.Guid);
                    if ((DgdModel != null))
                    {
                        // When MakePureWp is set, the word-processor model is left in place and
                        // only the template is removed below.
                        if (!GetWpTemplateAttribute(DgdModel).MakePureWp)
                        {
                            // The word-processor model is looked up through the template, so this
                            // has to happen before the template is deleted on the next lines.
                            WordProcessorModelUnit.TWordProcessorModel WpModel = DgdModelManager.GetWpModel(DgdModel, false);
                            if ((WpModel != null))
                            {
                                AuditAppStorage.WpModelManager.DeleteModel(WpModel.Identifier);
                            }
                        }
                        DgdModelManager.DeleteModel(DgdModel.Identifier);
                    }
                }
            }
        }

        /// <summary>
        /// Walks from the highest index down to 0. If DeleteModel removes the entry from the
        /// indexed list, the indices still to be visited do not shift.
        /// </summary>
        public static void DeleteAllDgdTemplates(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel;
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdModelManager = AuditAppStorage.DgdModelManager;
            int I = (AuditAppStorage.DgdModelManager.ModelsCount - 1);
            // An empty manager gives I = -1. This check keeps the do-while from running once and
            // reading index -1.
            if (I >= 0)
            {
                do
                {
                    DgdModel = DgdModelManager[I];
                    if (!GetWpTemplateAttribute(DgdModel).MakePureWp)
                    {
                        WordProcessorModelUnit.TWordProcessorModel WpModel = DgdModelManager.GetWpModel(DgdModel, false);
                        if ((WpModel != null))
                        {
                            AuditAppStorage.WpModelManager.DeleteModel(WpModel.Identifier);
                        }
                    }
                    DgdModelManager.DeleteModel(DgdModel.Identifier);
                    I--;
                }
                while (!(I == -1));
            }
        }

        /// <summary>
        /// Matches a template by its display text, built as the caption, two spaces, a dash, two
        /// spaces and the archive name; a caption of "Plan" and an archive of "Std" give "Plan  -
        /// Std". The scan runs from the last template down, and only the first match found is
        /// deleted.
        /// </summary>
        public static void DeleteDgdTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.String DgDName)
        {
            DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel;
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdModelManager = AuditAppStorage.DgdModelManager;
            int I = (AuditAppStorage.DgdModelManager.ModelsCount - 1);
            if (I >= 0)
            {
                do
                {
                    DgdModel = DgdModelManager[I];
                    AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute WpTemplateAttr = GetWpTemplateAttribute(DgdModel);
                    System.String HelpText = WpTemplateAttr.TemplateDocCaption + "  -  " + WpTemplateAttr.TemplateArchiveName;
                    // Both branches delete the template and stop the loop. They differ only in
                    // whether the linked word-processor model goes first, which happens only when
                    // MakePureWp is false. String.Compare here is case-sensitive.
                    if (!GetWpTemplateAttribute(DgdModel).MakePureWp && (System.String.Compare(DgDName, HelpText) == 0))
                    {
                        WordProcessorModelUnit.TWordProcessorModel WpModel = DgdModelManager.GetWpModel(DgdModel, false);
                        if ((WpModel != null))
                        {
                            AuditAppStorage.WpModelManager.DeleteModel(WpModel.Identifier);
                        }
                        DgdModelManager.DeleteModel(DgdModel.Identifier);
                        break;
                    }
                    else if (GetWpTemplateAttribute(DgdModel).MakePureWp && (System.String.Compare(DgDName, HelpText) == 0))
                    {
                        DgdModelManager.DeleteModel(DgdModel.Identifier);
                        break;
                    }
                    // This line is reached only when the current template did not match, because
                    // both matching branches break out first.
                    I--;
                }
                while (!(I == -1));
            }
        }

        /// <summary>
        /// A null storage passes through the cast and yields -1. A storage of another type makes
        /// the cast throw.
        /// </summary>
        public static int FirstEmptyWpId(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            if ((AuditAppStorage != null))
            {
                return FirstEmptyWpId(AuditAppStorage.WpModelManager);
            }
            else
                return -1;
        }

        /// <summary>
        /// Probes identifiers 0, 1, 2 and so on with FindModel and returns the first one that has
        /// no model, which is the lowest gap rather than the highest identifier plus one. With
        /// identifiers 0, 1 and 3 in use, it returns 2. Result starts at -1 so that the first probe
        /// is 0.
        /// </summary>
        public static int FirstEmptyWpId(WordProcessorModelManagerUnit.TWordProcessorModelManager WpModelManager)
        {
            int Result = -1;
            WordProcessorModelUnit.TWordProcessorModel Model;
            do
            {
                Result++;
                Model = WpModelManager.FindModel(Result);
            }
            while (!(Model == null));
            return Result;
        }

        /// <summary>
        /// Uses the same lowest-gap probe as FirstEmptyWpId, run against the template manager.
        /// </summary>
        public static int FirstEmptyTemplateId(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdManager)
        {
            int Result = -1;
            DocumentGeneratorModelUnit.TDocumentGeneratorModel Model;
            do
            {
                Result++;
                Model = DgdManager.FindModel(Result);
            }
            while (!(Model == null));
            return Result;
        }

        /// <summary>
        /// Documents connected to a template are never matched. Titles are compared after trimming,
        /// and without regard to case through AnsiSameText, so " Plan " matches "plan". The first
        /// match in index order is returned, or null when nothing matches.
        /// </summary>
        public static WordProcessorModelUnit.TWordProcessorModel FindWpWithTitle(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In]System.String Title, bool YearDep, int Year)
        {
            WordProcessorModelUnit.TWordProcessorModel Model;
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            int LastIndex = (AuditAppStorage.WpModelManager.ModelsCount - 1);
            for (int I = 0; I <= LastIndex; I++)
            {
                Model = AuditAppStorage.WpModelManager[I];
                if (!IsWpConnectedToTemplate(Model))
                {
                    AuditWpAttributeUnit.TAuditWpAttribute WpAttr = GetWpAttribute(Model);
                    if (IsInRequestedYear(WpAttr, YearDep, Year) && SysUtils.AnsiSameText(SysUtils.Trim(Model.Title), SysUtils.Trim(Title)))
                    {
                        return Model;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A year-dependent request matches only reports that are connected to a financial year
        /// and whose FinancialYearIndex equals Year. A year-independent request matches only
        /// reports not connected to any financial year, whatever their index.
        /// </summary>
        private static bool IsInRequestedYear(AuditWpAttributeUnit.TAuditWpAttribute WpAttr, bool YearDep, int Year)
        {
            if (YearDep)
                return (WpAttr.IsConnectedToFinancialYear && (WpAttr.FinancialYearIndex == Year));
            else
                return !WpAttr.IsConnectedToFinancialYear;
        }

        /// <summary>
        /// Resolves in the opposite direction from FindWpConnectedToTemplate, through the manager's
        /// FindModel overload that takes a word-processor model.
        /// </summary>
        public static DocumentGeneratorModelUnit.TDocumentGeneratorModel FindTemplateConnectedToWp(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            return AuditAppStorage.GetDgdModelManager().FindModel(WpModel);
        }

        public static WordProcessorModelUnit.TWordProcessorModel FindWpConnectedToTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel)
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            return AuditAppStorage.DgdModelManager.GetWpModel(DgdModel, false);
        }

        /// <summary>
        /// Only reads the attribute and never adds one, unlike GetWpAttribute. A model counts as
        /// connected exactly when that attribute is present.
        /// </summary>
        public static bool IsWpConnectedToTemplate(WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            return ((WpModel.GetAttribute(@"{0A30AA8D-7B3A-49BF-977D-266BA1245199}") != null));
        }

        /// <summary>
        /// Returns the first template whose TemplateDocIdGuid equals the argument under
        /// case-sensitive String.Compare, or null. GetWpTemplateAttribute adds an empty attribute
        /// to every scanned template that lacks one.
        /// </summary>
        public static DocumentGeneratorModelUnit.TDocumentGeneratorModel GetTemplateFromTemplateDocIdGuid(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdMM, System.String TemplateDocIdGuid)
        {
            DocumentGeneratorModelUnit.TDocumentGeneratorModel Result = null;
            int LastIndex = (DgdMM.ModelsCount - 1);
            for (int J = 0; J <= LastIndex; J++)
            {
                DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = DgdMM[J];
                System.String TemplateIdGuid = GetWpTemplateAttribute(DgdModel).TemplateDocIdGuid;
                if ((System.String.Compare(TemplateIdGuid, TemplateDocIdGuid) == 0))
                {
                    Result = DgdModel;
                    break;
                }
            }
            return Result;
        }

        public static DocumentGeneratorModelUnit.TDocumentGeneratorModel GetTemplateFromTemplateDocIdGuid(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.String TemplateDocIdGuid)
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdModelManager = AuditAppStorage.DgdModelManager;
            return GetTemplateFromTemplateDocIdGuid(DgdModelManager, TemplateDocIdGuid);
        }

        /// <summary>
        /// Returns the first document whose UniqueGuid equals Guid exactly, or null. Scanning
        /// through GetWpAttribute adds an empty attribute to any visited document that lacks one.
        /// </summary>
        public static WordProcessorModelUnit.TWordProcessorModel FindWpWithUniqueGuid(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In]System.String Guid)
        {
            WordProcessorModelUnit.TWordProcessorModel Result = null;
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            int LastIndex = (AuditAppStorage.WpModelManager.ModelsCount - 1);
            for (int I = 0; I <= LastIndex; I++)
            {
                WordProcessorModelUnit.TWordProcessorModel WpModel = AuditAppStorage.WpModelManager[I];
                AuditWpAttributeUnit.TAuditWpAttribute AuditWpAttr = GetWpAttribute(WpModel);
                if ((System.String.Compare(AuditWpAttr.UniqueGuid, Guid) == 0))
                {
                    Result = WpModel;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Uses the same first-exact-match scan as FindWpWithUniqueGuid, run over templates and
        /// their UniqueGuid.
        /// </summary>
        public static DocumentGeneratorModelUnit.TDocumentGeneratorModel FindDgdTemplateWithUniqueGuid(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In]System.String Guid)
        {
            DocumentGeneratorModelUnit.TDocumentGeneratorModel Result = null;
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            int LastIndex = (AuditAppStorage.DgdModelManager.ModelsCount - 1);
            for (int I = 0; I <= LastIndex; I++)
            {
                DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = AuditAppStorage.DgdModelManager[I];
                AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute DgdAttr = GetWpTemplateAttribute(DgdModel);
                if ((System.String.Compare(DgdAttr.UniqueGuid, Guid) == 0))
                {
                    Result = DgdModel;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Reports only on the template at index 0. When the storage is null or has no templates,
        /// it returns false and the outputs keep their defaults: version -1.-1.-1.-1, a default
        /// template type and empty names.
        /// </summary>
        public static bool WpTemplateExist(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, out VersionUnit.TBuildVersion TemplateArchiveVersion, out ReSimpleTypesUnit.TTemplateType TemplateType, out System.String TemplateArchiveName, out System.String TemplateArchiveFileName)
        {
            TemplateArchiveVersion = new VersionUnit.TBuildVersion();
            TemplateArchiveVersion.Init(-1, -1, -1, -1);
            TemplateType = default(ReSimpleTypesUnit.TTemplateType);
            TemplateArchiveName = "";
            TemplateArchiveFileName = "";
            bool Result = false;
            if ((AppStorageUnit != null))
            {
                AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
                if ((AuditAppStorage.DgdModelManager.ModelsCount > 0))
                {
                    DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = AuditAppStorage.DgdModelManager[0];
                    // If the first template has no attribute yet, this call adds an empty one, and
                    // its values are then reported.
                    AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute AuditWpTemplateAttr = GetWpTemplateAttribute(DgdModel);
                    if ((AuditWpTemplateAttr != null))
                    {
                        Result = true;
                        TemplateArchiveName = AuditWpTemplateAttr.TemplateArchiveName;
                        TemplateArchiveVersion = AuditWpTemplateAttr.TemplateArchiveVersion;
                        TemplateArchiveFileName = AuditWpTemplateAttr.TemplateArchiveFileName;
                        TemplateType = AuditWpTemplateAttr.TemplateType;
                    }
                }
            }
            return Result;
        }

        public static bool IsWpYearIndependent(WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            return !IsConnectedToFinancialYear(WpModel);
        }

        public static bool IsConnectedToFinancialYear(WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            return GetWpAttribute(WpModel).IsConnectedToFinancialYear;
        }

        /// <summary>
        /// Throws for a year-independent document, with its identifier in the message, so call this
        /// only when IsConnectedToFinancialYear is true.
        /// </summary>
        public static int GetYearNo(WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            if (IsWpYearIndependent(WpModel))
                throw new System.Exception("Wrong identifier " + SysUtils.IntToStr(WpModel.Identifier));
            return GetWpAttribute(WpModel).FinancialYearIndex;
        }

        /// <summary>
        /// Gets the audit attribute, creating it when missing: the first call on a model without
        /// one adds a new attribute to WpModel.Attributes. Callers change the document's audit data
        /// by setting fields on the returned object.
        /// </summary>
        public static AuditWpAttributeUnit.TAuditWpAttribute GetWpAttribute(WordProcessorModelUnit.TWordProcessorModel WpModel)
        {
            WordProcessorAttributes.IWordProcessorAttribute WpAttribute = WpModel.GetAttribute("{467B9142-D31F-4FF2-8F1B-C2C6B96F14EF}");
            if ((WpAttribute == null))
            {
                WpAttribute = new AuditWpAttributeUnit.TAuditWpAttribute();
                WpModel.Attributes.Add(WpAttribute);
            }
            return ((AuditWpAttributeUnit.TAuditWpAttribute )(WpAttribute.GetInstance()));
        }

        public static AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute GetWpTemplateAttribute(DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel)
        {
            WordProcessorAttributes.IWordProcessorAttribute TemplateAttribute = DgdModel.GetAttribute("{9B7EB8D6-843E-4125-A0A6-73C86BE4C894}");
            if ((TemplateAttribute == null))
            {
                TemplateAttribute = new AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute();
                DgdModel.Attributes.Add(TemplateAttribute);
            }
            return ((AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute )(TemplateAttribute.GetInstance()));
        }

        /// <summary>
        /// Builds a semicolon-separated search list with the program directory first, then the
        /// templates path taken from the options.
        /// </summary>
        public static System.String GetWpTemplatePaths()
        {
            return CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + ";" + OptionsUnit.TOptions.GetInstance().GetTemplatesPath(true);
        }

        /// <summary>
        /// Does nothing when the user has the file locked. The hourglass cursor is put back in the
        /// finally block even if the dialog or the storage throws.
        /// </summary>
        public static void CreateEmptyWpDocument(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            if (!AuditAppStorage.UserHasLockedFile)
            {
                WordProcessorModelUnit.TWordProcessorModel WpModel;
                Borland.Vcl.TCursor SaveCursor = Forms.Screen.Cursor;
                Forms.Screen.Cursor = Borland.Vcl.TCursor.crHourGlass;
                try
                {
                    AuditWpAttributeUnit.TAuditWpAttribute AuditWpAttr;
                    System.String RptName = @"";
                    bool YearDep = false;
                    int NewWpId;
                    if (TGetRptNameForm.Execute(ref RptName, ref YearDep, 0))
                    {
                        // A document with the same title and the same year setting that is not
                        // connected to a template is deleted, so the new one replaces it. The
                        // dialog has already asked before closing on such a name.
                        WpModel = FindWpWithTitle(AuditAppStorage, RptName, YearDep, 0);
                        if ((WpModel != null))
                        {
                            AuditAppStorage.WpModelManager.DeleteModel(WpModel.Identifier);
                        }
                        // The identifier freed by the deletion just above can be handed out again
                        // here, because FirstEmptyWpId returns the lowest gap.
                        NewWpId = FirstEmptyWpId(AuditAppStorage);
                        WpModel = AuditAppStorage.WpModelManager.InsertModel(NewWpId);
                        // The storage is marked as changed even if InsertModel returned null.
                        AuditAppStorage.AnythingChanged = true;
                        if ((WpModel != null))
                        {
                            AuditWpAttr = GetWpAttribute(WpModel);
                            AuditWpAttr.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                            AuditWpAttr.IsConnectedToFinancialYear = YearDep;
                            // The year index is fixed at 0, matching the year 0 passed to the
                            // dialog and to FindWpWithTitle.
                            AuditWpAttr.FinancialYearIndex = 0;
                            WpModel.Title = RptName;
                            AuditWpAttr.Category = @"Revisionsnoteringar";
                            // An access item is registered only when an access manager exists and
                            // reports that the file is shared.
                            if (((AuditAppStorage.AccessManager != null) && AuditAppStorage.AccessManager.FileShared()))
                                AuditAppStorage.AddAccessItem(WpModel.Title, AuditWpAttr.UniqueGuid, null);
                        }
                    }
                }
                finally
                {
                    Forms.Screen.Cursor = SaveCursor;
                }
            }
        }

        /// <summary>
        /// Proposes a name made of DefaultName, or PlaceInCategory when DefaultName is empty,
        /// followed by a space and the standard date name; an empty DefaultName and a category of
        /// "Notes" give "Notes " plus the date name. The user can edit the name and YearDep.
        /// Returns null when the file is locked or the dialog is cancelled.
        /// </summary>
        public static WordProcessorModelUnit.TWordProcessorModel CreateWpFromRtfFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool SelectWhenCreated, System.String PlaceInCategory,
            bool YearDep = false,
            System.String FromRtfFile = "",
            System.String DefaultName = "")
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            WordProcessorModelUnit.TWordProcessorModel Result = default(WordProcessorModelUnit.TWordProcessorModel);
            if (!AuditAppStorage.UserHasLockedFile)
            {
                Result = null;
                System.String RptName;
                if ((System.String.Compare(DefaultName, "") == 0))
                {
                    RptName = PlaceInCategory + " " + CompDataUnit.TCompData.GetStandardDateName();
                }
                else
                {
                    RptName = DefaultName + " " + CompDataUnit.TCompData.GetStandardDateName();
                }
                if (TGetRptNameForm.Execute(ref RptName, ref YearDep, 0))
                    Result = CreateWpFromRtfFile(AppStorageUnit, RptName, SelectWhenCreated, PlaceInCategory, YearDep, FromRtfFile);
            }
            return Result;
        }

        /// <summary>
        /// Creates the document without a prompt, replacing any document with the same title and
        /// year setting the way CreateEmptyWpDocument does. It returns the new model, or null when
        /// the file is locked or the insert fails.
        /// </summary>
        public static WordProcessorModelUnit.TWordProcessorModel CreateWpFromRtfFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.String ReportName, bool SelectWhenCreated, System.String PlaceInCategory, bool YearDep,
            System.String FromRtfFile = "")
        {
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(AppStorageUnit));
            WordProcessorModelUnit.TWordProcessorModel WpModel;
            AuditWpAttributeUnit.TAuditWpAttribute AuditWpAttr;
            WordProcessorModelUnit.TWordProcessorModel Result = default(WordProcessorModelUnit.TWordProcessorModel);
            if (!AuditAppStorage.UserHasLockedFile)
            {
                Result = null;
                Borland.Vcl.TCursor SaveCursor = Forms.Screen.Cursor;
                Forms.Screen.Cursor = Borland.Vcl.TCursor.crHourGlass;
                try
                {
                    WpModel = FindWpWithTitle(AuditAppStorage, ReportName, YearDep, 0);
                    if ((WpModel != null))
                    {
                        AuditAppStorage.WpModelManager.DeleteModel(WpModel.Identifier);
                    }
                    int NewWpId = FirstEmptyWpId(AuditAppStorage);
                    WpModel = AuditAppStorage.WpModelManager.InsertModel(NewWpId);
                    AuditAppStorage.AnythingChanged = true;
                    if ((WpModel != null))
                    {
                        // The RTF content is copied only after InsertModel, because the target
                        // path is the new model's own RTFFileName.
                        if (!((System.String.Compare(FromRtfFile, "") == 0)))
                        {
                            System.String NewRtfName = WpModel.RTFFileName;
                            AuditBasicUnit.TAuditBasic.CopyFile(FromRtfFile, NewRtfName, false);
                        }
                        WpModel.Title = ReportName;
                        AuditWpAttr = GetWpAttribute(WpModel);
                        AuditWpAttr.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                        AuditWpAttr.IsConnectedToFinancialYear = YearDep;
                        AuditWpAttr.FinancialYearIndex = 0;
                        AuditWpAttr.Category = PlaceInCategory;
                        if (((AuditAppStorage.AccessManager != null) && AuditAppStorage.AccessManager.FileShared()))
                            AuditAppStorage.AddAccessItem(WpModel.Title, AuditWpAttr.UniqueGuid, null);
                        Result = WpModel;
                        // Opening the new document is queued as a command on the application and
                        // runs later, not inside this call.
                        if (SelectWhenCreated)
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand(new ExecuteWpItemWithIdCommand.TExecuteWpItemWithIdCommand(AuditAppStorage,
                                WpModel.Identifier));
                    }
                }
                finally
                {
                    Forms.Screen.Cursor = SaveCursor;
                }
            }
            return Result;
        }

        /// <summary>
        /// Copies a document into the target storage. A target document with the same UniqueGuid is
        /// replaced, and its GUID and its template's GUID are carried over to the copies. The
        /// return value is true on every path.
        /// </summary>
        public static bool CopyWpModelFromOtherStorage(BaseAppStorageUnit.TBaseAppStorageUnit SourceAppStorage, BaseAppStorageUnit.TBaseAppStorageUnit TargetAppStorage, WordProcessorModelUnit.TWordProcessorModel InWpModel, bool UpdateAccessManager)
        {
            WordProcessorModelUnit.TWordProcessorModel WpModel;
            AuditStorageUnit.TAuditStorageUnit AuditAppStorage = ((AuditStorageUnit.TAuditStorageUnit )(SourceAppStorage));
            AuditStorageUnit.TAuditStorageUnit AuditTargetStorage = ((AuditStorageUnit.TAuditStorageUnit )(TargetAppStorage));
            bool Result = true;
            System.String OldGuid = @"";
            System.String TemplateDocIdGuid = @"";
            AuditWpAttributeUnit.TAuditWpAttribute AuditWpAttr = GetWpAttribute(InWpModel);
            // The match is made by the source document's UniqueGuid. A matched target that is
            // connected to a template loses that template too, after its GUID has been kept in
            // TemplateDocIdGuid.
            WpModel = FindWpWithUniqueGuid(TargetAppStorage, AuditWpAttr.UniqueGuid);
            if ((WpModel != null))
            {
                if (IsWpConnectedToTemplate(WpModel))
                {
                    DocumentGeneratorModelUnit.TDocumentGeneratorModel DgdModel = FindTemplateConnectedToWp(AuditTargetStorage, WpModel);
                    AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute OldWpTemplateAttr = GetWpTemplateAttribute(DgdModel);
                    TemplateDocIdGuid = OldWpTemplateAttr.UniqueGuid;
                    AuditTargetStorage.DgdModelManager.DeleteModel(DgdModel.Identifier);
                }
                // This is the source GUID, which equals the matched target's GUID, so the
                // replacement keeps the identity it had in the target.
                OldGuid = AuditWpAttr.UniqueGuid;
                AuditTargetStorage.WpModelManager.DeleteModel(WpModel.Identifier);
            }
            // A new identifier is taken, which may equal the one just freed by the deletion above.
            WpModel = AuditTargetStorage.WpModelManager.InsertModel(FirstEmptyWpId(AuditTargetStorage));
            // The change flag is set on the application object, not on the target storage.
            AuditAppUnit.Units.AuditAppUnit.AuditApp.AnythingChanged = true;
            if ((WpModel != null))
            {
                // The model and its attribute are copied first. The GUID is then chosen in this
                // order: the replaced document's GUID, then the source GUID, and only when both
                // are empty a newly created one.
                WpModel.Assign(InWpModel);
                AuditWpAttributeUnit.TAuditWpAttribute TargetWpAttr = GetWpAttribute(WpModel);
                TargetWpAttr.Assign(AuditWpAttr);
                if (!((System.String.Compare(OldGuid, "") == 0)))
                    TargetWpAttr.UniqueGuid = OldGuid;
                else if (!((System.String.Compare(AuditWpAttr.UniqueGuid, "") == 0)))
                    TargetWpAttr.UniqueGuid = AuditWpAttr.UniqueGuid;
                else
                    TargetWpAttr.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                // The source storage is passed along with the new item.
                if ((UpdateAccessManager && AuditTargetStorage.AccessManager.FileShared()))
                    AuditTargetStorage.AddAccessItem(WpModel.Title, TargetWpAttr.UniqueGuid, AuditAppStorage);
                // The source document's template is copied into the target at the lowest free
                // template identifier, and its GUID follows the same order as the document's.
                if (IsWpConnectedToTemplate(InWpModel))
                {
                    DocumentGeneratorModelUnit.TDocumentGeneratorModel SourceDgdModel = FindTemplateConnectedToWp(SourceAppStorage, InWpModel);
                    if ((SourceDgdModel != null))
                    {
                        AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute AuditWpTemplateAttr = GetWpTemplateAttribute(SourceDgdModel);
                        DocumentGeneratorModelUnit.TDocumentGeneratorModel TargetDgdModel = AuditTargetStorage.DgdModelManager.InsertModel(FirstEmptyTemplateId(AuditTargetStorage.DgdModelManager), "");
                        TargetDgdModel.Assign(SourceDgdModel);
                        AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute TargetWpTemplateAttr = GetWpTemplateAttribute(TargetDgdModel);
                        TargetWpTemplateAttr.Assign(AuditWpTemplateAttr);
                        if (!((System.String.Compare(TemplateDocIdGuid, "") == 0)))
                            TargetWpTemplateAttr.UniqueGuid = TemplateDocIdGuid;
                        else if (!((System.String.Compare(AuditWpTemplateAttr.UniqueGuid, "") == 0)))
                            TargetWpTemplateAttr.UniqueGuid = AuditWpTemplateAttr.UniqueGuid;
                        else
                            TargetWpTemplateAttr.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
                        // Links the new document to the copied template through that template's
                        // identifier in the target storage.
                        WpModel.Attributes.Add(new DocumentGeneratorModelManagerUnit.TDocumentGeneratorWordProcessorAttribute(TargetDgdModel.Identifier));
                    }
                }
            }
            return Result;
        }
    }
}
