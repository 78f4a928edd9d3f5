/*
 * Declares a callback type that receives one TItemMd and returns nothing.
 */
namespace AuditTreeHelperUnit {
    using MvNavigationTreeUnit;
    
    [Borland.Delphi.TUnitNameAttribute("AuditTreeHelperUnit")]
    public delegate void TTreeItemCallback(TItemMd ItemMd);
}
