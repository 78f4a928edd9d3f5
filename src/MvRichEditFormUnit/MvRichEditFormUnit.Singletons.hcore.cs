// MvRichEditFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvRichEditFormUnit { partial class TMvRichEditForm { partial class jd { internal static jd bqf; } } }
