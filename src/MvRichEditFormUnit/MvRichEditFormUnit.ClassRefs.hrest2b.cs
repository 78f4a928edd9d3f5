// MvRichEditFormUnit: the class reference under the obfuscated name (jd.bqf) that the work-paper and routine frames use.
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm { public static class jd { public static readonly Meta bqf = MetaTMvRichEditForm.Instance; } }
}
