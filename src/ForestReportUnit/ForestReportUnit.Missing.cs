// ForestReportUnit: the metadata list interface that TForestManager2.GetFormMetadata returns and
// TForestMetadataList implements (named, not declared, in the first commit).
namespace ForestReportUnit
{
  public interface IForestMetadataList
  {
    TMetaDataItem2 this[int I] { get; }
    int Count { get; }
    void Add(TMetaDataItem2 MetaData);
  }
}
namespace FormLayoutUnit
{
  /// <summary>A report that stores its layouts in a file archive (TFormLayout).</summary>
  public interface IFileArchivableReport { }
}
namespace ForestPrnblUnit.Units
{
  internal struct TRowHeightScaleFactor { public ReportTypesUnit.TRowSpacing RowSpacing; }
}
namespace AlreVia
{
  // The locals that TPrnTextObj.Draw and TRowObj.Draw hand to their nested DrawFrame routines.
  internal struct TDrawContext { public Borland.Vcl.TCanvas aCanvas; public Borland.Vcl.TRect R; }
  internal struct h { public Borland.Vcl.TCanvas aCanvas; public ushort aPage; }
}
