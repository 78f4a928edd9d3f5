// placeholder, replaced at merge: namespaces of Borland.Delphi / VCL.NET that 007's files name in `using` lines (core and vcl declare them)
namespace Borland.Delphi.ExportNamespace { internal static class _PcMarker { } }
namespace Borland.Delphi.ObjPas { internal static class _PcMarker { } }
namespace Borland.Vcl.StdCtrls { internal static class _PcMarker { } }
namespace Borland.Vcl.Controls { internal static class _PcMarker { } }
namespace Borland.Vcl.Forms { internal static class _PcMarker { } }
namespace Borland.Vcl.Graphics { internal static class _PcMarker { } }
namespace Borland.Vcl.ExtCtrls { internal static class _PcMarker { } }
namespace Borland.Vcl.ComCtrls { internal static class _PcMarker { } }
namespace Borland.Vcl.Grids { internal static class _PcMarker { } }
// unit classes (winunits/vcl own them) whose class constructors 007's unit initialisers run
namespace Borland.Vcl.Units
{
  // Windows: pa.cs declares it; HiWord (007 DelfFormsUnit) added there
  public static partial class Messages { }
  public static partial class Dialogs { }
}
