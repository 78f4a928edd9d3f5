/*
 * An expression node that guards a list of actions. eval runs the actions in array order only when
 * the guard yields a defined, non-nothing value whose Int is not 0. It always returns the nothing
 * value, so its result carries no information beyond the actions' effects. The shorter
 * constructors pack one to three actions into the array.
 */
namespace Cyvevia.Engines.Delf.Base
{
	public class Restriction:Expr
	{
		internal Expr guard;
		internal Expr[] actionList;
		public Restriction(Expr guard, Expr[] actionList)
		{
			this.guard = guard;
			this.actionList = actionList;
		}
		public Restriction(Expr guard, Expr action)
		{
			this.guard = guard;
			this.actionList = new Expr[1];
			this.actionList[0] = action;
		}
		public Restriction(Expr guard, Expr a0, Expr a1)
		{
			this.guard = guard;
			this.actionList = new Expr[2];
			this.actionList[0] = a0;
			this.actionList[1] = a1;
		}
		public Restriction(Expr guard, Expr a0, Expr a1, Expr a2)
		{
			this.guard = guard;
			this.actionList = new Expr[3];
			this.actionList[0] = a0;
			this.actionList[1] = a1;
			this.actionList[2] = a2;
		}
		public override Value eval(Env env)
		{
			// When the global Section.evalStopped flag is set, neither the guard nor any action is
			// evaluated.
			if (Section.evalStopped)
				return ValueNothing.valueNothing;
			Value guardVal = guard.eval(env);
			if (guardVal.Undefined || guardVal.Nothing || guardVal.Int == 0)
			{
				return ValueNothing.valueNothing;
			}
			else
			{
                if (Dbg.restriction) System.Console.Out.WriteLine(Dbg.TimerStr+"Restriction triggered");
				for (int i = 0; i < actionList.Length; i++)
				{
					// Each action's own result is discarded.
					actionList[i].eval(env);
				}
				return ValueNothing.valueNothing;
			}
		}
	}
}
