/*
 * Forwards evaluation to the expression in funPtr, which must be set first. With Dbg.function it
 * also prints the call's local bindings and the result, and with Dbg.verbose it prints the call
 * before evaluating.
 */
namespace Cyvevia.Engines.Delf.Base {
	using System;
	public class FunPtr:
	Expr {
		public Expr funPtr;
		public string name;
		public FunPtr(string name) {
			this.name = ToString();
			this.name = name;
		}
		public override Value eval (Env env) {
			if (Dbg.function) {
				int i;
				if(Dbg.verbose) {
					Console.Out.Write("Function.eval calling:  " + name + '(');
					for (i = 0; i < env.NumberOfLocalBindings; i++)
						Console.Out.Write((i > 0 ? ", " : " ") + env.getLocalBinding(i));
					Console.Out.WriteLine(" )");
				}
				// Evaluates once and keeps the result, so the trace can print the same value that
				// is returned.
				Value res = funPtr.eval(env);
				Console.Out.Write("Function.eval  " + name + '(');
				for (i=0; i<env.NumberOfLocalBindings; i++)
					Console.Out.Write((i > 0 ? ", " : " ") + env.getLocalBinding(i));
				Console.Out.WriteLine(" ) = " + res);
				return res;
			} else
				return funPtr.eval(env);
		}
	} // End of FunPtr
}
