/*
 * Yields the number of elements in a list value as an int; an empty list gives 0.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprLength : ExprUnOp
	{
		public ExprLength(Expr e) : base(e) {}
		
		protected internal override Value subClassEval(Value v)
		{
			Value[] valueList = v.getValueList();
			return ValueInt.New(valueList.Length);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
