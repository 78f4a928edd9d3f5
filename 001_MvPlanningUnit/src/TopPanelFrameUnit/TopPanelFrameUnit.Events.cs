using Borland.Delphi;
namespace TopPanelFrameUnit
{
    /// <summary>
    /// Event Handler Function
    /// </summary>
    [Borland.Delphi.TUnitName("TopPanelFrameUnit")]
    public delegate void TTopPanelResizeEvent(
        object Sender,
        bool Maximized);
}
