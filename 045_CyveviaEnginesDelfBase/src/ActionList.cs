using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Action: action list
	/// Used to have multiple sequential actions in a section's body.
	/// </summary>
	public class ActionList:Action
	{
		/// <summary>
		/// Entries are evaluated in array order and their results are dropped, so each entry acts
		/// only through side effects.
		/// </summary>
		internal Expr[] action;
		
		/// <summary>
		/// Create a new list of actions with a given Expr array.
		/// </summary>
		/// <param name="action">A Expr array with actions to execute.</param>
		public ActionList(Expr[] action)
		{
			this.action = action;
		}
		
		/// <summary>Evaluate each of the actions in order.
		/// Value.Nothing is returned.
		/// </summary>
		/// <param name="env">The environment to evaluate in.</param>
		/// <returns>Value.Nothing.</returns>
		public override Value eval(Env env)
		{
			// An exception from one action, such as UndoException, stops the list and the later
			// actions never run.
			for (int i = 0; i < action.Length; i++)
			{
				action[i].eval(env);
			}
			return ValueNothing.valueNothing;
		}

	}
}
