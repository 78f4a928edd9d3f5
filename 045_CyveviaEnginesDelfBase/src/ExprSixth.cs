/*
 * Returns the sixth element of a list value, which sits at index 5. Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSixth : ExprUnOp
	{
		public ExprSixth(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		    {
		        return v;
		    } 
		    else 
		    {
		        Value[] valueList = v.getValueList();
		        // A list with fewer than 6 elements, for example one with 5, gives Undefined.
		        if (valueList.Length < 6)
		            return ValueUndefined.valueUndefined;
		        else
		        return valueList[5];
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
