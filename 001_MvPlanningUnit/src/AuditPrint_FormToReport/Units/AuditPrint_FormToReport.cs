/*
 * Does only static setup: it forces System's class constructor before the empty Initialization,
 * and it keeps a never-assigned IReports field in TypeReferences.
 */
using Borland.Delphi;

namespace AuditPrint_FormToReport.Units
{
	public sealed class AuditPrint_FormToReport
	{
		private static class TypeReferences
		{
			private readonly static IReports IReports;
		}

		static AuditPrint_FormToReport()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
