/*
 * Returns the ninth element of a list value, which sits at index 8. Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprNinth : ExprUnOp
	{
		public ExprNinth(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		    {
		        return v;
		    } 
		    else 
		    {
				Value[] valueList = v.getValueList();
				// A list with fewer than 9 elements, for example one with 8, gives Undefined.
				if (valueList.Length < 9)
		            return ValueUndefined.valueUndefined;
				else
			            return valueList[8];
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
