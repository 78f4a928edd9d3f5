// Stand-in for the chart engine assemblies GraphComponentAssembly (GraphComponent, the IGraphComponent that
// 073's GraphFactory hands to GraphModule) and GraphViewer. It keeps the data it is given and renders a plain
// white chart area of the carrier's size: files get a real BMP/PNG image, the dialog shows nothing.
using System.Drawing;
using System.Drawing.Imaging;
using GraphDotNetImplementationAssembly;

namespace GraphComponentAssembly
{
  public class GraphComponent : IGraphComponent
  {
    GraphDataCarrier FData;
    public void SetData(GraphDataCarrier dataCarrier) { FData = dataCarrier; }
    Bitmap Render() { var b = new Bitmap(640, 480); using (var g = Graphics.FromImage(b)) g.Clear(Color.White); return b; }
    public bool GetChartAsFile(string fileName, GraphFileFormat fileFormat)
    {
      using (var b = Render()) b.Save(fileName, fileFormat == GraphFileFormat.Bmp ? ImageFormat.Bmp : ImageFormat.Png);
      return true;
    }
    public object GetChartAsCanvas() { return null; }
    public object GetChartAsImageObject() { return Render(); }
    public void ShowGraphAsDlg() { }
  }
}

namespace GraphViewer
{
  /// <summary>The viewer assembly's namespace (073 imports it; nothing in it is called).</summary>
  internal static class GraphViewerNamespace { }
}
