/*
 * Declares callbacks for module-active, module-hiding and demo checks, plus a two-value engine
 * enum.
 */
using Borland.Delphi;

namespace ContentManagerUnit {

public delegate bool TIsModuleActiveEvent(int Module);

/// <summary>
/// Level and HideNode are by reference, so handlers can change both.
/// </summary>
public delegate bool TIsHideModuleEvent(TFileObj Obj,
	ref int Level,
	ref bool HideNode);

public delegate bool TIsDemoEvent();

public enum TEngineType : byte 
{
	etDC, 
	etQ
};

} // namespace ContentManagerUnit
