// The unit classes of three 069 units that the first commit does not hold and that other units run at start-up
// (RunClassConstructor(typeof(X.Units.X))); AccountRowManagerFrameComponents' InitFrame, which its components call.
namespace AccountRowManagerFrameComponents.Units
{
  public static class AccountRowManagerFrameComponents
  {
    /// <summary>Embeds a component's frame in it: the frame fills the component.</summary>
    public static void InitFrame(Borland.Vcl.TWinControl aComponent, Borland.Vcl.TCustomFrame aFrame) { aFrame.Parent = aComponent; aFrame.Align = Borland.Vcl.TAlign.alClient; }
  }
}
namespace RowIdGroupUnit.Units { public static class RowIdGroupUnit { } }
namespace TemplateConsolidatedVisualRows.Units { public static class TemplateConsolidatedVisualRows { } }
