/*
 * Stores a module name and two boolean flags given to the constructor; Free releases the object
 * through TObjectHelper.
 */
using Borland.Delphi;

namespace ModuleInfoUnit
{
internal partial class TModuleOn
{
	public string FModuleName;
	public bool FModuleOn;
	public bool FDocInsideModule;
	public TModuleOn(string ModuleName, bool ModuleOn, bool DocInsideModule)
	{
		FModuleName = ModuleName;
		FModuleOn = ModuleOn;
		FDocInsideModule = DocInsideModule;
	}
	public void Free()
	{
		TObjectHelper.Free(this);
	}
}
}
