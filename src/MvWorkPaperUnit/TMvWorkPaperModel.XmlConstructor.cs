// MvWorkPaperUnit (001): the XML constructor with the file-version mode that the class reference's factory passes on.
namespace MvWorkPaperUnit
{
  partial class TMvWorkPaperModel
  {
    public TMvWorkPaperModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode) : base(ModelElement, FileVersion, FileVersionMode) { }
  }
}
