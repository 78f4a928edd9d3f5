// The interface unit between external documents (049) and the handlers of special extensions (Excel, Word):
// what the handlers call on a document, and what the manager calls on a handler.
namespace ExternalDocumentInterfaceUnit
{
    public interface IExternalDocument
    {
        string GetTempFile();
        void SetAnythingChanged();
    }

    public interface ISpecialExtensionHandler
    {
        /// <summary>The handled extensions, each enclosed by "|" (e.g. "|.doc|.docx|").</summary>
        string GetExtension();
        void Open(IExternalDocument ExternalDocument);
    }
}

namespace ExternalDocumentInterfaceUnit.Units
{
    public sealed class ExternalDocumentInterfaceUnit { }
}
