/*
 * Returns the seventh element of a list value, which sits at index 6. Nothing passes through.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprSeventh : ExprUnOp
	{
		public ExprSeventh(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
		    if (v.Nothing)
		    {
		        return v;
		    } 
		    else 
		    {
		        Value[] valueList = v.getValueList();
		        // A list with fewer than 7 elements, for example one with 6, gives Undefined.
		        if (valueList.Length < 7)
		            return ValueUndefined.valueUndefined;
		        else
		        return valueList[6];
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
