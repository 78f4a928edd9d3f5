// 001: CheckIfToSetAssignedtRoles called through the model's class reference (the body does not read Self).
namespace MvAssignmentEntryUnit
{
	partial class TMvAssignmentEntryModel
	{
		public static bool CheckIfToSetAssignedtRoles(ha Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => CheckIfToSetAssignedtRoles((TMvAssignmentEntryModel)null, AppStorageUnit);
	}
}
