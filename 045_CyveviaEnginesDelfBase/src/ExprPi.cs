/*
 * Yields the constant pi as a double value.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprPi : Expr
	{
        public override Value eval(Env env)
        {
            return ValueDouble.New(3.141592653589793239);
        }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
