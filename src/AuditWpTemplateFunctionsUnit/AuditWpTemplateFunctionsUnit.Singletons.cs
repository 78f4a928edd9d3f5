// AuditWpTemplateFunctionsUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditWpTemplateFunctionsUnit { partial class TWpTemplateItem { partial class pr { internal static pr bwp; } } }
