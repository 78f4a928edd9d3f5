/*
 * Extracts the month number of a date as an int, passing Nothing through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprMonth : ExprUnOp
	{
		public ExprMonth(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		        return v;
		    else   
		        return ValueInt.New(((ValueDate)v).Month);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
