// MvRichEditFormUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm { public static Meta ClassRef => MetaTMvRichEditForm.Instance; }
}
