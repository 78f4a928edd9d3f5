// TemplatesUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace TemplatesUnit
{
  partial class TTemplateHandler { public new class Meta : global::TemplatesUnit.TTemplateHandler.hj { public static readonly new Meta Instance = new Meta(); } }
}
