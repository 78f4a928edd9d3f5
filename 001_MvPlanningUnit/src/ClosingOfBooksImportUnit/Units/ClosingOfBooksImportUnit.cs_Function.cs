/*
 * Makes sure six units' static initializers have run, in the listed order, before
 * ClosingOfBooksImportUnit is used, and then calls cvw. The first call names this class itself and
 * returns at once, because its own initializer is already in progress.
 */
namespace ClosingOfBooksImportUnit.Units;

using static global::System.Runtime.CompilerServices.RuntimeHelpers;
using Borland.Delphi;
using Borland.Delphi.Units;

public sealed class ClosingOfBooksImportUnit
{
	private static class anr
	{
		private static TStorageReadClosingOfBooks TStorageReadClosingOfBooks;
	}
	static ClosingOfBooksImportUnit()
	{
		RunClassConstructor(typeof(ClosingOfBooksImportUnit).TypeHandle);
		RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
		RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
		RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		cvw();
	}
	public static void cvw()
	{
	}
}
