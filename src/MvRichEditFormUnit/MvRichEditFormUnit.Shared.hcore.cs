// MvRichEditFormUnit (001): the shared instance that the class reference's class constructor sets.
namespace MvRichEditFormUnit { partial class TMvRichEditForm { partial class jd { internal static jd bqf; } } }
