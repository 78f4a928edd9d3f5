/*
 * Returns the last element of a list value, or Undefined when the list has no elements.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprLast : ExprUnOp
	{
		public ExprLast(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
			Value[] valueList = v.getValueList();
			if (valueList.Length == 0)
		            return ValueUndefined.valueUndefined;
			else
		            return valueList[valueList.Length - 1];
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
