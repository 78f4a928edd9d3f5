// Stand-in for the namespaces of Delphi's XML units (VCL.NET XmlIntf, XmlDoc, XmlDom, Borland.VclXmlRtl) that
// callers name in `using` directives; the classes themselves are in Borland.Vcl.
namespace Borland.Vcl.XmlIntf { internal sealed class UnitMarker { } }
namespace Borland.Vcl.XmlDoc { internal sealed class UnitMarker { } }
namespace Borland.Vcl.XmlDom { internal sealed class UnitMarker { } }
namespace Borland.VclXmlRtl { internal sealed class UnitMarker { } }
namespace Borland.Vcl.XMLDoc { internal sealed class UnitMarker { } }
namespace Borland.Vcl.XMLIntF { internal sealed class UnitMarker { } }
namespace Borland.Vcl.XMLSchema { internal sealed class UnitMarker { } }
namespace Borland.Vcl.Xmldom { internal sealed class UnitMarker { } }
namespace Borland.Vcl.Xmlintf { internal sealed class UnitMarker { } }
namespace Borland.Vcl.Xmlxform { internal sealed class UnitMarker { } }
namespace Borland.Delphi.XmlDoc { internal sealed class UnitMarker { } }
namespace Borland.Delphi.XML { internal sealed class UnitMarker { } }
