// TemplateGuideFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace TemplateGuideFormUnit
{
  partial class TConvObj { partial class pu { public static pu bws; } }
  partial class TTemplateGuideForm { partial class pp { public static pp bwn; } }
}
