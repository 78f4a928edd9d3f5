/*
 * String keys for the max, medium and min levels plus an apta-isa key, with a startup hook run
 * from the static constructor.
 */
namespace MideTec.Units
{
	public sealed class MideTec
	{
		public const string AptaMax = "max";
		public const string AptaMedel = "medium";
		public const string AptaMin = "min";
		public const string CAptaIsa = "apta-isa";

		static MideTec()
		{
			// This runs once; reading the consts does not trigger it, but the first call to the
			// hook does.
			RunIsaStartupHook();
		}

		public static void RunIsaStartupHook()
		{
		}

		private static class AptaIsaFormHolder
		{
			private static TTellanexISAForm Form;
		}
	}
}
