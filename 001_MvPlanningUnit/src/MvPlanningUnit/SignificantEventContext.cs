namespace MvPlanningUnit
{
	using System.Runtime.InteropServices;
	using BaseAppStorageUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MvPlanningUnit'
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct SignificantEventContext
	{
		/// <summary>
		/// Pairs the storage unit with the text block of a significant event.
		/// </summary>
		public TBaseAppStorageUnit AppStorageUnit;
		public string SignificantEventTextBlock;
	}
}
