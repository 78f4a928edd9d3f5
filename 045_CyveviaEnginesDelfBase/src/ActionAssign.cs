using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Action that assigns a value to an attribute.
	/// The value of the action assignment expression is Nothing.
	/// </summary>
	public class ActionAssign:Action
	{
        internal AttrRef attr;
        internal Expr expr;
        internal bool accessLock;

		/// <summary>
		/// Create "attr = expr".
		/// </summary>
		/// <param name="attr">The attribute reference to be set.</param>
		/// <param name="expr">The value expression of which to set the attribute to.</param>
		public ActionAssign(AttrRef attr, Expr expr, bool accessLock)
		{
			this.attr = attr;
			this.expr = expr;
			this.accessLock = accessLock;
		}
		
		/// <summary>
		/// Evaluate this action assignment expression in the given environment and return Nothing.
		/// The value of expr is computed and assigned to attr in the current level.
		/// </summary>
		/// <param name="env">The environment to evaluate in.</param>
		/// <returns>Value.Nothing.</returns>
		public override Value eval(Env env)
		{
			Value val;
			// Without the lock flag the expression is the attribute's new value; with it the
			// expression only decides the attribute's lock.
			if (!accessLock)
			{			
				val = expr.eval(env);
				if (Dbg.action) Console.Out.WriteLine(Dbg.TimerStr+"ActionAssign "+attr.path(env)+" := "+val);
				attr.setValue(env, val, true);
			}
			else
			{
				val = expr.eval(env);
                // An undefined lock value leaves the lock untouched, and any non-zero Int locks
                // it, so 2 and -1 both mean true.
                if (!val.Undefined)
                {
                    if (Dbg.action) Console.Out.WriteLine(Dbg.TimerStr + "ActionAssign " + attr.path(env) + "'lock = " + ((val.Int != 0) ? "true" : "false"));
                    attr.setLock(env, val.Int != 0);
                }
			}
			return ValueNothing.valueNothing;
		}
	}
}
