using BaseAppStorageUnit;

namespace MvAuditStep_Enu_Unit.Units
{
	/// <summary>The English step bank unit (its Units file is not in the repository; only its record, AuditStorageContext, is).</summary>
	public sealed partial class MvAuditStep_Enu_Unit
	{
		/// <summary>The English bank's posts and steps are not in the repository: adds none.</summary>
		public static void AddEnuPosts(TBaseAppStorageUnit AppStorageUnit) { }
	}
}
