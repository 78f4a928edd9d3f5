// 040_AlreVia: a marker interface and the locals records that the first commit names without declaring.
namespace FormLayoutUnit
{
  /// <summary>A report that stores its layouts in a file archive (TFormLayout).</summary>
  public interface IFileArchivableReport { }
}
namespace AlreVia
{
  // The locals that TPrnTextObj.Draw and TRowObj.Draw hand to their nested DrawFrame routines.
  internal struct TDrawContext { public Borland.Vcl.TCanvas aCanvas; public Borland.Vcl.TRect R; }
  internal struct h { public Borland.Vcl.TCanvas aCanvas; public ushort aPage; }
}
