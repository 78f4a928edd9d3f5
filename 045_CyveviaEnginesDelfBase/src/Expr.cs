namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Expressions can be evaluated with respect to an environment.
	/// </summary>
	public abstract class Expr
	{
		/// <summary>
		/// Each subclass computes its result from the given environment only; actions return
		/// Nothing and work through side effects.
		/// </summary>
		public abstract Value eval(Env env);
	}
}
