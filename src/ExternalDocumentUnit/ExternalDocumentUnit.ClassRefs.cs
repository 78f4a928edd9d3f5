// ExternalDocumentUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace ExternalDocumentUnit
{
  partial class TExternalDocumentManager { public static class DocumentManagerClassRef { public static f Instance => f.au; } public static class MetaTExternalDocumentManager { public static f Instance => f.au; } }
}
