using System;

namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Action: send
	/// </summary>
	public class ActionSend:Action
	{
        /// <summary>
        /// Exactly one target is used: entryPoint if set, else entryAttr, else the root; each
        /// constructor sets only one of them.
        /// </summary>
        internal Section entryPoint;
        internal AttrRef entryAttr; //If entryPoint != null. 
		internal string eventName;
		internal Expr[] arg;
		
		/// <summary>
		/// Create a new ActionSend(Expr entry, string eventName, Expr arg) Expr.
		/// e.g. arg "arg1" eventName send droot do "arg2"
		/// etc.
		/// </summary>
		/// <param name="entryAttr">The entry point. </param>
		/// <param name="eventName">The event name.</param>
		/// <param name="arg">The event args.</param>
		public ActionSend(AttrRef entryAttr, string eventName, Expr[] arg)
		{
            this.entryAttr = entryAttr;
			this.eventName = eventName;
			this.arg = arg;
		}

        /// <summary>
        /// Create a new ActionSend(Expr entryPoint, string eventName, Expr arg) Expr.
        /// e.g. arg "arg1" eventName send droot do "arg2"
        /// etc.
        /// </summary>
        /// <param name="entryPoint">The entry point. </param>
        /// <param name="eventName">The event name.</param>
        /// <param name="arg">The event args.</param>
        public ActionSend(Section entryPoint, string eventName, Expr[] arg)
        {
            this.entryPoint = entryPoint;
            this.eventName = eventName;
            this.arg = arg;
        }


        /// <summary>
		/// Evaluate this action send expression in the given environment and return Nothing, after having sent the event.
		/// New event params are evaluated in the new environment.
		/// </summary>
		/// <param name="env">The environment to evaluate in.</param>
		/// <returns>Value.Nothing.</returns>
		public override Value eval(Env env)
		{
            //Compute: (x1,...,xn)
            Env newEnv = new Env(env);
            // Built only for the debug output and left empty when action debugging is off.
            string debugParamList = "";
            // The new environment starts with no local bindings, so the pushed arguments take
            // binding slots 0 to n-1.
            newEnv.clearLocalBindings();
            for (int i = 0; i < arg.Length; i++)
            {
                // Arguments are evaluated in the sender's environment, in order, and bound in the
                // new one.
                newEnv.push(arg[i].eval(env));
                if (Dbg.action) debugParamList = debugParamList + ((i > 0) ? "," : "") + newEnv.getLocalBinding(i);
            }
            if (Dbg.action) Console.Out.WriteLine(Dbg.TimerStr + "ActionSend: \"" + eventName + "(" + debugParamList + ")\"");
            if (entryPoint != null)
            {
                entryPoint.injectEvent(env, newEnv, eventName);
            }
            else
                if (entryAttr != null)
                {
                    entryAttr.injectEvent(env, newEnv, eventName);
                }
                else
                {
                    // With no explicit target the event goes to the root; this call alone passes
                    // an extra true flag.
                    DomKnow.droot.injectEvent(env, newEnv, eventName, true);
                }
			return ValueNothing.valueNothing;
		}
	}
}
