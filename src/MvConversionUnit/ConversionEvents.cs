// 015 MvConversionUnit: TConversionManager's event types (missing from the first commit; written from its callers).
using Borland.Vcl;
using MvModelUnit;

namespace MvConversionUnit
{
  /// <summary>Returns true when the handler has dealt with the unknown conversion tag.</summary>
  public delegate bool TOnConversionTag(object Sender, TModelManager Data, IXMLNode Node);
  public delegate void TOnAdditionalConversion(object Sender, TModelManager Data, string FromVersion, string ToVersion);
}

namespace MvConversionUnit
{
  /// <summary>TConversionManager's fields and its "pastetext" command (the first commit names them without declaring them).</summary>
  public partial class TConversionManager
  {
    internal string FBaseAddress;
    internal TObjectList FCnvList;
    internal TOnConversionTag FOnConversionTag;
    internal TOnAdditionalConversion FOnAdditionalConversion;
    internal bool Disposed_;
    internal static MetaTConversionManager ev;
    /// <summary>Appends the text of the model at "id" to the text model at "dest" (both under the base address).</summary>
    internal void PasteText(TModelManager Data, IXMLNode Node)
    {
      IXMLNode IdElement = Node.GetChildNodes().FindNode("id"), DestElement = Node.GetChildNodes().FindNode("dest");
      if (IdElement == null || DestElement == null) return;
      TFldMd Source = Data.GetModelWithAddress(new TAddress(FBaseAddress, IdElement.GetText(), 0)) as TFldMd;
      TStrMd Dest = Data.GetModelWithAddress(new TAddress(FBaseAddress, DestElement.GetText(), 0)) as TStrMd;
      if (Source != null && Dest != null) Dest.Value = Dest.Value + Source.ToString("");
    }
  }
}
