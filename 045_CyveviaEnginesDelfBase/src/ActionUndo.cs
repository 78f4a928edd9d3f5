using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Action that undoes one step.
	/// </summary>
	public class ActionUndo:Action
	{
		public ActionUndo()
		{
		}
		
		/// <summary>
		/// Undo is signalled by an exception, so the actions in the list after this one are
		/// skipped.
		/// </summary>
		public override Value eval(Env env)
		{
			throw new UndoException();
		}

	}
}
