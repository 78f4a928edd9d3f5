/*
 * Declares two callback types that take a TAuditFormMd form; the second also passes an untyped
 * object parameter.
 */
namespace AuditFormHelperUnit {
    using AuditFormMdUnit;
    
    [Borland.Delphi.TUnitNameAttribute("AuditFormHelperUnit")]
    public delegate void TFormCallback(TAuditFormMd Form);
    
    [Borland.Delphi.TUnitNameAttribute("AuditFormHelperUnit")]
    public delegate void TFormParamCallback(TAuditFormMd Form, object Param);
}
