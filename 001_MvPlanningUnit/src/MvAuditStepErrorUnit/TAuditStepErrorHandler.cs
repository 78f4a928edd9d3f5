/*
 * Checks each audit post in the list from TAuditStepHandler.FindAuditPostList and keeps four error
 * entries per post up to date in the error register. For each post it loads the post's work paper
 * and decides from its signatures whether the post can be checked. It then walks the post's steps
 * once, folding each step into flags for shown steps, missing data, missing status and chosen
 * actions. After the step loop those flags tell TRegisterError.UpdateErrorStatus whether each
 * entry is in error. Each entry carries a command that opens the post.
 */
using System.Resources;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;

namespace MvAuditStepErrorUnit
{
    /// <summary>
    /// Class TAuditStepErrorHandler.</summary>
    [global::Borland.Delphi.TUnitName("MvAuditStepErrorUnit")]
    public partial class TAuditStepErrorHandler : global::ErrorRegistrationUnit.IErrorSeeker
    {

        /// <summary>
        /// TimePoint is not read. A null storage or a null post list ends the call without touching
        /// the register, so entries registered earlier keep their last state.
        /// </summary>
        public void SeekErrors(global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::ErrorRegistrationUnit.TTimePoint TimePoint)
        {
            if (AppStorageUnit != null)
            {
                global::MvModelUnit.TMd LAuditPostListMd = global::MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(AppStorageUnit, 1);
                if (LAuditPostListMd != null)
                {
                    global::MvAuditStepModelsUnit.TPostMd LPostMd;
                    global::MvAuditStepModelsUnit.TStepMd LStepMd;
                    global::MvModelUnit.TMd LStepListMd;
                    global::MvModelUnit.TMd LWorkPaperMd;
                    bool LShow;
                    bool LAnyStepShown;
                    bool LCanBeChecked;
                    bool LActionsChosen;
                    bool LMissingDataErrorOccured;
                    bool LNoStatusErrorOccured;
                    int LWhenCharterCount;
                    string LMissingCharters;
                    // The post count is read once. All per-post flags and counters are reset at
                    // the top of each pass, so nothing carries over from one post to the next.
                    int LPostCount = LAuditPostListMd.ModelCount();
                    for (int LPostIndex = 0; LPostIndex < LPostCount; LPostIndex++)
                    {
                        LWhenCharterCount = 0;
                        LMissingCharters = "";
                        LPostMd = (global::MvAuditStepModelsUnit.TPostMd)LAuditPostListMd.GetModel(LPostIndex);
                        // The work paper is looked up by the post's Id under /root/years[1]/. It
                        // can be null, and the next line then treats the post as not checkable.
                        LWorkPaperMd = global::MvWorkPaperUnit.TMvWorkPaperModel.GetWorkPaperModel(global::MvWorkPaperUnit.TMvWorkPaperModel.hv.bpb, AppStorageUnit, "/root/years[1]/", LPostMd.Id);
                        // A post can be checked only when its work paper exists and
                        // AuditRespSigned, ClientRespSigned or ApprovedBySigned returns true. The
                        // || chain stops at the first one that does.
                        LCanBeChecked = LWorkPaperMd != null && (global::SignatureFrameUnit.TSignatureFrame.AuditRespSigned(LWorkPaperMd) || global::SignatureFrameUnit.TSignatureFrame.ClientRespSigned(LWorkPaperMd) || global::SignatureFrameUnit.TSignatureFrame.ApprovedBySigned(LWorkPaperMd));
                        LActionsChosen = false;
                        LAnyStepShown = false;
                        LMissingDataErrorOccured = false;
                        LNoStatusErrorOccured = false;
                        // The step count is taken once before the loop, so the loop visits exactly
                        // the steps present at that moment.
                        LStepListMd = LPostMd.FindStepListMd();
                        int LStepCount = LStepListMd.ModelCount();
                        for (int LStepIndex = 0; LStepIndex < LStepCount; LStepIndex++)
                        {
                            LStepMd = (global::MvAuditStepModelsUnit.TStepMd)LStepListMd.GetModel(LStepIndex);
                            // LAnyStepShown turns true at the first step shown on this post's work
                            // paper and then stays true.
                            LShow = LStepMd.ShowOnWorkpaper(LPostMd);
                            LAnyStepShown |= LShow;
                            // Missing data is tested on every step, shown or hidden, and once
                            // found the flag stays true for the rest of the post.
                            LMissingDataErrorOccured = LMissingDataErrorOccured || !LStepMd.HasAllDataThatAreNeeded();
                            // LCanBeChecked is ANDed in on every pass, so for a post that cannot
                            // be checked this flag is always false. On a checkable post it turns
                            // true at the first shown step with a when lacking status, and then
                            // stays true. Example: steps shown and complete, shown and missing,
                            // hidden and missing give false, true, true.
                            LNoStatusErrorOccured = LCanBeChecked && (LNoStatusErrorOccured || (LShow && !AllWhensHaveStatus(LStepMd)));
                            // With audit step version 0 the actions flag just mirrors
                            // LAnyStepShown. For other versions it turns true only for a shown
                            // step whose review type is not rtAnalytic, on a post set to
                            // stCheckAgainstAnnualReport, and it is not reset within the post.
                            if (global::MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(AppStorageUnit) == 0)
                                LActionsChosen = LAnyStepShown;
                            else if (LShow && LPostMd.SubstantiveTesting == global::MvAuditStepModelsUnit.TSubstantiveTesting.stCheckAgainstAnnualReport && LStepMd.ReviewType != global::MvAuditStepModelsUnit.TReviewType.rtAnalytic)
                                LActionsChosen = true;
                        }
                        // The register is obtained through TRegisterError.GetInstance rather than
                        // created here, and the same object serves all four updates for the post.
                        global::ErrorRegistrationUnit.TRegisterError LRegister = global::ErrorRegistrationUnit.TRegisterError.GetInstance();
                        // Each entry key is the post Id followed by a fixed GUID text, one per
                        // check, so the same check on the same post always updates the same entry.
                        // The boolean argument says whether the entry is in error now. In the
                        // Format text, %0:S takes the post Id and %1:S takes LMissingCharters.
                        LRegister.UpdateErrorStatus(AppStorageUnit, LPostMd.Id + "{655CEF2B-C10E-4C24-964C-7BBDBDF7395E}", LPostMd.Id, LWhenCharterCount > 0, global::ErrorRegistrationUnit.TValidationControlType.ValidError,
                            global::Borland.Vcl.Units.SysUtils.Format("På sidan %0:S saknas åtgärder för väsentliga påståenden [%1:S]", new object[] { LPostMd.Id, LMissingCharters }), "", new TExecuteAuditStep(LPostMd.Id));
                        // The missing-status entry is registered as ValidIgnore rather than
                        // ValidError. Its command is TExecuteMvForm on the post instead of the
                        // audit step view.
                        LRegister.UpdateErrorStatus(AppStorageUnit, LPostMd.Id + "{979BCA2D-7BF6-4A1D-8511-C53326AA5A9E}", LPostMd.Id, LNoStatusErrorOccured, global::ErrorRegistrationUnit.TValidationControlType.ValidIgnore,
                            global::Borland.Vcl.Units.SysUtils.Format("På sidan %0:S finns åtgärder utan status", new object[] { LPostMd.Id }), "", new global::NavigationViewTypesUnit.TExecuteMvForm(LPostMd.Id));
                        // This entry is in error when the post is set to
                        // stCheckAgainstAnnualReport and actions were chosen. The single &
                        // evaluates both plain boolean operands.
                        LRegister.UpdateErrorStatus(AppStorageUnit, LPostMd.Id + "{47DAB58D-0A75-41E0-A4AC-757DD52E0994}", LPostMd.Id, LPostMd.SubstantiveTesting == global::MvAuditStepModelsUnit.TSubstantiveTesting.stCheckAgainstAnnualReport & LActionsChosen, global::ErrorRegistrationUnit.TValidationControlType.ValidError,
                            global::Borland.Vcl.Units.SysUtils.Format("%0:S satt till \"Kontroll mot årsredovisning\" men åtgärder är valda", new object[] { LPostMd.Id }), "", new TExecuteAuditStep(LPostMd.Id));
                        // Missing obligatory data is also registered as ValidIgnore, and its
                        // command leads back to the audit step view for the post.
                        LRegister.UpdateErrorStatus(AppStorageUnit, LPostMd.Id + "{3E5CE53D-4A8B-4EC0-A9EE-17E693DF9478}", LPostMd.Id, LMissingDataErrorOccured, global::ErrorRegistrationUnit.TValidationControlType.ValidIgnore,
                            global::Borland.Vcl.Units.SysUtils.Format("I åtgärdsbanken på posten %0:S finns åtgärder som saknar obligatoriska uppgifter", new object[] { LPostMd.Id }), "", new TExecuteAuditStep(LPostMd.Id));
                    }
                }
            }
        }
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.String ClassName(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Boolean ClassNameIs(MetaClass Self, [global::System.Runtime.InteropServices.In] global::System.String Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Boolean InheritsFrom(MetaClass Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [global::System.Runtime.InteropServices.In] global::System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.String MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public global::System.Object FieldAddress([global::System.Runtime.InteropServices.In] global::System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref global::System.Object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        public TAuditStepErrorHandler()
        {
        }
        /// <summary>
        /// Returns true when every when on the step has a status that differs from
        /// default(TWhenStatusSet). A step with no whens yields true. Once result is false, the
        /// &amp;&amp; short-circuits and no further statuses are read. Example: statuses {x},
        /// default, {y} give true, false, false.
        /// </summary>
        private static bool AllWhensHaveStatus(global::MvAuditStepModelsUnit.TStepMd StepMd)
        {
            bool result = true;
            int LWhenCount = StepMd.WhenListCount();
            for (int LWhenIndex = 0; LWhenIndex < LWhenCount; LWhenIndex++)
                result = result && StepMd[LWhenIndex].Status != default(global::ReTypes.TWhenStatusSet);
            return result;
        }
    }
}
