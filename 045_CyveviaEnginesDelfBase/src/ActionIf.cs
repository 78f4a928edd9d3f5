using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// An if construct that is evaluted for side effect.
	/// Is used to have conditional actions in a section's body.
	/// </summary>
	public class ActionIf:Action
	{
		internal Expr expr;
		internal ActionList thenActionList;
		internal ActionList elseActionList; // Can be null!
		
		/// <summary>
		/// Create an if then else expression.
		/// </summary>
		/// <param name="expr">The if's condition.</param>
		/// <param name="thenActionList">The then branch action list.</param>
		/// <param name="elseActionList">The else branch.</param>
		public ActionIf(Expr expr, ActionList thenActionList, ActionList elseActionList)
		{
			this.expr = expr;
			this.thenActionList = thenActionList;
			this.elseActionList = elseActionList;
		}
		

		/// <summary>
		/// Evaluate this if then else expression.
		/// First evaluate the cond expression.
		/// If Undefined, nothing is done.
		/// Else if it evaluates to true, evaluate the then branch action list else the else branch if any.
		/// Value.Nothing is returned.
		/// </summary>
		/// <param name="env">The environment to evaluate in.</param>
		/// <returns>Value.Nothing.</returns>
		public override Value eval(Env env)
		{
			Value val1 = expr.eval(env);
			// An undefined condition runs neither branch, not even the else branch.
			if (!val1.Undefined)
			{
				// Any non-zero Int counts as true, so the condition need not be exactly 1.
				if (val1.Int != 0)
				{
					thenActionList.eval(env);
				}
				else
				{
					if (elseActionList != null)
						elseActionList.eval(env);
				}
			}
			return ValueNothing.valueNothing;
		}

	}
}
