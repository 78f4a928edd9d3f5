/*
 * Tells whether a date falls in a leap year. A Nothing input gives Undefined.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprIsLeap : ExprUnOp
	{
		public ExprIsLeap(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		        return ValueUndefined.valueUndefined;
		    else
		        return ValueInt.New(((ValueDate)v).isLeap());
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
