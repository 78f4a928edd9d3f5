/*
 * Direct numbered function calls: every call prints a message and returns null.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;
	
	public class ExprFunDirect
	{
		public static Value eval(int funNo, Value[] vl)
		{
			// ExprFun treats a null return as a failed call and falls back to evaluating the
			// function expression.
			Console.Out.WriteLine("Calling stub ExprFunDirect.eval()");
			return null;
		}
}
} // End of namespace Cyvevia.Engines.Delf.Base
