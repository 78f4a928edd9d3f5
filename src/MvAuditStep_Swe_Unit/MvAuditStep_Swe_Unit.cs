using System.Runtime.InteropServices;
using AuditStorageUnit;
using MvAuditStepModelsUnit;
using MvModelUnit;

namespace MvAuditStep_Swe_Unit.Units
{
	/// <summary>The step bank's work record (the unit's local record, StepContext in the interface part); the files name it ay,
	/// TStepModelContext, VclObject, TAccData or TStepBuildContext.</summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ay
	{
		public TAuditStorageUnit AuditStorageUnit;
		public TPostMd PostMd;
		public TMd PostList;
		public TStepMd Step;
	}

	/// <summary>The unit's files come from several versions: the obfuscated names (cuc..cvm, as AddSwePosts calls them) and the
	/// readable ones (AddStep, AddPost, CreateStep...) name the same procedures; each post's steps are in one file only.</summary>
	public sealed partial class MvAuditStep_Swe_Unit
	{
		/// <summary>Unit initialisation: the unit has no globals to set up.</summary>
		internal static void cvp() { }
		internal static void cuc(ref ay a, bool PostsAreInserted) => CheckDuplicatedGuids(ref a, PostsAreInserted);
		internal static void cud(ref ay a, string Post, TStepMd StepMd, string WRef) => AddStep(ref a, Post, StepMd, WRef);
		internal static void CreateStep(ref ay a, string Post, TStepMd StepMd, string WRef) => AddStep(ref a, Post, StepMd, WRef);
		internal static void cue(ref ay a, TMd PostListMd, TPostMd PostMd) => AddPost(ref a, PostListMd, PostMd);
		internal static void CreatePosts(ref ay a, TMd PostListMd, TPostMd PostMd) => AddPost(ref a, PostListMd, PostMd);
		internal static void cuf(ref ay a) => AddIntangibleAssetSteps(ref a);          // 10
		internal static void cug(ref ay a) => AddBuildingAndLandSteps(ref a);          // 11
		internal static void cuh(ref ay a) => AddMachineryAndEquipmentSteps(ref a);    // 12
		internal static void cui(ref ay a) => AddSubsidiarySharesSteps(ref a);         // 13A
		internal static void cuj(ref ay a) => AddAssociatedCompanySharesSteps(ref a);  // 13B
		internal static void cuk(ref ay a) => AddOtherSecuritiesSteps(ref a);          // 13C
		internal static void cum(ref ay a) => AddInventorySteps(ref a);                // 14A
		internal static void cup(ref ay a) => AddAccountsReceivableSteps(ref a);       // 15
		internal static void cuq(ref ay a) => AddOtherReceivablesSteps(ref a);         // 16
		internal static void cuw(ref ay a) => CreatewAccId22(ref a);
		internal static void cux(ref ay a) => CreatewAccId23A(ref a);
		internal static void cuy(ref ay a) => CreatewAccId23B(ref a);
		internal static void cuz(ref ay a) => CreatewAccId24A(ref a);
		internal static void cve(ref ay a) => AddAccruedExpenseSteps(ref a);           // 29
		internal static void cvf(ref ay a) => AddNetSalesSteps(ref a);                 // 30
		internal static void cvg(ref ay a) => AddOtherIncomeSteps(ref a);              // 39
		internal static void cvh(ref ay a) => AddGoodsCostSteps(ref a);                // 40
		internal static void cvi(ref ay a) => AddOtherExternalCostSteps(ref a);        // 50
		internal static void cvj(ref ay a) => AddPersonnelCostSteps(ref a);            // 70
		internal static void cvk(ref ay a) => AddDepreciationSteps(ref a);             // 78
		internal static void cvl(ref ay a) => AddFinancialItemSteps(ref a);            // 80
		internal static void cvm(ref ay a) => AddAppropriationSteps(ref a);            // 88
	}
}
