/*
 * The static constructor runs the empty InitializeEditFormUnit once before the class is first
 * used; a private nested class holds one static TEditKeyRatioAttributeForm field.
 */
namespace EditKeyRatioAttributeFormUnit.Units
{
//----------------------------------------------------------------------------
	public sealed class EditKeyRatioAttributeFormUnit
	{
		static EditKeyRatioAttributeFormUnit()
		{
			InitializeEditFormUnit();
		}
		public static void InitializeEditFormUnit(){} 
		private static class EditKeyRatioAttributeFormHolder
		{
			private static TEditKeyRatioAttributeForm TEditKeyRatioAttributeForm;
		}
	}
}
