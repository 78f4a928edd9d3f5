using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Action that assigns a value to an attribute.
	/// </summary>
	public class ActionAssignMulti:Action
	{
		internal AttrRef[] attr;
		internal Expr expr;
		
		/// <summary>
		/// Create "attr_0, ..., attr_n := expr".
		/// </summary>
		/// <param name="attr">The refs to attributes"expr" is assigned to.</param>
		/// <param name="expr">The expression "attr_0, ..., attr_n" are assigned to.</param>
		public ActionAssignMulti(AttrRef[] attr, Expr expr)
		{
			this.attr = attr;
			this.expr = expr;
		}
		
		/// <summary>
		/// Evaluate this action assignment expression in the given environment and return Nothing.
		/// The value of expr is computed and assigned to attr in the current level.
		/// </summary>
		/// <param name="env">The environment to evaluate in.</param>
		/// <returns>Value.Nothing.</returns>
		public override Value eval(Env env)
		{
			Value val = expr.eval(env);
			int i;
			// Undefined or Nothing is assigned to every target alike; anything else must be a
			// ValueList, or the cast throws.
			if (val.Undefined || val.Nothing)
			{
				for (i = 0; i < attr.Length; i++)
				{
					attr[i].setValue(env, val, true);
				}
			}
			else
			{
				// The list must have at least attr.Length items; extra items are ignored and a
				// shorter list throws on indexing.
				Value[] vl = ((ValueList) val).getValueList();
				
				for (i = 0; i < attr.Length; i++)
				{
					attr[i].setValue(env, vl[i], true);
				}
			}
			return ValueNothing.valueNothing;
		}

	}
}
