/*
 * String keys for the max, medium and min levels plus an apta key, with a startup hook run from
 * the static constructor.
 */
namespace ZalteVan.Units
{
	public sealed class ZalteVan
	{
		public const string AptaMax = "max";
		public const string AptaMedel = "medium";
		public const string AptaMin = "min";
		public const string Capta = "apta";

		static ZalteVan()
		{
			// This runs once per type, and const reads never trigger it.
			RunStartupHook();
		}

		public static void RunStartupHook()
		{
		}

		private static class AptaFormHolder
		{
			private static TAptaForm Form;
		}
	}
}
