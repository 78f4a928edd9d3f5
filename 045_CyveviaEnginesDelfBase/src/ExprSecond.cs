/*
 * Returns the second element of a list value, which sits at index 1. Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSecond : ExprUnOp
	{
		public ExprSecond(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		    {
		        return v;
		    } 
		    else 
		    {
				Value[] valueList = v.getValueList();
				// A list with fewer than 2 elements, for example one with a single element, gives
				// Undefined.
				if (valueList.Length < 2)
		       		return ValueUndefined.valueUndefined;
				else
					return valueList[1];
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
