// AuditFormMdUnit (001): HardCodedFormId and GroupString called on a form model (Self.HardCodedFormId() in Delphi calls the
// class method through the object's class): the model's own class reference answers.
namespace AuditFormMdUnit
{
  partial class TAuditFormMd
  {
    public string HardCodedFormId() => ((gb)Borland.Delphi.TObjectHelper.ClassType(this)).HardCodedFormId();
    public string GroupString() => ((gb)Borland.Delphi.TObjectHelper.ClassType(this)).GroupString();
  }
}
