using ay = MvAuditStep_Swe_Unit.StepContext;

namespace MvAuditStep_Swe_Unit.Units
{
	// The step-bank files call the unit's nested AddStep/AddPost routines under their compiled names.
	public sealed partial class MvAuditStep_Swe_Unit
	{
		internal static void cud(ref ay a, string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef) { AddStep(ref a, Post, StepMd, WRef); }
		internal static void CreateStep(ref ay a, string Post, MvAuditStepModelsUnit.TStepMd StepMd, string WRef) { AddStep(ref a, Post, StepMd, WRef); }
		internal static void cue(ref ay a, MvModelUnit.TMd PostListMd, MvAuditStepModelsUnit.TPostMd PostMd) { AddPost(ref a, PostListMd, PostMd); }
		internal static void CreatePosts(ref ay a, MvModelUnit.TMd PostListMd, MvAuditStepModelsUnit.TPostMd PostMd) { AddPost(ref a, PostListMd, PostMd); }
	}
}
namespace MvAuditStep_Swe_Unit.Units
{
	// The unit's initialization section: the step bank is seeded on demand (AddSwePosts), so there is nothing to register.
	public sealed partial class MvAuditStep_Swe_Unit { internal static void cvp() { } }
}
