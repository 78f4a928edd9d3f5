using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Action that assigns a value to an attribute.
	/// The value of the action assignment expression is Nothing.
	/// </summary>
	public class ActionAssignColumn:Action
	{
		internal AttrRef attr;
		internal Expr value_Renamed;
		internal Expr lock_Renamed;
        internal bool accessLock;
        /// <summary>
        /// Set only by the two-expression constructor; in that mode accessLock stays false and is
        /// never read.
        /// </summary>
        internal bool boothValueAndLock;
		/// <summary>
		/// Create "attr = expr".
		/// </summary>
		/// <param name="attr">The attribute reference to be set.</param>
		/// <param name="value_Renamed">The value expression of which to set the attribute to.</param>
		public ActionAssignColumn(AttrRef attr, Expr value_Renamed, bool accessLock)
		{
			this.attr = attr;
			this.value_Renamed = value_Renamed;
            this.accessLock = accessLock;
		}

		/// <summary>
		/// Create "attr = expr".
		/// </summary>
		/// <param name="attr">The attribute reference to be set.</param>
		/// <param name="value_Renamed">The value expression of which to set the attribute value to.</param>
		/// <param name="lock_Renamed">The value expression of which to set the attribute lock to.</param> 
        public ActionAssignColumn(AttrRef attr, Expr value_Renamed, Expr lock_Renamed)
        {
            this.attr = attr;
            this.value_Renamed = value_Renamed;
            this.lock_Renamed = lock_Renamed;
            this.boothValueAndLock = true;

        }

        /// <summary>
		/// Evaluate this action assignment expression in the given environment and return Nothing.
		/// The value of expr is computed and assigned to attr in the current level.
		/// </summary>
		/// <param name="env">The environment to evaluate in.</param>
		/// <returns>Value.Nothing.</returns>
        public override Value eval(Env env)
		{
			Value val, val2;
			// Value is evaluated before lock, so side effects of the value expression are seen by
			// the lock expression.
			if (boothValueAndLock)
            {
                val = value_Renamed.eval(env);
                val2 = lock_Renamed.eval(env);
                if (Dbg.action) Console.Out.WriteLine(Dbg.TimerStr + "ActionAssignColumn " + attr.path(env) + " := (" + val + ", " + val2 + ")");
                attr.setValueColumn(env, val, val2);
			}
            else
            {
                // Unlike ActionAssign, the lock value goes to setLockColumn as it is, with no
                // Undefined check or Int conversion.
                if (accessLock)
                {
                    val2 = value_Renamed.eval(env);
                    if (Dbg.action) Console.Out.WriteLine(Dbg.TimerStr + "ActionAssignColumn " + attr.path(env) + "'lock = " + val2);
                    attr.setLockColumn(env, val2);
                }
                else
                {
                    val = value_Renamed.eval(env);
                    if (Dbg.action) Console.Out.WriteLine(Dbg.TimerStr + "ActionAssignColumn " + attr.path(env) + " := " + val);
                    attr.setValueColumn(env, val);
                }
            }
            return ValueNothing.valueNothing;
		}
	}
}
