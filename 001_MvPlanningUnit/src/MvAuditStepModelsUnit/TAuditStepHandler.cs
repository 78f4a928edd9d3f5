/*
 * Reaches and maintains the audit-step template that a storage unit keeps in its model tree, one
 * template per entry under "/root/years". Nearly every lookup builds a path such as
 * "/root/years[1]/audit-template", passes it to TMvUtil.GetModel, and then steps to one child by
 * id with FindModel, giving null or an empty string when any link is absent. Bulk operations fetch
 * the post list, then each post's step list, and change every step in it. LoadTemplateStream
 * replaces the year-1 template with one read from a stream and carries post-level risk values over
 * from the old posts before freeing the old template. ConvertFinancialYear copies year 1 into year
 * 2, clears year 1, prunes the copy and drops years beyond the fourth.
 */
namespace MvAuditStepModelsUnit
{
    using System;

    using GarvoLia;

    using AuditConversionUnit;

    using AuditStepStructureBaseUnit;

    using AuditStorageUnit;

    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    using CnvToIncludeProcessUnit;

    using CompDataUnit;

    using CYVEVIAMessagesUnit;

    using MvModelUnit;

    using MvUtilsUnit;

    using ReAptaSelectionTypeUnit;
    using ReTellanexSelectionTypeUnit;

    using ReTypes;

    using TemplatesUnit;

    public partial class TAuditStepHandler
    {
        /// <summary>
        /// File-version strings. SetAuditStepVersion writes them into the template metadata and
        /// GetAuditStepVersion compares against them; any other stored text is read back as the
        /// 1.0.0 version.
        /// </summary>
        public const string Ver100 = "1.0.0";

        public const string Ver101 = "1.0.1";

        /// <summary>
        /// Splits CommaList with TStringList.CommaText and tests membership with IndexOf, so
        /// matching follows TStringList's own comparison rules. For example, Ref "b" with CommaList
        /// "a,b,c" finds index 1 and gives true, while an empty CommaList yields an empty list and
        /// false. The list is freed in finally even when parsing throws.
        /// </summary>
        public static bool ExistInList(hk Self, string Ref, string CommaList)
        {
            bool Result;
            TStringList List;
            List = new TStringList();
            try
            {
                List.CommaText = CommaList;
                Result = List.IndexOf(Ref) >= 0;
            }
            finally
            {
                List.Free();
            }
            return Result;
        }

        /// <summary>
        /// Resolves the child named "audit-template" under the year entry. YearIndex 3 builds the
        /// parent path "/root/years[3]". Callers in this class treat a null result as no template
        /// for that year.
        /// </summary>
        public static MvModelUnit.TMd FindAuditStepTemplate(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex)
        {
            return TMvUtil.GetModel(
                AppStorageUnit, 
                "/root/years[" + SysUtils.IntToStr(YearIndex) + "]", 
                "audit-template");
        }

        /// <summary>
        /// Same lookup fixed to the year-1 entry, which is where LoadTemplateStream places a newly
        /// loaded template.
        /// </summary>
        public static MvModelUnit.TMd FindAuditStepTemplate(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            return TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit, 1);
        }

