/*
 * Evaluates each element expression in order in the same environment and collects the values into
 * a list.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprList : Expr
	{
		protected internal Expr[] exprList;

		public ExprList(Expr[] exprList)
		{
			this.exprList = exprList;
		}
		
		public override Value eval(Env env)
		{
			// An empty expression array gives an empty list.
			Value[] vl1 = new Value[exprList.Length];
			for (int i = 0; i < exprList.Length; i++) {
				vl1[i] = exprList[i].eval(env);
	        }
			return ValueList.New(vl1);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
