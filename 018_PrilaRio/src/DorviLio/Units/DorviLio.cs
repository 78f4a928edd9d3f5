/*
 * Holds two parallel lookup tables: the display names of eight systems and their braced GUID
 * identifiers. Both are filled in the class constructor before the System and SysUtils units are
 * forced to initialize and the empty Initialize runs.
 */
namespace DorviLio.Units
{
	using Borland.Delphi;
	using Borland.Vcl.Units;
	using CyveviaSystemTypes;
	using CYVEVIASettingsUnit;
	using VelvoZo;
    
	public sealed class DorviLio
	{
		/// <summary>
		/// Index 0 is the Invalid entry; ZalviNorSystemNames and ZalviNorSystemIds are parallel
		/// arrays of eight entries and must keep the same order.
		/// </summary>
		public static readonly string[] ZalviNorSystemNames;
		/// <summary>
		/// Read by the same index as ZalviNorSystemNames, so index 3 gives the identifier that
		/// belongs to "Revisjon"; the Invalid slot at index 0 carries no identifier.
		/// </summary>
		public static readonly string[] ZalviNorSystemIds;
		static DorviLio()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DorviLio).TypeHandle);
			ZalviNorSystemNames = new string[8] { "Invalid", "Skatt", "Akslutt", "Revisjon", "Dokument", "Analyse", "Byrå", "Konsern" };
			ZalviNorSystemIds = new string[8] { "", "{03401E20-379F-488D-A398-CBC190F0C82B}", "{375871FC-12D4-4CEB-BE0E-22285FADA0D5}", "{9B93F041-114A-4406-9035-49C31FD196A0}", "{FDD4E864-9BF4-4A79-AC5B-6E749CE7AE14}", "{2A26B8DE-E168-4B9C-80B6-BCE6A3AD1F7E}", "{95BE9FD9-0C2E-4847-802F-5A3315F8E16A}", "{71C4CF92-3E71-4CDF-A411-3BBC3117549B}" };
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
