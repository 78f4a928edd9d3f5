/*
 * Declares two byte account commands: add at 0 and modify at 1.
 */
namespace COAInfoFormUnit {
    [Borland.Delphi.TUnitNameAttribute("COAInfoFormUnit")]
    public enum TAccountCommand : byte {
        
        acAdd,
        
        acModify,
    }
}
