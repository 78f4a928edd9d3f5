// Class references (metaclasses) of 049's classes that their callers pass as `X.Exec` to class methods.
using Borland.Delphi;

namespace ExternalDocumentViewDocumentsFrameUnit
{
    public partial class TExternalDocumentViewFrameSettings
    {
        public class t : __na21253d601aa31a4612b438b { public t() { FInstanceTypeHandle = typeof(TExternalDocumentViewFrameSettings).TypeHandle; } }
        public static readonly t Exec = new t();
    }
}

namespace ExternalDocumentAddFileFormUnit
{
    public partial class TExternalDocumentAddFileForm { public static readonly MetaClass Exec = new MetaClass { FInstanceTypeHandle = typeof(TExternalDocumentAddFileForm).TypeHandle }; }
}

namespace ExternalDocumentEditEmbeddedDocumentFormUnit
{
    public partial class TExternalDocumentEditEmbeddedDocumentForm { public static readonly MetaClass Exec = new MetaClass { FInstanceTypeHandle = typeof(TExternalDocumentEditEmbeddedDocumentForm).TypeHandle }; }
}

namespace ExternalDocumentEditLinkedDocumentFormUnit
{
    public partial class TExternalDocumentEditLinkedDocumentForm { public static readonly MetaClass Exec = new MetaClass { FInstanceTypeHandle = typeof(TExternalDocumentEditLinkedDocumentForm).TypeHandle }; }
}

// The unit classes (unit initialisation anchors) of 049's dialog and frame units, which hold no initialisation.
namespace ExternalDocumentViewDocumentsFrameUnit.Units { public sealed class ExternalDocumentViewDocumentsFrameUnit { } }
namespace ExternalDocumentsOverviewFormUnit.Units { public sealed class ExternalDocumentsOverviewFormUnit { } }
namespace ExternalDocumentEditEmbeddedDocumentFormUnit.Units { public sealed class ExternalDocumentEditEmbeddedDocumentFormUnit { } }
namespace ExternalDocumentEditLinkedDocumentFormUnit.Units { public sealed class ExternalDocumentEditLinkedDocumentFormUnit { } }

// The fields that the frame's and the debug form's method halves use and do not declare: the shown manager
// and the debug form's controls (its .dfm components).
namespace ExternalDocumentViewDocumentsFrameUnit
{
    public partial class TExternalDocumentViewFrame { internal ExternalDocumentUnit.TExternalDocumentManager ExternalDocumentManager; }
}
namespace ExternalDocumentDebugUnit
{
    public partial class TExternalDocumentForm
    {
        public Borland.Vcl.TListBox ListBox; public Borland.Vcl.TMemo MetaDataEdit; public Borland.Vcl.TImage Image, SmallImage;
        public Borland.Vcl.TButton OpenButton, PrintButton;
        internal ExternalDocumentUnit.TExternalDocumentManager ExternalDocumentManager;
    }
}
