/*
 * Yields ValueInt of whether two strings differ, using string.Equals instead of the collator.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprNeqString : ExprBinOp
	{
		public ExprNeqString(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return ValueInt.New(! lv.String.Equals(rv.String));
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
