// BasicFunctionsUnit: TBasicFunction.ConvertPostToCU, the post code's code in the other code list (the unit's parallel
// tables s.OriginalPost and s.CUPost); Back looks the other way. A code missing from the table stays as it is.
namespace BasicFunctionsUnit
{
	partial class TBasicFunction
	{
		public static string ConvertPostToCU(string Post, bool Back)
		{
			string[] From = Back ? s.CUPost : s.OriginalPost, To = Back ? s.OriginalPost : s.CUPost;
			int I = System.Array.FindIndex(From, P => string.Equals(P, Post, System.StringComparison.OrdinalIgnoreCase));
			return I < 0 ? Post : To[I];
		}
	}
}
