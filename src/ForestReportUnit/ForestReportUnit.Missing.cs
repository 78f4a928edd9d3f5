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
namespace ForestPrnblUnit.Units
{
  internal struct TRowHeightScaleFactor { public ReportTypesUnit.TRowSpacing RowSpacing; }
}
// Class methods called with the class as Self (the methods don't read it).
namespace ForestReportUnit { partial class TForestReport { public static class fd { public static readonly TForestReport so = null; } } }
