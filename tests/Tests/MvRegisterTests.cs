using Xunit;

public class MvRegisterTests
{
  [Fact]
  public void RegisterPutsTheMvComponentsOnThePaletteForStreaming()
  {
    MvRegisterUnit.Units.MvRegisterUnit.Register();
    Assert.Equal(typeof(MvEndlessControlUnit.TMvEndless), Borland.Vcl.Units.Classes.FindClass("TMvEndless").InstanceType);
    Assert.Equal(typeof(MvModelViewControlsUnit.TStrMvEdit), Borland.Vcl.Units.Classes.FindClass("TStrMvEdit").InstanceType);
    Assert.Equal(typeof(MvViewUnit.TView), Borland.Vcl.Units.Classes.FindClass("TView").InstanceType);
  }
}
