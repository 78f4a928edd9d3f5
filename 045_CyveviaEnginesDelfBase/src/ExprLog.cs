/*
 * Computes the natural logarithm of the operand read as a double.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprLog : ExprUnOp
	{
		public ExprLog(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
	        	// An ArithmeticException is turned into Undefined.
	        	try
		    	{
				return ValueDouble.New(Math.Log(v.Double));
		    	}
			catch (ArithmeticException)
		    	{
				return ValueUndefined.valueUndefined;
		    	}
	        }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
