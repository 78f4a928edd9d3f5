/*
 * Turns null or a two-dimensional object array into a two-column OLE variant array, filling it row
 * by row.
 */
namespace ComToDotNetHelpersUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	
	[TUnitNameAttribute("ComToDotNetHelpersUnit")]
	public class TComToDotNetHelpers
	{
		[return: OleVariant]
		public static object ArrayToOleVariant(object O)
		{
			int K;
			object Result;
			
			if (O == null) {
				Result = null;
			}
			else if (O is object[,]) {
				int L;
				object[,] A;
				
				A = (object[,])O;
				L = A.GetLength(0);
				// The bounds are rows 0 to L-1 and columns 0 to 1, so a 3x1 input yields a 3x2
				// array. A 0-row input passes bounds 0 to -1, and the loop then never runs.
				Result = OleVariantHelper.op_Implicit(Borland.Vcl.Units.Variants.VarArrayCreate(new int[]{0, L - 1, 0, 1}, 12));	
				for (K = 0; K <= L - 1; ++K)
				{
					// Columns 0 and 1 of each row are copied; column 1 stays unassigned for single-column input.
					OleVariantHelper.set_Items(Result, new int[]{K, 0}, OleVariantHelper.op_Implicit(A[K,0]));
					if (A.GetLength(1) > 1) {
						OleVariantHelper.set_Items(Result, new int[]{K, 1}, OleVariantHelper.op_Implicit(A[K,1]));
					}
				}
			}
			else {
				// Any other type is rejected here, including a one-dimensional object[].
				throw new Exception("TComToDotNetHelpers.ArrayToOleVariant: The in parameter was not of the expected type.");
			}
			
			return Result;
		}
		
		public TComToDotNetHelpers()
		{
		}
	}
}
