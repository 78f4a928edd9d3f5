/*
 * Contract for a chart renderer. GraphModule calls SetData before each of the output members.
 */
namespace GraphDotNetImplementationAssembly
{
    public interface IGraphComponent
    {
        void SetData(GraphDataCarrier dataCarrier);

        bool GetChartAsFile(string fileName, GraphFileFormat fileFormat);

        object GetChartAsCanvas();

        object GetChartAsImageObject();

        void ShowGraphAsDlg();
    }
}
