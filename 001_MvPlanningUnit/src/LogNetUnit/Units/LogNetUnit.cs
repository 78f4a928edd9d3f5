/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps default-valued TLogLevel, TLogType, ILog and TLog fields.
 */
namespace LogNetUnit.Units
{
	public sealed class LogNetUnit
	{
		private static class TypeReferences
		{
			private readonly static TLogLevel TLogLevel;

			private readonly static TLogType TLogType;

			private readonly static ILog ILog;

			private readonly static TLog TLog;
		}

		static LogNetUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
