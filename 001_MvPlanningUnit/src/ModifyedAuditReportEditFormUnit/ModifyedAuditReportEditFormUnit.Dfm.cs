/*
 * Declares the constructors of the modified-audit-report edit form, and makes sure the unit's
 * class constructor has run before the form type is first used.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace ModifyedAuditReportEditFormUnit
{

[Borland.Delphi.TUnitNameAttribute("ModifyedAuditReportEditFormUnit")]
public partial class TModifyedAuditReportEditForm : Borland.Vcl.TForm
{
    public TModifyedAuditReportEditForm(System.ComponentModel.Component AOwner) : base(AOwner) {}
    
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TModifyedAuditReportEditForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) {}
    
    static TModifyedAuditReportEditForm()
    {
        // Runs the unit's static initializer, so it has finished before any form of this type is
        // built.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ModifyedAuditReportEditFormUnit.Units.ModifyedAuditReportEditFormUnit).TypeHandle);
    }
}
}
