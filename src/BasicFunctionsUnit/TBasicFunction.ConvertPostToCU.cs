// BasicFunctionsUnit (001): ConvertPostToCU, which the Norwegian printouts and frames call to turn a post code into its code
// in the CU chart (the unit's parallel tables s.OriginalPost/s.CUPost; Reverse maps a CU code back to the first post code that
// gives it). A code in neither table comes back unchanged.
namespace BasicFunctionsUnit
{
  partial class TBasicFunction
  {
    public static string ConvertPostToCU(string Post, bool Reverse)
    {
      string[] From = Reverse ? s.CUPost : s.OriginalPost, To = Reverse ? s.OriginalPost : s.CUPost;
      int I = System.Array.FindIndex(From, P => string.Equals(P, Post, System.StringComparison.OrdinalIgnoreCase));
      return I < 0 ? Post : To[I];
    }
  }
}
