/*
 * Integer remainder with special cases checked in a fixed order.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprModInt : ExprBinOp
	{
		public ExprModInt(Expr l, Expr r) : base(l, r) {}
		
		protected internal override Value subClassEval(Value lv, Value rv)
		{
		    // Order matters: a Nothing divisor wins first, then a zero divisor gives Undefined
		    // even if the left side is Nothing. Only after that is a Nothing left side returned.
		    if (rv.Nothing) 
		    {
		        return rv;
		    } 
		    else if (rv.Int == 0) 
		    {
		        return ValueUndefined.valueUndefined;
		    } 
		    else 
		    {
		        if (lv.Nothing) 
		        {
		            return lv;
		        } 
		        else 
		        {
		            // The C# remainder takes the sign of the dividend: -7 % 3 gives -1.
		            return ValueInt.New(lv.Int % rv.Int);
		        }
		    }
		}
	}
} // End of namespace Cyvevia.Engines.Delf.Base
