// MvNavigationTreeUnit: the constructors the tree items inherit in Delphi (TMd's by id, by id and caption, empty;
// TItemMd's by caption and guid) that derived classes and the metaclasses call, and TReportToWp's own.
using System.Runtime.InteropServices;
namespace MvNavigationTreeUnit
{
  partial class TItemMd
  {
    public TItemMd([In] string Id) : base(Id) { }
    public TItemMd([In] string Id, [In] string Caption) : base(Id, Caption) { }
    public TItemMd() { }
  }
  partial class TMvFormItemMd
  {
    public TMvFormItemMd([In] string Caption, string Guid, bool IsMenu = false, bool IsDefault = false, bool Signable = true, TVisible IsManuallyChecked = TVisible.vsNotSet)
      : base(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked) { }
    public TMvFormItemMd([In] string Caption, [In] string ActiveStageStr, string Guid, bool IsMenu = false, bool IsDefault = false, bool Signable = true, TVisible IsManuallyChecked = TVisible.vsNotSet)
      : base(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked) { }
    public TMvFormItemMd([In] string Id) : base(Id) { }
    public TMvFormItemMd([In] string Id, [In] string Caption) : base(Id, Caption) { }
    public TMvFormItemMd() { }
  }
  partial class TExternalItemMd
  {
    // the metaclass's factories name the constructors by their marker types afe..afh: link, external file, reference, url
    public TExternalItemMd(string LinkedFilePath, string ACaption, afe Marker) : this(LinkedFilePath, ACaption, TLinkTag.Default) { }
    public TExternalItemMd(string FilePath, string ACaption, aff Marker) : this(FilePath, ACaption, TExternalFileTag.Default) { }
    public TExternalItemMd(string UniqueId, string ACaption, afg Marker) : this(UniqueId, ACaption, TReferenceTag.Default) { }
    public TExternalItemMd(string Url, string ACaption, afh Marker) : this(Url, ACaption, TUrlTag.Default) { }
  }
  // TWorkpaperItemMd's class reference under the name its XML read casts to
  partial class TWorkpaperItemMd { public class hw : MetaTWorkpaperItemMd { } }
  partial class TReportToWp
  {
    /// <summary>A link to the report ReportId; its id is the report's name.</summary>
    public TReportToWp(TReportId ReportId) : base(TReportIdToString(ReportId)) { FReportId = ReportId; }
    /// <summary>Reads the report id: the number older files wrote (bci), else the name ToXmlElement writes.</summary>
    public TReportToWp(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
      : base(ModelElement, FileVersion, Options)
    {
      var Frame = new bn { ModelElement = ModelElement };
      if (!bci(ref Frame, this))
        FReportId = StringToTReportId(MvModelUnit.TMd.ChildTextValue(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as ro, ModelElement, "report-id"));
    }
  }
}
