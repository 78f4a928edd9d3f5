using Borland.Delphi;
namespace RiskPanelFrameUnit
{
    /// <summary>
    /// Event Handler Function
    /// </summary>
    [Borland.Delphi.TUnitName("RiskPanelFrameUnit")]
    public delegate void TRiskDialogClosedEvent(object Sender);
}
