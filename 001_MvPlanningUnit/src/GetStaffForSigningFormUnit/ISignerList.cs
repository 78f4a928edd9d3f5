/*
 * Declares a GUID-tagged signer-list interface whose Add takes one TSigner and returns nothing.
 */
namespace GetStaffForSigningFormUnit {
    using System;
    using System.Runtime.InteropServices;
    
    [Borland.Delphi.TUnitNameAttribute("GetStaffForSigningFormUnit")]
    [Guid("AE76ABDF-75D5-4AB3-A9C7-35C0A276E068")]
    public partial interface ISignerList {
        
        void Add(TSigner Signer);
    }
}
