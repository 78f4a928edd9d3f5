/*
 * Calls a function by two routes: a numbered direct call through ExprFunDirect, and evaluating the
 * function expression in a child Env that holds the argument values. Dbg switches decide which
 * route runs, whether both run and are compared, and whether each route is timed. Arguments are
 * evaluated once in the caller's environment, and the same values feed both routes. Timing goes
 * through three shared static strings: a set call stores the info, and timing_info_output prints
 * it and clears the name.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;
	
	public class ExprFun : Expr
	{
		internal Expr fun;
	    /// <summary>
	    /// Zero means no direct call; the constructor without a number leaves it at zero.
	    /// </summary>
	    internal int funNo = 0;
		internal Expr[] arg;

	    public ExprFun(Expr fun, Expr[] arg)
	    {
	        this.fun = fun;
	        this.arg = arg;
	    }

	    public ExprFun(int funNo, Expr fun, Expr[] arg)
	    {
		    this.funNo = funNo;
	        this.fun = fun;
	        this.arg = arg;
	    }

	    internal static bool firstPopup = true;
	    internal static string timing_info_name;
		internal static string timing_info_old;
		internal static string timing_info_new;

		/// <summary>
		/// Stores the info only when no name is pending or the pending name starts with
		/// function_name; otherwise it prints both names and keeps the earlier state.
		/// </summary>
		public static void timing_info_set_old(string function_name, string info)
		{
			if (timing_info_name == null || timing_info_name.StartsWith(function_name))
			{
				timing_info_name = function_name;
				timing_info_old = info;
			}
			else
				Console.Out.WriteLine("// **timing_info_set_old: nonmatching function names: previous=" + timing_info_name + " this=" + function_name);
		}

		/// <summary>
		/// Same as timing_info_set_old, but it needs an exact name match and fills the second slot.
		/// </summary>
		public static void timing_info_set_new(string function_name, string info)
		{
			if (timing_info_name == null || timing_info_name.Equals(function_name))
			{
				timing_info_name = function_name;
				timing_info_new = info;
			}
			else
				Console.Out.WriteLine("// **timing_info_set_old: nonmatching function names: previous=" + timing_info_name + " this=" + function_name);
		}

		public static void timing_info_output()
		{
			Console.Out.WriteLine("// time " + timing_info_old + " " + timing_info_new + " " + timing_info_name);
			timing_info_name = null;
		}

	    public override Value eval(Env env)
	    {
	    	long timer1 = -1;
            
	    	Value vr1 = null;
	    	// Each argument is evaluated once here, so side effects in argument expressions happen
	    	// a single time even when both routes run.
	    	Value[] vl = new Value[arg.Length];
	    	for (int i = 0; i < arg.Length; i++)
	    		vl[i] = arg[i].eval(env);
	    		
            // The direct call runs only for a positive funNo and only while Dbg.useOnlyOldFun is
            // off.
            if (!Dbg.useOnlyOldFun && funNo > 0)
            {
                if (Dbg.functionTime)
                    timer1 = DateTime.Now.Ticks / 10000;
                try
                {
                    // Any exception leaves null, and the fallback below then takes over.
                    vr1 = ExprFunDirect.eval(funNo, vl);
                }
                catch (Exception)
                {
                    vr1 = null;
                }
                if (Dbg.functionTime)
                    timer1 = DateTime.Now.Ticks / 10000 - timer1;
                if (vr1 == null)
                {
                    // The cast expects fun to be a FunPtr whenever funNo is positive.
                    Console.Out.Write("Function call failed: " + ((FunPtr)fun).name + "(" + funNo + ", ");
                    for (int i = 0; i < arg.Length; i++)
                        Console.Out.Write(vl[i].ToString() + ", ");
                    Console.Out.WriteLine(") = null");
                }
			}
			// The fallback runs when the direct call was skipped or failed, and also after a
			// success when Dbg.compareOldNewFun asks for both.
			if (vr1 == null || Dbg.compareOldNewFun)
			{
				long timeStart = 0;
                long timeEnd = 0;
                // Argument values go in left to right, so argument i is local binding i in the
                // message below.
                Env local_env = new Env(env, false);
                for (int i = 0; i < arg.Length; i++)
					local_env.push(vl[i]);
	    		if (funNo > 0 && Dbg.functionTime)
					timeStart = DateTime.Now.Ticks / 10000;
				Value vr2 = fun.eval(local_env);
				if (funNo > 0 && Dbg.functionTime)
				{
					timeEnd = DateTime.Now.Ticks / 10000;
					timing_info_set_old(((FunPtr)fun).name, "" + (timeEnd - timeStart) + "  " + timer1);
                }
				// A mismatch is only printed; the result of fun.eval is still returned.
				if (vr1 != null && ! vr1.equals(vr2))
                {
                    string estring = "// Function results differ:\n" + 
						"//\tFunPtr.eval() = " + vr2 + "\n" +
                        "//\tExprFunDirect.eval() = " + vr1 + "\n" +
						"// when calling function: " + ((FunPtr)fun).name + "(";
                    for (int i = 0; i < arg.Length; i++)
                        estring += local_env.getLocalBinding(i) + ", ";
                    estring += ")";
                    Console.Out.WriteLine(estring);
                }
	            vr1 = vr2;
			}
            if (funNo > 0 && Dbg.functionTime)
			{
				timing_info_output();
			}
			return vr1;
	    }
	}

} // End of namespace Cyvevia.Engines.Delf.Base
