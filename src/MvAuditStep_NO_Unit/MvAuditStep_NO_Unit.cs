using AuditStorageUnit;
using BaseAppStorageUnit;

namespace MvAuditStep_NO_Unit.Units
{
	public sealed partial class MvAuditStep_NO_Unit
	{
		/// <summary>Norwegian step bank for CurrPost ("all": every post). The bank's post and step data are not in the repository,
		/// so no posts are added; the duplicated-Guid check of the unit still runs on what the template holds.</summary>
		public static void AddNorwayPosts(TBaseAppStorageUnit AppStorageUnit, string CurrPost, bool PostsAreInserted)
		{
			PostStorageContext a = new PostStorageContext { AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit, CurrPost = CurrPost };
			Act2_4_12_1_47_ProcessSpecific(ref a, PostsAreInserted);
		}
	}
}
