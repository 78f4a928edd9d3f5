using AccountVisualRows;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace ARM_RowToAddressFactoryUnit {
	/// <summary>
	/// <para>new</para>
	/// </summary>
	[TUnitName("ARM_RowToAddressFactoryUnit")]
	public delegate AccountVisualRows.TVisualRowManager TOnGetVisualRowManager();
}
