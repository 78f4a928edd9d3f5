/*
 * Hooks for an audit-step template. When run from the IDE against one database type, a check walks
 * every step under every post and reports step guids that occur more than once. The who-selector
 * attaches "when" entries to a step. In "all" mode it files the step under its post's step list;
 * otherwise it adds the step to the shared static TestMd2 and returns it. The phase-and-post
 * selector registers a post and makes sure it has a step-list child.
 */
using System;
using BasicFunctionsUnit.Units;
using Borland.Delphi;
using Borland.Vcl;
using BaseAppStorageUnit.Units;
using MvAuditStepModelsUnit.Units;
using MvModelUnit.Units;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using AuditStorageUnit.Units;
using AuditBasicUnit.Units;
using MvModelUnit;
using MvAuditStepModelsUnit;
using AuditBasicUnit;
using ReTypes;

namespace MvAuditStep_NO_Unit.Units
{
    public sealed partial class MvAuditStep_NO_Unit
    {
        internal static TMd TestMd2;
        internal static TMd TestMd;
        
        public static String GetAuditVersionNr() { return "4"; }

        /// <summary>
        /// Does nothing unless the IDE check passes. PostsAreInserted only changes the wording of
        /// the message.
        /// </summary>
        internal static void Act2_4_12_1_47_ProcessSpecific(ref PostStorageContext a, Boolean PostsAreInserted)
        {
            TMd PostListMd; TMd StepListMd; Int32 I; Int32 Z;
            Int32 Index = 0;
            if (TIdeQuestions.AppIsExecutedFromIde(TIdeQuestions.DatabaseType.AuditAtgBank2DelfinVersusAptaControlTemplate))
            {
                PostListMd = TAuditStepHandler.FindAuditPostList(a.AuditStorageUnit, 1);
                TStringList Guids = new TStringList();
                // Sorted lists let Find use a binary search and report whether the guid is already
                // present.
                Guids.Sorted = true;
                String Guid;
                TStringList DuplicatedGuids = new TStringList();
                DuplicatedGuids.Sorted = true;
                for (I = 0; I <= PostListMd.ModelCount() - 1; I++)
                {
                    Guid = PostListMd.GetModel(I).Id;
                    // Guid first holds the post id, used here to fetch that post's step list, and
                    // is then reused for each step guid.
                    StepListMd = TAuditStepHandler.FindAuditStepListModelUnderPost(a.AuditStorageUnit, Guid, 1);
                    for (Z = 0; Z <= StepListMd.ModelCount() - 1; Z++)
                    {
                        Guid = ((TStepMd)StepListMd.GetModel(Z)).Guid;
                        // On the second sighting the guid goes into DuplicatedGuids. Later
                        // sightings are skipped, so each duplicate is listed once however many
                        // times it occurs.
                        if (Guids.Find(Guid, ref Index)) { if (!DuplicatedGuids.Find(Guid, ref Index)) DuplicatedGuids.Add(Guid); }
                        else Guids.Add(Guid);
                    }
                }
                // The file is written next to the executable even when empty, replacing the
                // previous run's list.
                DuplicatedGuids.SaveToFile(SysUtils.ExtractFilePath(Forms.Application.ExeName) + "DuplicatedGuids.txt");
                if (DuplicatedGuids.Count > 0) Dialogs.ShowMessage("Duplicated guid in atgbank (DuplicatedGuids.txt, found in MvAuditStep_NO_Unit)" + StrUtils.IfThen(PostsAreInserted, ". Added norway posts", " Error in orginal template"));
                DuplicatedGuids.Free();
                Guids.Free();
            }
        }

        internal static TMd Act2_4_12_1_47_SpecificWhoSelector(ref PostStorageContext a, String Post, TStepMd StepMd, String WRef)
        {
            TMd StepListMd; TMd Result; TPostMd PostMd;

            Result = null;
            StepListMd = null;
            String WRefReal = WRef;
            // In "all" mode the step is filed under its post. A missing step list is created only
            // if the post model exists; otherwise the step is not filed but still gets its when
            // entries.
            if (a.CurrPost == "all")
            {
                StepListMd = TAuditStepHandler.FindAuditStepListModelUnderPost(a.AuditStorageUnit, Post, 1);
                if (StepListMd == null)
                {
                    PostMd = TAuditStepHandler.FindAuditPostModel(a.AuditStorageUnit, Post, 1);
                    if (PostMd != null) StepListMd = PostMd.AddModel(new TIndLstMd("audit-step-list"), true);
                }
                if (StepListMd != null) StepListMd.AddModel(StepMd, true);
            }

            // A WRef of w1w2 adds a when for both w1 and w2, any other WRef is added as it is
            if (WRefReal != "w1w2")
                StepMd.AddWhen(new TWhen(StepMd, WRefReal, "", "", "", default(TWhenStatusSet), "", false));
            else
            {
                StepMd.AddWhen(new TWhen(StepMd, "w1", "", "", "", default(TWhenStatusSet), "", false));
                StepMd.AddWhen(new TWhen(StepMd, "w2", "", "", "", default(TWhenStatusSet), "", false));
            }

            // TestMd2 must be assigned before a call with a post other than "all". In "all" mode
            // the result stays null.
            if (a.CurrPost != "all")
            {
                TestMd2.AddModel(StepMd, true);
                Result = TestMd2;
            }

            return Result;
        }

        internal static void Act2_4_12_1_47_SpecificPhaseAndPostSelector(ref PostStorageContext a, TMd PostListMd, TPostMd PostMd)
        {
            // Both branches add the post and refresh its account claims. They differ only in the
            // child list name: "template-audit-step-list" for a single post, "audit-step-list" for
            // "all".
            if (a.CurrPost != "all")
            {
                PostListMd.AddModel(PostMd, true);
                PostMd.UpdateAccountClaimList(a.AuditStorageUnit, 1);
                // The lookup keeps repeated calls from adding a second list.
                if (PostMd.FindModel("template-audit-step-list", false) == null)
                    PostMd.AddModel(new TIndLstMd("template-audit-step-list"), true);
            }
            else
            {
                PostListMd.AddModel(PostMd, true);
                PostMd.UpdateAccountClaimList(a.AuditStorageUnit, 1);
                if (PostMd.FindModel("audit-step-list", false) == null)
                    PostMd.AddModel(new TIndLstMd("audit-step-list"), true);
            }
        }
    }
}
