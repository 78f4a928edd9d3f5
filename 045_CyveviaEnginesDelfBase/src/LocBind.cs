/*
 * Evaluates expr and pushes the result onto the Env's local stack: either one value, or tupleSize
 * values unpacked from a list.
 */
namespace Cyvevia.Engines.Delf.Base {
	public class LocBind {
		internal int tupleSize; /* 0 => push val, >0 -> clist */ 
		internal Expr expr;
		public LocBind(int tupleSize, Expr expr) {
			this.tupleSize = tupleSize;
			this.expr = expr;
		}
		public LocBind(Expr expr) {
			this.tupleSize = 0;
			this.expr = expr;
		}

		/// <summary>
		/// For tupleSize 2 and the list (a,b,c), a and b are pushed. An undefined or nothing value
		/// is pushed twice. A list shorter than tupleSize throws IndexOutOfRangeException.
		/// </summary>
		public Env eval(Env env) {
			Value val = expr.eval(env);
			if (tupleSize == 0) {
				env.push(val);
			} else {
				int i;
				if(val.Undefined || val.Nothing){
					for (i = 0; i < tupleSize; ++i) {
						env.push(val);
					}					
				}else{
					Value[] vals = ((ValueList)val).getValueList();
					for (i = 0; i < tupleSize; ++i) {
						env.push(vals[i]);
					}
				}
			}
			return env;
		}
	} // End of LocBind
}
