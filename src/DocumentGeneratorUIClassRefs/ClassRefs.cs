// 022's class references (Delphi "class of" types) that its frames' GetFrame class methods take as Self and no file
// declares; and the frame and form classes its unit classes list whose own files are not in the repository
// (TImportGroupFrame, TTOCFrame, TNodeSettingsForm): declared with nothing more than their callers name.
using Borland.Delphi;
using Borland.Vcl;

namespace DocumentInfoFrameUnit { public class p : __na21253d601aa31a4612b438b { public p() : base(typeof(TDocumentInfoFrame)) { } } }
namespace ExternalGroupFrameUnit { public class r : __na21253d601aa31a4612b438b { public r() : base(typeof(TExternalGroupFrame)) { } } }
namespace FooterGroupFrameUnit { public class q : __na21253d601aa31a4612b438b { public q() : base(typeof(TFooterGroupFrame)) { } } }
namespace GroupFrameUnit { public class t : __na21253d601aa31a4612b438b { public t() : base(typeof(TGroupFrame)) { } } }
namespace HeaderGroupFrameUnit { public class s : __na21253d601aa31a4612b438b { public s() : base(typeof(THeaderGroupFrame)) { } } }
namespace HeadFootGroupFrameUnit { public partial class THeadFootGroupFrame { public class o : __na21253d601aa31a4612b438b { public o() : base(typeof(THeadFootGroupFrame)) { } } } }
namespace WpToolOCXFrameUnit { public partial class TWpToolOCXFrame { public class g : __na21253d601aa31a4612b438b { public g() : base(typeof(TWpToolOCXFrame)) { } } } }
namespace XmlTableOCXFrameUnit { public partial class TXmlTableOCXFrame { public class TMetaClass : __na21253d601aa31a4612b438b { public TMetaClass() : base(typeof(TXmlTableOCXFrame)) { } } } }
namespace ImportGroupFrameUnit { public class TImportGroupFrame : TFrame { public TImportGroupFrame(System.ComponentModel.Component AOwner) : base(AOwner) { } } }
namespace TOCFrameUnit { public class TTOCFrame : TFrame { public TTOCFrame(System.ComponentModel.Component AOwner) : base(AOwner) { } } }
namespace NodeSettingsFormUnit { public class TNodeSettingsForm : TForm { public TNodeSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner) { } } }
