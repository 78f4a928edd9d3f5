/*
 * Yields 1 for a value that is neither Undefined nor equal to Nothing, and 0 otherwise.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprNotEmpty : Expr
	{
		protected internal Expr e;

		public ExprNotEmpty(Expr e)
		{
			this.e = e;
		}
		
		public override Value eval(Env env)
		{
			Value v = e.eval(env);
		    // Undefined is tested first, so equalsNothing is never called on it.
		    return ValueInt.New(v.Undefined || v.equalsNothing() ? 0 : 1);
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
