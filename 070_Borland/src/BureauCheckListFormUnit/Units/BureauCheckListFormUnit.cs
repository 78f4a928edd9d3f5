/*
 * Holds one shared static reference to a TBureauCheckListForm instance.
 */
namespace BureauCheckListFormUnit.Units
{
	#region Unit Globals

	public sealed class BureauCheckListFormUnit
	{
		#region Fields

		public static TBureauCheckListForm BureauCheckListForm;

		#endregion
	}

	#endregion
}
