using PreNetWordProcessorModelReadEntryUnit;
using WordProcessorTypes;
using Xunit;

namespace Tests
{
  /// <summary>Part 064: the read entry of pre-.NET word-processor documents.</summary>
  public class PreNetWordProcessorTests
  {
    // HighEdit sources (the three kinds from the FE document on) have no RTF stream of their own
    [Fact]
    public void HighEditKindsAreTheThreeFromTheFeDocument()
    {
      Assert.False(TWordProcessorModelReadEntry_PreNet.IsHighEditSource(null, TWPDocumentKind.dkNormal));
      Assert.True(TWordProcessorModelReadEntry_PreNet.IsHighEditSource(null, TWPDocumentKind.dkFEDocument));
      Assert.True(TWordProcessorModelReadEntry_PreNet.IsHighEditSource(null, TWPDocumentKind.dkDCDocument));
      Assert.False(TWordProcessorModelReadEntry_PreNet.IsHighEditSource(null, TWPDocumentKind.dkDGDocument));
    }
  }
}
