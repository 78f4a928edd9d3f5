// 034: the TEnterPanel design-time package's registration puts the panel on the palette (a registered class).
using Xunit;

public class EnterPanelDesignTests
{
  [Fact]
  public void RegisterMakesThePanelAKnownClass()
  {
    ClassListPropertyUnit.Units.ClassListPropertyUnit.Register();
    Assert.NotNull(Borland.Vcl.Units.Classes.GetClass("TEnterPanel"));
  }
}
