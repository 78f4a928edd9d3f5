// ReRowManagerDocumentUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace ReRowManagerDocumentUnit
{
  partial class TReRowManagerModel { partial class MetaTReRowManagerModel { public static MetaTReRowManagerModel boy; } }
}
