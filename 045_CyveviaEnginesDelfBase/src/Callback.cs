/*
 * Holds three static delegate slots that the host fills in, and three dispatchers that forward one
 * argument to the matching slot and return its result; a dispatcher throws when its slot is still
 * null, so each handler must be assigned before its first call.
 */
using System;

namespace Cyvevia.Engines.Delf.Base
{

	/// <summary>
	/// This is a "delegate" class inserted by DelfDef when building without
	/// a graphical interface (ManipLib).
	/// </summary>
	public class Callback
	{
		public delegate BArg BCallback(BArg a);
		public delegate Arg SCallback(Arg a);
		public delegate string VersionCallback();
		public static SCallback OnDoCallback;
		public static BCallback OnDoBCallback;
		public static BCallback OnDoConvCallback;

		public static Arg doCallback(Arg a)
		{
			if (OnDoCallback != null)
				return OnDoCallback(a);
			else
				throw new System.Exception("doCallback(Arg a): Callback not registred.");
		}

		public static BArg doBCallback(BArg a)
		{
			if (OnDoBCallback != null)
				return OnDoBCallback(a);
			else
				throw new System.Exception("doBCallback(BArg a): Callback not registred.");
		}

		public static BArg doConvCallback(BArg a)
		{
			if (OnDoConvCallback != null)
				return OnDoConvCallback(a);
			else
				throw new System.Exception("doConvCallback(BArg a): Callback not registred.");
		}
	}
}
