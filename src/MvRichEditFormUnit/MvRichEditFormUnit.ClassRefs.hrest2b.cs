// MvRichEditFormUnit: the field that the class reference jd's static constructor fills (MvCompanyDescriptionViewUnit.prg.cs)
// and that the work-paper and routine frames pass as Self.
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm { partial class jd { public static jd bqf; } }
}
