/*
 * Returns the first element of a list value, or Undefined when the list has no elements.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprHead : ExprUnOp
	{
		public ExprHead(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
			Value[] valueList = v.getValueList();
			// For [7, 8] this returns 7; for [] it returns Undefined.
			if (valueList.Length == 0)
			    return ValueUndefined.valueUndefined;
			else
                return valueList[0];
		    }
		}
} // End of namespace Cyvevia.Engines.Delf.Base
