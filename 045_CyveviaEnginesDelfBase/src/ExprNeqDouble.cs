/*
 * Compares both operands as doubles and yields ValueInt of whether they differ.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;

	public class ExprNeqDouble : ExprBinOp
	{
		public ExprNeqDouble(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    return ValueInt.New(lv.Double != rv.Double);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
