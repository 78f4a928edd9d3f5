/*
 * Logical negation on the Int form: zero gives true and any nonzero value gives false.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprNot : ExprUnOp
	{
		public ExprNot(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    return ValueInt.New(v.Int == 0);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
