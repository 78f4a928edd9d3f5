/*
 * Declares a value type holding a storage unit, and a partial interface that carries a fixed Guid
 * and declares UpdateApplicationConnections.
 */
namespace MvRoutineDescriptionUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using BaseAppStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvRoutineDescriptionUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct AppStorageContext
	{
		public TBaseAppStorageUnit AppStorageUnit;
	}
	[Guid("523AFA12-D20F-4FA8-81A8-61AC95EA821C")]
	[TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial interface IApplicationProcessList
	{
		void UpdateApplicationConnections();
	}
}
