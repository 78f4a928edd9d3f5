// SaveTemplateFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace SaveTemplateFormUnit
{
  partial class TSaveTemplateForm { partial class pl { public static pl bwj; } }
}
