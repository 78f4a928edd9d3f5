namespace MenuBarGeneratorInterfaceUnit
{
	using Borland.Delphi;

	/// <summary>
	/// Interface part of Delphi unit 'MenuBarGeneratorInterfaceUnit'
	/// </summary>
	[TUnitNameAttribute("MenuBarGeneratorInterfaceUnit")]
	public interface IMenuBarGenerator
	{
		void GenerateMenuFromRootItem();
		/// <summary>
		/// Clears what GenerateMenuFromRootItem built, so a menu can be built again without
		/// duplicates.
		/// </summary>
		void ClearGeneratedMenu();
	}
}
