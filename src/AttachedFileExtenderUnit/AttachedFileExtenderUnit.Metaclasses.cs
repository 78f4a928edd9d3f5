// AttachedFileExtenderUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AttachedFileExtenderUnit { partial class TAttachedFile { public partial class aer : Borland.Delphi.__na21253d601aa31a4612b438b { public aer() { FInstanceTypeHandle = typeof(TAttachedFile).TypeHandle; } } } }
namespace AttachedFileExtenderUnit { partial class TAttachedFile { public partial class aes : Borland.Delphi.__na21253d601aa31a4612b438b { public aes() { FInstanceTypeHandle = typeof(TAttachedFile).TypeHandle; } } } }
namespace AttachedFileExtenderUnit { partial class TAttachedFile { public partial class aet : Borland.Delphi.__na21253d601aa31a4612b438b { public aet() { FInstanceTypeHandle = typeof(TAttachedFile).TypeHandle; } } } }
namespace AttachedFileExtenderUnit { partial class TAttachedFile { public partial class aeu : Borland.Delphi.__na21253d601aa31a4612b438b { public aeu() { FInstanceTypeHandle = typeof(TAttachedFile).TypeHandle; } } } }
namespace AttachedFileExtenderUnit { partial class TAttachedFile { public partial class aev : Borland.Delphi.__na21253d601aa31a4612b438b { public aev() { FInstanceTypeHandle = typeof(TAttachedFile).TypeHandle; } } } }
namespace AttachedFileExtenderUnit { partial class TTAttachedFilesExtenderFactory { public partial class ClassRef : Borland.Delphi.__na21253d601aa31a4612b438b { public ClassRef() { FInstanceTypeHandle = typeof(TTAttachedFilesExtenderFactory).TypeHandle; } } } }
