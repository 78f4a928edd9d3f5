/*
 * Evaluates to the local binding at a fixed index in the environment's localBindings.
 */
using Cyvevia;

namespace Cyvevia.Engines.Delf.Base
{
	public class VariableLocal : Expr {
	  internal int index;

	  public VariableLocal(int index)
	  {	this.index=index;}

	  public override Value eval(Env env)
	  {	return env.localBindings.getItem(index);}
	}
}
