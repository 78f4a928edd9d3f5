/*
 * Declares three byte module states, off, normal and on, as 0, 1 and 2.
 */
namespace DebugModuleActivationUnit {
    [Borland.Delphi.TUnitNameAttribute("DebugModuleActivationUnit")]
    public enum TDebugModuleState : byte {
        
        dmsOff,
        
        dmsNormal,
        
        dmsOn,
    }
}
