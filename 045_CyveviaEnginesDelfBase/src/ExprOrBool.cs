/*
 * Short-circuit OR over int truth values that treats Undefined as unknown.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class ExprOrBool : Expr
	{
		protected internal Expr l, r;

		public ExprOrBool(Expr l, Expr r)
		{
			this.l = l;
			this.r = r;
		}
		
		public override Value eval(Env env)
		{
			Value vl = l.eval(env);
		    	// Undefined or 5 gives 5, and Undefined or 0 gives back the Undefined.
		    	if (vl.Undefined)
			{
				Value vr = r.eval(env);
				if (vr.Int != 0) return ValueInt.New(vr.Int); else return vl;
		    	} 
		    	else if (vl.Int != 0) return vl;

			Value vlr = r.eval(env);
			// Once left is 0, the right side decides; it is rewrapped as an Int unless it is
			// Undefined.
			if (vlr.Undefined) return vlr; else return ValueInt.New(vlr.Int);
		    }
	}
} // End of namespace Cyvevia.Engines.Delf.Base
