// Tests of part 040's logo settings: saved to the settings store and loaded back.
using LogoSettingsFormUnit;
using Xunit;

namespace Tests
{
  public class LogoSettingsTests
  {
    [Fact]
    public void SavedLogoSettingsLoadBack()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      string section = "LogoTest" + System.Guid.NewGuid().ToString("N");
      var saved = new TLogoSettings(section) { ShowLogo = true, LogoFileName = "logo.bmp", HorizontalPosition = TLogoHorizontalPosition.lhpRight };
      saved.Save();
      var loaded = new TLogoSettings(section);
      loaded.Load();
      Assert.True(loaded.ShowLogo);
      Assert.Equal("logo.bmp", loaded.LogoFileName);
      Assert.Equal(TLogoHorizontalPosition.lhpRight, loaded.HorizontalPosition);
    }
  }
}
