/*
 * The static constructor runs the empty InitializeSelectFormUnit before first use, and a private
 * nested class keeps one static TSelectKeyRatioForm field.
 */
namespace SelectKeyRatioFormUnit.Units
{
//----------------------------------------------------------------------------
	public sealed class SelectKeyRatioFormUnit
	{
		static SelectKeyRatioFormUnit()
		{
			InitializeSelectFormUnit();
		}
		public static void InitializeSelectFormUnit(){} 
		private static class SelectKeyRatioFormHolder
		{
			private static TSelectKeyRatioForm TSelectKeyRatioForm;
		}
	}
}
