/*
 * Does nothing but set up statics. The static constructor forces System's class constructor before
 * calling the empty Initialization. TypeReferences holds one static readonly field for each of
 * seven EStorage types. Nothing assigns those fields, so each keeps its default value.
 */
using Borland.Delphi;

namespace AuditExceptionUnit.Units
{
	public sealed class AuditExceptionUnit
	{
		private static class TypeReferences
		{
			private readonly static EStorageWrongPassword EStorageWrongPassword;

			private readonly static EStorageCheckedOut EStorageCheckedOut;

			private readonly static EStorageSimpleCheckedOut EStorageSimpleCheckedOut;

			private readonly static EStorageWrongApplication EStorageWrongApplication;

			private readonly static EStorageTooNewVersion EStorageTooNewVersion;

			private readonly static EStorageOldVersion EStorageOldVersion;

			private readonly static EStorageDelfCRCMismatch EStorageDelfCRCMismatch;
		}

		static AuditExceptionUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
