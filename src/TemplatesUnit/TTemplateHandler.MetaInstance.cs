// TemplatesUnit (001): TTemplateHandler's class reference (hj.bop) under the name the audit step template unit uses (Meta.Instance).
namespace TemplatesUnit
{
  partial class TTemplateHandler { public static class Meta { public static hj Instance => hj.bop; } }
}