        /// <summary>
        /// Removes the template of one year through the ModelManager of the storage unit, addressed
        /// by the template's own address. AppStorageUnit must really be a TAuditStorageUnit, since
        /// the explicit cast throws otherwise. When the year has no template nothing happens;
        /// ConvertFinancialYear relies on this to drop years five and above.
        /// </summary>
        public static void DeleteAuditStepTemplate(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex)
        {
            MvModelUnit.TMd Tmp;
            Tmp = TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit, YearIndex);
            if (Tmp != null)
            {
                (((TAuditStorageUnit)AppStorageUnit)).ModelManager.DeleteModel(Tmp.GetAddress());
            }
        }

        public static MvModelUnit.TMd FindAuditStepTemplateMetadata(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit);
            // FindModel takes FoundModel by ref, so on success the same variable is replaced by
            // the "metadata" child; the bool result is tested so a failed search never reaches the
            // assignment and Result stays null.
            if ((FoundModel != null) && FoundModel.FindModel("metadata", ref FoundModel, false))
            {
                Result = FoundModel;
            }
            return Result;
        }

        /// <summary>
        /// Walks template, then metadata, then "law-type". The child is returned only when it is a
        /// TStrMd; a child of any other type gives null, just like a missing one. LoadTemplateFile
        /// writes the law of a loaded file into this model.
        /// </summary>
        public static MvModelUnit.TStrMd FindAuditStepTemplateLawMd(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TStrMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindAuditStepTemplateMetadata(AppStorageUnit);
            if ((FoundModel != null) && FoundModel.FindModel("law-type", ref FoundModel, false))
            {
                if (FoundModel is MvModelUnit.TStrMd)
                {
                    Result = FoundModel as MvModelUnit.TStrMd;
                }
            }
            return Result;
        }

        public static string FindAuditStepTemplateLaw(
            hk Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TStrMd ModelLaw;
            string Result;
            Result = "";
            ModelLaw = TAuditStepHandler.FindAuditStepTemplateLawMd(AppStorageUnit);
            if (ModelLaw != null)
            {
                Result = ModelLaw.Value;
            }
            return Result;
        }

        /// <summary>
        /// Post is the id of a child of the year's audit-programme-list. The found child is cast
        /// with a hard cast, so a child that is not a TPostMd throws InvalidCastException rather
        /// than giving null.
        /// </summary>
        public static TPostMd FindAuditPostModel(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, int YearIndex = 1)
        {
            TPostMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindAuditPostList(AppStorageUnit, YearIndex);
            if ((FoundModel != null) && FoundModel.FindModel(Post, ref FoundModel, false))
            {
                Result = (TPostMd)FoundModel;
            }
            return Result;
        }

        /// <summary>
        /// Returns the post's PostTypeRef, or an empty string when the post cannot be found in that
        /// year.
        /// </summary>
        public static string FindPostTypeRef(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, int YearIndex = 1)
        {
            TPostMd PostMd;
            string Result;
            Result = "";
            PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post, YearIndex);
            if (PostMd != null)
            {
                Result = PostMd.PostTypeRef;
            }
            return Result;
        }

        /// <summary>
        /// The post list is the "audit-programme-list" child of the year's audit-template; every
        /// loop over posts in this class starts here.
        /// </summary>
        public static MvModelUnit.TMd FindAuditPostList(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex = 1)
        {
            return TMvUtil.GetModel(
                AppStorageUnit, 
                "/root/years[" + SysUtils.IntToStr(YearIndex) + "]/audit-template", 
                "audit-programme-list");
        }

        /// <summary>
        /// Two lookups chained: the post's type ref is read first, and that ref is then searched in
        /// the post-type list. A missing post gives an empty ref, which is passed on to
        /// FindPostTypeModelFromRef as is.
        /// </summary>
        public static TPostTypeMd FindPostTypeModel(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, int YearIndex = 1)
        {
            string Ref;
            Ref = TAuditStepHandler.FindPostTypeRef(AppStorageUnit, Post);
            return TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, Ref, YearIndex);
        }

        /// <summary>
        /// PostMd must not be null, because its PostTypeRef is read before any check. The item is
        /// found by id among the children of the post's type model and cast hard to TShortStrMd; a
        /// missing type or item gives null.
        /// </summary>
        public static TShortStrMd FindPostTypeItemModel(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, 
            TPostMd PostMd, 
            string PostTypeItemRef, 
            int YearIndex = 1)
        {
            TPostTypeMd PostTypeMd;
            TShortStrMd Result;
            MvModelUnit.TMd Model;
            Result = null;
            // Model starts as null because C# requires a variable passed by ref to be assigned
            // first.
            Model = null;
            PostTypeMd = TAuditStepHandler.FindPostTypeModelFromRef(
                AppStorageUnit, PostMd.PostTypeRef, YearIndex);
            if ((PostTypeMd != null) && PostTypeMd.FindModel(PostTypeItemRef, ref Model, false))
            {
                Result = (TShortStrMd)Model;
            }
            return Result;
        }

        /// <summary>
        /// The post-type list is the "post-type-list" child of the year's audit-template.
        /// </summary>
        public static MvModelUnit.TMd FindPostTypeList(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex = 1)
        {
            return TMvUtil.GetModel(
                AppStorageUnit, 
                "/root/years[" + SysUtils.IntToStr(YearIndex) + "]/audit-template", 
                "post-type-list");
        }

        /// <summary>
        /// Ref is an id among the children of the post-type list; the match is cast hard to
        /// TPostTypeMd, and a missing list or id gives null.
        /// </summary>
        public static TPostTypeMd FindPostTypeModelFromRef(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Ref, int YearIndex = 1)
        {
            TPostTypeMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindPostTypeList(AppStorageUnit, YearIndex);
            if ((FoundModel != null) && FoundModel.FindModel(Ref, ref FoundModel, false))
            {
                Result = (TPostTypeMd)FoundModel;
            }
            return Result;
        }

        /// <summary>
        /// Collects the children of the post's type model whose Id occurs in the comma list Refs.
        /// The result keeps the child order of the type model, not the order of Refs, and each
        /// child is tested once, so a repeated ref adds nothing twice. Example: Refs "r2,r1" with
        /// children r1, r2, r3 gives [r1, r2]. The post must resolve to a type model, because the
        /// loop reads PostTypeMd directly. The caller owns the returned list.
        /// </summary>
        public static TObjectList FindPostTypeRefsModelList(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, 
            string Post, 
            string Refs, 
            int YearIndex = 1)
        {
            TObjectList Result;
            TStringList RefsList;
            int I;
            TPostTypeMd PostTypeMd;
            Result = new TObjectList();
            // The list does not own its entries, so freeing it leaves the models in the tree
            // untouched.
            Result.OwnsObjects = false;
            RefsList = new TStringList();
            try
            {
                // Refs is parsed once before the loop so each child's Id needs only one IndexOf.
                RefsList.CommaText = Refs;
                PostTypeMd = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, Post, YearIndex);
                for (I = 0; I <= (PostTypeMd.ModelCount() - 1); I++)
                {
                    if (RefsList.IndexOf(PostTypeMd.GetModel(I).Id) != -1)
                    {
                        Result.Add(PostTypeMd.GetModel(I));
                    }
                }
            }
            finally
            {
                RefsList.Free();
            }
            return Result;
        }

        /// <summary>
        /// The step list lives under the post model and is reached through FindStepListMd; null
        /// when the post is missing.
        /// </summary>
        public static MvModelUnit.TMd FindAuditStepListModelUnderPost(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, int YearIndex = 1)
        {
            MvModelUnit.TMd Result;
            TPostMd PostMd;
            Result = null;
            PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post, YearIndex);
            if (PostMd != null)
            {
                Result = PostMd.FindStepListMd();
            }
            return Result;
        }

        /// <summary>
        /// Builds the display text of the type items a step refers to. Each child of the post type
        /// whose Id is in PostTypeRefs adds its ShortValue, or its Value when ShortValue is empty,
        /// with commas between entries. Example: children A (short "Ex", value "Existence") and B
        /// (short "", value "Valuation") with refs "A,B" give "[Ex,Valuation]". Order follows the
        /// children, and no match gives "[]".
        /// </summary>
        public static string GetPostTypeListText(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, 
            string PostTypeRef, 
            string PostTypeRefs)
        {
            MvModelUnit.TMd PostTypeMd;
            int I;
            string Result;
            string PostTypeItemText;
            Result = "";
            PostTypeMd = TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, PostTypeRef);
            for (I = 0; I <= (PostTypeMd.ModelCount() - 1); I++)
            {
                if (TAuditStepHandler.ExistInList(
                        TAuditStepHandler.hk.boq, 
                        PostTypeMd.GetModel(I).Id, 
                        PostTypeRefs))
                {
                    PostTypeItemText = ((TShortStrMd)PostTypeMd.GetModel(I)).ShortValue;
                    // A comma is written only once Result already holds text, so the first label
                    // has none before it.
                    if (!Result.Equals(""))
                    {
                        Result = Result + ",";
                    }
                    if (!string.IsNullOrEmpty(PostTypeItemText))
                    {
                        Result = Result + PostTypeItemText;
                    }
                    else
                    {
                        Result = Result + ((TShortStrMd)PostTypeMd.GetModel(I)).Value;
                    }
                }
            }
            // Brackets are always added, so a type with no matching items still gives "[]".
            Result = "[" + Result + "]";
            return Result;
        }

        /// <summary>
        /// Wraps the ref-based overload for a post id and a step. A missing post or a null step
        /// gives an empty string, unlike the "[]" returned when both exist but no items match.
        /// </summary>
        public static string GetPostTypeListText(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, TStepMd StepModel)
        {
            string Result;
            TPostMd PostMd;
            Result = "";
            PostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post);
            if ((PostMd != null) && (StepModel != null))
            {
                Result = TAuditStepHandler.GetPostTypeListText(AppStorageUnit, PostMd.PostTypeRef, StepModel.PostTypeRefs);
            }
            return Result;
        }

        public static MvModelUnit.TMd FindWhenList(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex = 1)
        {
            // This lookup passes the whole path, ending in "when-list", as one argument, unlike
            // the other list lookups that pass a parent path and a child name.
            return TMvUtil.GetModel(
                AppStorageUnit, 
                "/root/years[" + SysUtils.IntToStr(YearIndex) + "]/audit-template/when-list");
        }

        /// <summary>
        /// WhenRef is an id in the year's when-list; the match is cast hard to TShortStrMd and a
        /// missing list or id gives null.
        /// </summary>
        public static TShortStrMd FindWhenRef(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string WhenRef, int YearIndex = 1)
        {
            TShortStrMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindWhenList(AppStorageUnit, YearIndex);
            if ((FoundModel != null) && FoundModel.FindModel(WhenRef, ref FoundModel, false))
            {
                Result = (TShortStrMd)FoundModel;
            }
            return Result;
        }

        /// <summary>
        /// True as soon as one step of the post both lists PostTypeItemRef among its PostTypeRefs
        /// and reports ShowOnWorkpaper for the post; the loop stops at that step. A missing post or
        /// step list gives false. Both lookups use year 1.
        /// </summary>
        public static bool HasPostTypeItemMarkedAuditSteps(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, 
            string Post, 
            string PostTypeItemRef)
        {
            bool Result;
            MvModelUnit.TMd StepList;
            TPostMd PostModel;
            TStepMd StepModel;
            int I;
            Result = false;
            StepList = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post);
            PostModel = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post);
            if ((PostModel != null) && (StepList != null))
            {
                for (I = 0; I <= (StepList.ModelCount() - 1); I++)
                {
                    StepModel = StepList.GetModel(I) as TStepMd;
                    if (TAuditStepHandler.ExistInList(
                            TAuditStepHandler.hk.boq, PostTypeItemRef, StepModel.PostTypeRefs)
                        && StepModel.ShowOnWorkpaper(PostModel))
                    {
                        Result = true;
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// True when any step under the post has a note or a status; a missing post or an empty
        /// step list gives false.
        /// </summary>
        public static bool HasPostStatusAndNotes(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            bool Result;
            MvModelUnit.TMd StepList;
            int I;
            TStepMd StepModel;
            Result = false;
            StepList = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post);
            if (StepList != null)
            {
                for (I = 0; I <= (StepList.ModelCount() - 1); I++)
                {
                    StepModel = StepList.GetModel(I) as TStepMd;
                    Result = StepModel.NoteOrStatusExist();
                    // The break is needed, not only quicker, because Result is reassigned on every
                    // pass and a later step without notes would turn a found true back into false.
                    if (Result)
                    {
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// The process list is the "audit-process-list" child of the year's audit-template.
        /// </summary>
        public static MvModelUnit.TMd FindAuditProcessList(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex = 1)
        {
            return TMvUtil.GetModel(
                AppStorageUnit, 
                "/root/years[" + SysUtils.IntToStr(YearIndex) + "]/audit-template", 
                "audit-process-list");
        }

        /// <summary>
        /// ProcessId is an id among the children of the process list; the match is cast hard to
        /// TProcessMd, and a missing list or id gives null.
        /// </summary>
        public static TProcessMd FindAuditProcessModel(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string ProcessId, int YearIndex = 1)
        {
            TProcessMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindAuditProcessList(AppStorageUnit, YearIndex);
            if ((FoundModel != null) && FoundModel.FindModel(ProcessId, ref FoundModel, false))
            {
                Result = (TProcessMd)FoundModel;
            }
            return Result;
        }

        /// <summary>
        /// The path ends at "audit-type-list" and the name argument is empty, so the list model is
        /// addressed by the full path.
        /// </summary>
        public static MvModelUnit.TMd FindAuditTypeList(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int YearIndex = 1)
        {
            return TMvUtil.GetModel(
                AppStorageUnit, 
                "/root/years[" + SysUtils.IntToStr(YearIndex) + "]/audit-template/audit-type-list", 
                "");
        }

        /// <summary>
        /// Passes the same storage unit, post and year straight to the TSortedStepsList constructor
        /// and returns the new object.
        /// </summary>
        public static TSortedStepsList SortStepsUnderPostType(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, int YearIndex = 1)
        {
            return new TSortedStepsList(AppStorageUnit, Post, YearIndex);
        }

        /// <summary>
        /// Writes the year-1 template as XML into a new memory stream that the caller receives and
        /// must free. A temporary TModelManager is pointed at the template only for SaveToStream,
        /// tagged with the application's internal version. When there is no template an exception
        /// with a resource message is thrown before anything is created.
        /// </summary>
        public static TStream GetAuditStepStream(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd AuditStepTemplateFile;
            TModelManager ModelManager;
            TReWriteXmlParam WriteXmlParam;
            TStream Result;
            AuditStepTemplateFile = TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit);
            if (AuditStepTemplateFile != null)
            {
                // The stream is created before the try so the catch below can free it when saving
                // fails.
                Result = new TMemoryStream();
                ModelManager = new TModelManager(null);
                try
                {
                    ModelManager.Model = AuditStepTemplateFile;
                    WriteXmlParam = new TReWriteXmlParam(true);
                    try
                    {
                        // The GUID read/write list of TStepMd is reset before saving;
                        // LoadTemplateStream resets it before and after loading in the same way.
                        TStepMd.ClearGuidReadWriteList(TStepMd.fp.bmv);
                        ModelManager.SaveToStream(
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString(), Result, WriteXmlParam);
                    }
                    finally
                    {
                        // The template must be removed from the temporary manager before Free in
                        // finally, also when SaveToStream throws.
                        ModelManager.GetAndRemoveModel();
                        WriteXmlParam.Free();
                    }
                }
                catch
                {
                    // On any failure the half-written stream is freed and the exception rethrown,
                    // so the caller gets either a filled stream or an exception, never both.
                    Result.Free();
                    throw;
                }
                finally
                {
                    ModelManager.Free();
                }
            }
            else
            {
                throw new Exception(AuditAppRes.Properties.Resources.MvAuditStepModels_NothingToSaveInAuditStepTemplate);
            }
            return Result;
        }

        /// <summary>
        /// For each step of the post, every when-list entry reached through the step's indexer is
        /// cleared, from 0 to WhenListCount minus 1. Steps are cast hard to TStepMd, and a missing
        /// post or step list leaves everything as it is.
        /// </summary>
        public static void ClearStatusAndNotesInPost(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            MvModelUnit.TMd StepList;
            TStepMd StepModel;
            int I;
            int J;
            StepList = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post);
            if (StepList != null)
            {
                for (I = 0; I <= (StepList.ModelCount() - 1); I++)
                {
                    StepModel = (TStepMd)StepList.GetModel(I);
                    for (J = 0; J <= (StepModel.WhenListCount() - 1); J++)
                    {
                        StepModel[J].Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Sets every step of the post to asTemplate; nothing happens when the post has no step
        /// list.
        /// </summary>
        public static void MarkAllStepsInPost(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            MvModelUnit.TMd StepList;
            int I;
            StepList = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post);
            if (StepList != null)
            {
                for (I = 0; I <= (StepList.ModelCount() - 1); I++)
                {
                    ((TStepMd)StepList.GetModel(I)).Active = TActiveStages.asTemplate;
                }
            }
        }

        /// <summary>
        /// Sets every step of the post to asOff; nothing happens when the post has no step list.
        /// </summary>
        public static void UnmarkAllStepsInPost(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            MvModelUnit.TMd StepList;
            int I;
            StepList = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, Post);
            if (StepList != null)
            {
                for (I = 0; I <= (StepList.ModelCount() - 1); I++)
                {
                    ((TStepMd)StepList.GetModel(I)).Active = TActiveStages.asOff;
                }
            }
        }

        /// <summary>
        /// Runs ClearStatusAndNotesInPost for each post id of the year-1 post list, so each call
        /// looks the post up again by its id.
        /// </summary>
        public static void ClearStatusAndNotesInAllAuditStepsInAllPosts(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostList;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    TAuditStepHandler.ClearStatusAndNotesInPost(AppStorageUnit, PostList.GetModel(I).Id);
                }
            }
        }

        /// <summary>
        /// For each post, notes and statuses are cleared first when asked, and then all steps are
        /// set to asTemplate.
        /// </summary>
        public static void MarkAllStepsInAllPosts(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool ClearAllStatusAndNotes)
        {
            MvModelUnit.TMd PostList;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    if (ClearAllStatusAndNotes)
                    {
                        TAuditStepHandler.ClearStatusAndNotesInPost(AppStorageUnit, PostList.GetModel(I).Id);
                    }
                    TAuditStepHandler.MarkAllStepsInPost(AppStorageUnit, PostList.GetModel(I).Id);
                }
            }
        }

        /// <summary>
        /// For each post, notes and statuses are cleared first when asked, and then all steps are
        /// set to asOff.
        /// </summary>
        public static void UnMarkAllStepsInAllPosts(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool ClearAllStatusAndNotes)
        {
            MvModelUnit.TMd PostList;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    if (ClearAllStatusAndNotes)
                    {
                        TAuditStepHandler.ClearStatusAndNotesInPost(AppStorageUnit, PostList.GetModel(I).Id);
                    }
                    TAuditStepHandler.UnmarkAllStepsInPost(AppStorageUnit, PostList.GetModel(I).Id);
                }
            }
        }

        /// <summary>
        /// Replaces the year-1 template with the one in Stream. The stream is parsed into a
        /// temporary manager, the old template is detached and the new root added under
        /// "/root/years[1]/". Afterwards the post-level risk values of each old post are written
        /// onto the new post with the same id, the old template is freed, and the process and step
        /// structures are added again. Posts only in the new template keep their loaded values;
        /// posts only in the old one are dropped.
        /// </summary>
        public static void LoadTemplateStream(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TStream Stream)
        {
            MvModelUnit.TMd PostList;
            MvModelUnit.TMd CurrPost;
            TAccountClaim AccountClaim;
            TAccountClaim CacheAccountClaim;
            TPostMd PostModel;
            TPostMd CachePostModel;
            MvModelUnit.TMd AuditStepTemplate;
            MvModelUnit.TModelManager ModelManager;
            int I;
            int J;
            // The temporary manager holds the parsed model only until GetAndRemoveModel hands it
            // to the storage unit; it is freed in finally on every path.
            ModelManager = new TModelManager(null);
            try
            {
                TStepMd.ClearGuidReadWriteList(TStepMd.fp.bmv);
                ModelManager.LoadFromStream("", Stream);
                // The old template is touched only once the stream has loaded, so a stream that
                // cannot be read leaves it and its steps as they were. Keeps the old post list. It
                // stays readable below because its template is only extracted and not freed until
                // the end.
                PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
                if (PostList != null)
                {
                    // Each old post's step list is emptied while the post itself is kept, since
                    // only post-level values and account claims are read from the old posts later.
                    for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                    {
                        ((TPostMd)PostList.GetModel(I)).FindStepListMd().RemoveModels(true);
                    }
                }
                AuditStepTemplate = TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit);
                if (AuditStepTemplate != null)
                {
                    // Detaching the old template means the path lookups after the AddModel below
                    // reach the posts of the newly added template, while the old posts still exist
                    // to be read from.
                    AuditStepTemplate.Owner.ExtractModel(AuditStepTemplate);
                }
                // GetAndRemoveModel takes the loaded root out of the temporary manager so that
                // freeing the manager in finally leaves it in the storage unit.
                TMvUtil.AddModel(AppStorageUnit, "/root/years[1]/", ModelManager.GetAndRemoveModel());
                TStepMd.ClearGuidReadWriteList(TStepMd.fp.bmv);
                // Post and account-claim risks are recreated only when the new template does not
                // already hold them.
                if (!TPostMd.ExistsPostAndAccountClaimRisks(TPostMd.hl.bor, AppStorageUnit))
                {
                    TPostMd.RecreatePostAndAccountClaimRisks(TPostMd.hl.bor, AppStorageUnit);
                }
            }
            finally
            {
                ModelManager.Free();
            }
            // Placed after the try so it runs only when loading succeeded; a failed load leaves
            // through finally with the exception and skips this copying.
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    CurrPost = PostList.GetModel(I);
                    PostModel = (TPostMd)CurrPost;
                    // PostModel is the old post and CachePostModel the new one with the same id;
                    // values flow from old to new.
                    CachePostModel = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, PostModel.Id);
                    if (CachePostModel != null)
                    {
                        for (J = 0; J <= (CachePostModel.AccountClaimList.Count - 1); J++)
                        {
                            AccountClaim = CachePostModel.AccountClaimList[J];
                            // Account claims are matched by PostTypeItemRef. A new claim whose ref
                            // had no old claim keeps the values it was loaded with; for example a
                            // new claim "X" takes the inherent risk, control risk and evaluation
                            // text of old claim "X".
                            CacheAccountClaim = PostModel.AccountClaimList.FindAccountClaimFromRef(
                                AccountClaim.PostTypeItemRef);
                            if (CacheAccountClaim != null)
                            {
                                AccountClaim.InherentRisk = CacheAccountClaim.InherentRisk;
                                AccountClaim.ControlRisk = CacheAccountClaim.ControlRisk;
                                AccountClaim.EvaluationText = CacheAccountClaim.EvaluationText;
                            }
                        }
                        CachePostModel.InternalControl = PostModel.InternalControl;
                        CachePostModel.SubstantiveTesting = PostModel.SubstantiveTesting;
                        CachePostModel.Materiality = PostModel.Materiality;
                        // Inherent and control risk are set in one call together with their lock
                        // flags.
                        CachePostModel.SetRiskIrAndCr(
                            PostModel.InherentRisk, 
                            PostModel.LockInherentRisk, 
                            PostModel.ControlRisk, 
                            PostModel.LockControlRisk);
                        CachePostModel.EvaluationText = PostModel.EvaluationText;
                    }
                }
            }
            // The old template is freed last, after its posts have been read; it is null when
            // there was no template before the load.
            AuditStepTemplate?.Free();
            TAuditStepWithProcessHandler.AddProcessStructure(TAuditStepWithProcessHandler.ot.bvr, AppStorageUnit);
            TAuditStepStructureHandler.AddAuditStepStructure(
                TAuditStepStructureHandler.ou.bvs, AppStorageUnit);
            // GetAuditStepVersion also returns astvVer100 for a missing or unknown file-version
            // string, so the post-insert validation runs in those cases too.
            if (TAuditStepHandler.GetAuditStepVersion(AppStorageUnit) == TAuditStepTempVersion.astvVer100)
            {
                TAuditConversion.ValidateAfterInsertOfAuditStepTemplate(
                    TAuditConversion.ov.bvt, AppStorageUnit);
            }
        }

        /// <summary>
        /// Opens the file for reading only and loads it through LoadTemplateStream; the file stream
        /// is freed in finally even when loading fails.
        /// </summary>
        public static void LoadXmlTemplateFile(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string XmlFileName)
        {
            TFileStream Storage;
            Storage = new TFileStream(XmlFileName, SysUtils.fmOpenRead);
            try
            {
                TAuditStepHandler.LoadTemplateStream(AppStorageUnit, Storage);
            }
            finally
            {
                Storage.Free();
            }
        }

        /// <summary>
        /// Loads a template file whose metadata and data stream are read through TTemplateHandler.
        /// When the metadata cannot be read, the method returns without loading anything and
        /// without a message. After a load the law from the metadata is written into the template's
        /// law-type model; if that model is missing an internal error message is shown, but the
        /// loaded template stays in place.
        /// </summary>
        public static void LoadTemplateFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string ZipFileName)
        {
            TStream Storage;
            TTemplateMetaDataRec MetaData;
            MvModelUnit.TStrMd ModelLaw;
            MetaData = default(TTemplateMetaDataRec);
            if (TTemplateHandler.GetMetaDataFromFile(TTemplateHandler.hj.bop, ZipFileName, ref MetaData))
            {
                Storage = TTemplateHandler.GetDataStreamFromFile(TTemplateHandler.hj.bop, ZipFileName);
                try
                {
                    TAuditStepHandler.LoadTemplateStream(AppStorageUnit, Storage);
                    ModelLaw = TAuditStepHandler.FindAuditStepTemplateLawMd(AppStorageUnit);
                    if (ModelLaw != null)
                    {
                        ModelLaw.Value = MetaData.LawOfTemplate;
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(
                            TErrMsgKind.emInternalError, 
                            4954, 
                            "Expected law model in \"" + ZipFileName + "\"", 
                            "", 
                            "");
                    }
                }
                finally
                {
                    Storage.Free();
                }
            }
        }

        /// <summary>
        /// Copies the year-1 template into the year entry given by TCompData.MakeYearsStr(2)
        /// through an XML round trip. The template is written below a "copy" root, the class name
        /// in the "cs" child of the first "md" node picks the registered model class, and a new
        /// model built from that node is added under the target year. Nothing happens when the
        /// template or the target year is missing.
        /// </summary>
        public static void CopyAuditStructureToLastYear(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd AuditStepTemplate;
            MvModelUnit.TMd NewTempateFinancialYear;
            IXMLDocument DocMd;
            string ModelClassStr;
            IXMLNode ModelNode;
            IXMLNode RootNode;
            AuditStepTemplate = TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit);
            NewTempateFinancialYear = TMvUtil.GetModel(AppStorageUnit, TCompData.MakeYearsStr(2));
            if ((AuditStepTemplate != null) && (NewTempateFinancialYear != null))
            {
                MvModelUnit.TMd TPostList;
                DocMd = new TXMLDocument(null);
                DocMd.Options = new TXMLDocOptions();
                DocMd.Active = true;
                // Whitespace is kept in both parser settings so text values keep their spacing
                // through the write and the rebuild.
                DocMd.ParseOptions = DocMd.ParseOptions | TParseOptions.poPreserveWhiteSpace;
                ((IDOMParseOptions)DocMd.DOMDocument).preserveWhiteSpace = true;
                DocMd.Encoding = "ISO-8859-1";
                DocMd.DocumentElement = DocMd.CreateElement("copy", "");
                AuditStepTemplate.ToXmlElement(DocMd.DocumentElement, null);
                RootNode = DocMd.DocumentElement;
                ModelNode = RootNode.ChildNodes.GetNode("md");
                // GetNode gives null when the written element has no "md" child, and then nothing
                // is added.
                if (ModelNode != null)
                {
                    ModelClassStr = ModelNode.ChildNodes.GetNode("cs").Text;
                    TPostList = TRegisteredModels.GetInstance(TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c)
                        .FindRegisterdModel(ModelClassStr)
                        .__n566f5a29dca06cb94da5635f(ModelNode, "1.01", TMd.__n61fe8b8c67aa6043a72eb7fa.bqy) as MvModelUnit.TMd;
                    TMvUtil.AddModel(AppStorageUnit, NewTempateFinancialYear, TPostList);
                }
            }
        }

        /// <summary>
        /// Rolls the template over to a new financial year. The copy into year 2 must come first,
        /// since year 1 is cleared right after and a later copy would carry the cleared values.
        /// Year 1 then loses its account-claim values and every step's when-list entries. In year
        /// 2, steps without notes or statuses are deleted and the kept ones that are not off become
        /// asForcedToWorkpaper. Finally the templates of years five and above are deleted.
        /// </summary>
        public static void ConvertFinancialYear(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostList;
            MvModelUnit.TMd StepList;
            TStepMd StepModel;
            int I;
            int J;
            int NumOfFinancialYears;
            int P;
            int S;
            TPostMd CurrentPost;
            TAuditStepHandler.CopyAuditStructureToLastYear(AppStorageUnit);
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            for (P = (PostList.ModelCount() - 1); P >= 0; P--)
            {
                CurrentPost = (TPostMd)PostList.GetModel(P);
                for (S = 0; S <= (CurrentPost.AccountClaimList.Count - 1); S++)
                {
                    // Each account claim of the post is cleared with Clear(false).
                    CurrentPost.AccountClaimList[S].Clear(false);
                }
                StepList = CurrentPost.FindStepListMd();
                for (S = 0; S <= (StepList.ModelCount() - 1); S++)
                {
                    StepModel = (TStepMd)StepList.GetModel(S);
                    for (J = 0; J <= (StepModel.WhenListCount() - 1); J++)
                    {
                        StepModel[J].Clear();
                    }
                }
            }
            // Year index 2 now holds the copy made at the start, so the pruning below works on it
            // and not on year 1.
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit, 2);
            for (P = (PostList.ModelCount() - 1); P >= 0; P--)
            {
                CurrentPost = (TPostMd)PostList.GetModel(P);
                StepList = CurrentPost.FindStepListMd();
                // The loop runs downward because DeleteModel shifts every later step one place
                // down; counting upward would skip the step after each deleted one.
                for (S = (StepList.ModelCount() - 1); S >= 0; S--)
                {
                    StepModel = (TStepMd)StepList.GetModel(S);
                    if (StepModel.NoteOrStatusExist())
                    {
                        // A step that is switched off stays off even when it carries notes; only
                        // active steps are forced onto the workpaper.
                        if (StepModel.Active != TActiveStages.asOff)
                        {
                            StepModel.Active = TActiveStages.asForcedToWorkpaper;
                        }
                    }
                    else 
                    {
                        StepList.DeleteModel(S, true);
                    }
                }
            }
            NumOfFinancialYears = TCompData.GetFinancialYearCount(AppStorageUnit);
            // Templates are deleted from the last year down to year five, so six years delete year
            // 6 and then year 5, leaving four.
            if (NumOfFinancialYears > 4)
            {
                for (I = NumOfFinancialYears; I >= 5; I--)
                {
                    TAuditStepHandler.DeleteAuditStepTemplate(AppStorageUnit, I);
                }
            }
        }

        public static void WriteModelToFileManyTimes(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int Times = 100)
        {
        }

        /// <summary>
        /// Switches the selection queries of every year-1 post to template mode through the post
        /// model.
        /// </summary>
        public static void ActivateTemplateModeOnSelectionQueries(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostList;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    ((TPostMd)PostList.GetModel(I)).ActivateTemplateModeOnSelectionQueries();
                }
            }
        }

        /// <summary>
        /// Switches the selection queries of every year-1 post back to normal mode through the post
        /// model.
        /// </summary>
        public static void ActivateNormalModeOnSelectionQueries(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostList;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    ((TPostMd)PostList.GetModel(I)).ActivateNormalModeOnSelectionQueries();
                }
            }
        }

        /// <summary>
        /// Restores the selection queries of one post and its steps from the connection record kept
        /// by the AptaSelectionQueriesHandler of the storage unit. Each stored query id is looked
        /// up in the handler's Queries; step connections are matched to steps by StepGuid, and
        /// steps that no longer exist are skipped without a message. Query ids that cannot be
        /// resolved are sent to debug output and skipped. UpdateTemplateConnections writes the
        /// records this method reads.
        /// </summary>
        public static void InsertTemplateConnections(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, bool InTemplateMode)
        {
            TPostMd PostModel;
            TPostConnection ConnectionPM;
            TStepMd StepModel;
            TStepConnection ConnectionSM;
            TAptaSelectionQuery SelectionQuery;
            string ErrMsg;
            int I;
            int J;
            PostModel = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post);
            if (PostModel != null)
            {
                ConnectionPM = (AppStorageUnit as TAuditStorageUnit).AptaSelectionQueriesHandler.FindPostConnection(Post);
                if (ConnectionPM != null)
                {
                    for (I = 0; I <= (ConnectionPM.Queries.Count - 1); I++)
                    {
                        SelectionQuery = (AppStorageUnit as TAuditStorageUnit).AptaSelectionQueriesHandler.Queries
                            .FindQuery(ConnectionPM.Queries[I]);
                        if (SelectionQuery != null)
                        {
                            // In template mode the post gets the handler's own query object;
                            // otherwise it gets the object returned by Duplicate(false).
                            if (InTemplateMode)
                            {
                                PostModel.SelectionQueries.Add(SelectionQuery);
                            }
                            else
                            {
                                PostModel.SelectionQueries.Add(SelectionQuery.Duplicate(false));
                            }
                        }
                        else 
                        {
                            ErrMsg = "Can not find selection query (connected to post " + Post + ") : " 
                                + ConnectionPM.Queries[I];
                            // OutputDebugString only sends text to an attached debugger, so the
                            // loop goes on with the next query id.
                            Windows.OutputDebugString(ErrMsg);
                        }
                    }
                    for (I = 0; I <= (ConnectionPM.StepConnections.Count - 1); I++)
                    {
                        ConnectionSM = (TStepConnection)ConnectionPM.StepConnections[I];
                        StepModel = PostModel.FindStepFromGuid(ConnectionSM.StepGuid);
                        if (StepModel != null)
                        {
                            for (J = 0; J <= (ConnectionSM.Queries.Count - 1); J++)
                            {
                                SelectionQuery = (AppStorageUnit as TAuditStorageUnit).AptaSelectionQueriesHandler
                                    .Queries.FindQuery(ConnectionSM.Queries[J]);
                                if (SelectionQuery != null)
                                {
                                    // Same choice as for the post: the shared query object in
                                    // template mode, the Duplicate(false) result otherwise.
                                    if (InTemplateMode)
                                    {
                                        StepModel.SelectionQueries.Add(SelectionQuery);
                                    }
                                    else
                                    {
                                        StepModel.SelectionQueries.Add(SelectionQuery.Duplicate(false));
                                    }
                                }
                                else 
                                {
                                    ErrMsg = "Can not find selection query (Connected to post " + Post
                                        + " and step " + ConnectionSM.StepGuid + ") : " + ConnectionSM.Queries[J];
                                    Windows.OutputDebugString(ErrMsg);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs InsertTemplateConnections for every post id of the year-1 post list with the same
        /// mode.
        /// </summary>
        public static void InsertTemplateConnectionsForAllPosts(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, bool InTemplateMode)
        {
            MvModelUnit.TMd PostList;
            TPostMd PostModel;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    PostModel = (TPostMd)PostList.GetModel(I);
                    TAuditStepHandler.InsertTemplateConnections(AppStorageUnit, PostModel.Id, InTemplateMode);
                }
            }
        }

        /// <summary>
        /// Rebuilds the connection record of one post from its current models. An existing record
        /// is cleared; otherwise a new one keyed by the post id is created and added to the
        /// handler's PostConnections. The post's query ids are added, then one TStepConnection
        /// keyed by the step Guid for each step holding at least one query. Steps without queries
        /// get no entry, so InsertTemplateConnections gives them none back.
        /// </summary>
        public static void UpdateTemplateConnections(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            TPostMd PostModel;
            TPostConnection ConnectionPM;
            TStepConnection ConnectionSM;
            TStepMd StepModel;
            int I;
            int J;
            PostModel = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, Post);
            if (PostModel != null)
            {
                ConnectionPM = (AppStorageUnit as TAuditStorageUnit).AptaSelectionQueriesHandler.FindPostConnection(Post);
                if (ConnectionPM != null)
                {
                    ConnectionPM.Clear();
                }
                else 
                {
                    ConnectionPM = new TPostConnection(PostModel.Id);
                    (AppStorageUnit as TAuditStorageUnit).AptaSelectionQueriesHandler.PostConnections.Add(ConnectionPM);
                }
                for (I = 0; I <= (PostModel.SelectionQueries.Count - 1); I++)
                {
                    ConnectionPM.Queries.Add(PostModel.SelectionQueries[I].Id);
                }
                // FindStepListMd is called again on each pass, so the post must have a step list.
                for (I = 0; I <= (PostModel.FindStepListMd().ModelCount() - 1); I++)
                {
                    StepModel = (TStepMd)PostModel.FindStepListMd().GetModel(I);
                    if (StepModel.SelectionQueries.Count > 0)
                    {
                        ConnectionSM = new TStepConnection(StepModel.Guid);
                        ConnectionPM.StepConnections.Add(ConnectionSM);
                        for (J = 0; J <= (StepModel.SelectionQueries.Count - 1); J++)
                        {
                            ConnectionSM.Queries.Add(StepModel.SelectionQueries[J].Id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs UpdateTemplateConnections for every post id of the year-1 post list.
        /// </summary>
        public static void UpdateTemplateConnectionsForAllPosts(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostList;
            TPostMd PostModel;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    PostModel = (TPostMd)PostList.GetModel(I);
                    TAuditStepHandler.UpdateTemplateConnections(AppStorageUnit, PostModel.Id);
                }
            }
        }

        /// <summary>
        /// True at the first post reporting selection queries; the break keeps a later post from
        /// resetting Result to false. No post list gives false.
        /// </summary>
        public static bool SelectionQueriesExists(
            hk Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            bool Result;
            MvModelUnit.TMd PostList;
            int I;
            TPostMd PostModel;
            Result = false;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    PostModel = (TPostMd)PostList.GetModel(I);
                    Result = PostModel.SelectionQueriesExists();
                    if (Result)
                    {
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Calls ClearSelectionQueries on every year-1 post; this method does not change the
        /// connection records held by the handler.
        /// </summary>
        public static void RemoveAllSelectionQueries(
            hk Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TMd PostList;
            TPostMd PostModel;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    PostModel = (TPostMd)PostList.GetModel(I);
                    PostModel.ClearSelectionQueries();
                }
            }
        }

        /// <summary>
        /// Asks every year-1 post to remove the given query; what happens to its steps is decided
        /// by TPostMd.RemoveSelectionQuery.
        /// </summary>
        public static void RemoveSelectionQuery(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TAptaSelectionQuery SelectionQuery)
        {
            MvModelUnit.TMd PostList;
            int I;
            PostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit);
            if (PostList != null)
            {
                for (I = 0; I <= (PostList.ModelCount() - 1); I++)
                {
                    ((TPostMd)PostList.GetModel(I)).RemoveSelectionQuery(SelectionQuery);
                }
            }
        }

        /// <summary>
        /// Walks template, then metadata, then "file-version", returning the child only when it is
        /// a TStrMd; otherwise null.
        /// </summary>
        public static MvModelUnit.TStrMd FindAuditStepTemplateFileVersionMd(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TStrMd Result;
            MvModelUnit.TMd FoundModel;
            Result = null;
            FoundModel = TAuditStepHandler.FindAuditStepTemplateMetadata(AppStorageUnit);
            if ((FoundModel != null) && FoundModel.FindModel("file-version", ref FoundModel, false))
            {
                if (FoundModel is MvModelUnit.TStrMd)
                {
                    Result = FoundModel as MvModelUnit.TStrMd;
                }
            }
            return Result;
        }

        /// <summary>
        /// Gives the stored file-version text, or an empty string when any link of the lookup is
        /// missing.
        /// </summary>
        public static string FindAuditStepTemplateFileVersion(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            MvModelUnit.TStrMd ModelFileVersion;
            string Result;
            Result = "";
            ModelFileVersion = TAuditStepHandler.FindAuditStepTemplateFileVersionMd(AppStorageUnit);
            if (ModelFileVersion != null)
            {
                Result = ModelFileVersion.Value;
            }
            return Result;
        }

        /// <summary>
        /// Maps the stored text to the enum with ordinal string Equals: "1.0.0" gives astvVer100,
        /// "1.0.1" gives astvVer101, and anything else, including the empty string of a missing
        /// model or "1.0.1 " with a trailing space, gives astvVer100.
        /// </summary>
        public static TAuditStepTempVersion GetAuditStepVersion(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            string FileAuditStepTempVersionStr;
            FileAuditStepTempVersionStr = TAuditStepHandler.FindAuditStepTemplateFileVersion(AppStorageUnit);
            if (FileAuditStepTempVersionStr.Equals(TAuditStepHandler.Ver100))
            {
                return TAuditStepTempVersion.astvVer100;
            }
            else if (FileAuditStepTempVersionStr.Equals(TAuditStepHandler.Ver101))
            {
                return TAuditStepTempVersion.astvVer101;
            }
            else 
            {
                return TAuditStepTempVersion.astvVer100;
            }
        }

        /// <summary>
        /// Writes the version string into the file-version model and does nothing when that model
        /// is missing. Any enum value other than the two named ones is written as "1.0.0", so
        /// reading back after a write always gives one of the two known versions.
        /// </summary>
        public static void SetAuditStepVersion(
            BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TAuditStepTempVersion AuditStepTempVersion)
        {
            MvModelUnit.TStrMd ModelFileVersion;
            ModelFileVersion = TAuditStepHandler.FindAuditStepTemplateFileVersionMd(AppStorageUnit);
            if (ModelFileVersion != null)
            {
                switch (AuditStepTempVersion)
                {
                    case TAuditStepTempVersion.astvVer100:
                        ModelFileVersion.Value = TAuditStepHandler.Ver100;
                        break;
                    case TAuditStepTempVersion.astvVer101:
                        ModelFileVersion.Value = TAuditStepHandler.Ver101;
                        break;
                    default:
                        ModelFileVersion.Value = TAuditStepHandler.Ver100;
                        break;
                }
            }
        }

        /// <summary>
        /// These instance and class members forward each call unchanged to the matching
        /// TObjectHelper member, passing this object or the given class.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string ClassName(TClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(TClass Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static TClass ClassParent(TClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(TClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(TClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(TClass Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// RunClassConstructor makes the static constructor of
        /// MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit run before this class is first used.
        /// </summary>
        static TAuditStepHandler()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }

        public TAuditStepHandler()
        {
        }

        /// <summary>
        /// Its single value boq is what calls in this class pass for parameters of type hk.
        /// </summary>
        public enum hk
        {
            boq,
        }
    }
}
