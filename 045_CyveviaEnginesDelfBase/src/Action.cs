using System;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	///  Actions can be evaluated with respect to an environment.
	/// </summary>
	public abstract class Action:Expr
	{
	}
}
