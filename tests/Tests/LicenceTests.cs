using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CaseLimiterUnit;
using CustomerInfo2011Unit;
using CyveviaSystemTypes;
using Xunit;

namespace Tests
{
  /// <summary>Part 050: the licence stays in force. The licence manager is not here: missing, or its stand-in
  /// (stubs/LicenceManager) that hands out a certificate that is not activated. The jobs run behind the checks.</summary>
  [Collection("Licence")]
  public class LicenceTests
  {
    class AppInfo : TCustomerInfo2011
    {
      public AppInfo() : base("PG", "4711", "\\Software\\PgTest\\Cert", "\\Software\\PgTest\\Update", "PgTest") { }
      protected override void AddValidModuleCodes(TStringList ModuleCodes) { ModuleCodes.Add("N"); }
      protected override bool HandleOldCertificate(ref string CustomerNumber, ref bool Activated, ref TDateTime ExperiationDate, ref int MaxUsersCount, ref int MaxCasesCount) { return false; }
    }

    static string Root([CallerFilePath] string f = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), "..", ".."));

    /// <summary>Points [Licence] Path of PGMaster.ini at a folder, with the stand-in launcher in it or not.</summary>
    static AppInfo Create(bool withStandIn)
    {
      string dir = Path.Combine(Path.GetTempPath(), "pg-lm-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      if (withStandIn)
      {
        string exe = Path.Combine(dir, "LicenceManagerLauncher.exe");
        File.Copy(Path.Combine(Root(), "stubs", "LicenceManager", "LicenceManagerLauncher.sh"), exe);
        Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
      }
      File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PGMaster.ini"), "[Licence]\nPath=" + dir + "\n");
      return new AppInfo();
    }

    [Fact]
    public void WithoutLicenceManager_TheCertificateIsRefused()
    {
      var e = Assert.ThrowsAny<Exception>(() => Create(false));
      Assert.Contains("sLicenseManagerNotInstalled", e.Message);
    }

    [Fact]
    public void StandInCertificate_IsADemo_ThatFailsTheCheck_AndHasNoModules()
    {
      var info = Create(true);
      Assert.True(info.DemoActive);
      Assert.False(info.CheckLicense()); // 001's TReCustomerInfo turns this into the print-only version
      Assert.False(info.AddOnActive("N"));
      Assert.Equal(0, info.ModulesCount);
    }

    [Fact]
    public void DemoDialog_StaysInDemo_AfterTheLicenceManagerRan()
    {
      TMEPGlobal.GetInstance().CustomerInfo = Create(true);
      var form = new DemoInfoFormUnit.TDemoInfoForm(null);
      form.StartLicensHandlerLabelClick(null);
      form.ApplicationEventsActivate(null); // reloads the certificate: still not activated
      Assert.NotEqual((int)TModalResult.mrOk, (int)form.ModalResult);
      Assert.NotSame(form.TabSheet2, form.PageControl.ActivePage);
    }

    [Fact]
    public void ExpiredNag_KeepsClosedUntilCountdown_AndStaysAfterReload()
    {
      TMEPGlobal.GetInstance().CustomerInfo = Create(true);
      var form = new LicenseExpiredExceptionFormUnit.TLicenseExpiredExceptionForm(null);
      form.StartLicensHandlerLabelClick(null);
      form.ApplicationEventsActivate(null);
      Assert.False(form.CloseButton.Default); // expiry date not in the future: the nag is not closed
      form.CloseButton.Enabled = false;
      for (int i = 0; i < 9; i++) form.NagTimerTimer(null);
      Assert.False(form.CloseButton.Enabled);
      form.NagTimerTimer(null);
      Assert.True(form.CloseButton.Enabled);
    }

    static TCaseLimiter Limiter(int max) =>
      new TCaseLimiter("cases", max, Path.Combine("..", "..", Path.GetTempPath().TrimStart('/'), "pg-cl-" + Guid.NewGuid().ToString("N")), false);

    [Fact]
    public void CaseLimiter_RefusesCasesOverTheLimit_UntilOneIsDeleted()
    {
      var cl = Limiter(2);
      Assert.True(cl.UpdateKey("a", "A", "", false));
      Assert.True(cl.UpdateKey("b", "B", "", false));
      Assert.False(cl.OkToUpdateKey("c", false));
      Assert.True(cl.OkToUpdateKey("a", false)); // a known case stays open
      cl.DeleteKey("a");
      Assert.True(cl.UpdateKey("c", "C", "", false));
    }

    [Fact]
    public void CaseUnlock_WrongCodeThreeTimes_KeepsTheCase()
    {
      var cl = Limiter(1);
      cl.UpdateKey("a", "A", "", false);
      const BindingFlags nonPublic = BindingFlags.NonPublic | BindingFlags.Instance;
      var cases = typeof(TCaseLimiter).GetMethod("ReadData", nonPublic).Invoke(cl, null);
      var form = new CaseLimiterDeleteFormUnit.TCaseLimiterDeleteForm(null);
      typeof(CaseLimiterDeleteFormUnit.TCaseLimiterDeleteForm).GetMethod("Init", nonPublic).Invoke(form, new[] { cl, cases, 0 });
      var key = (ushort)typeof(CaseLimiterDeleteFormUnit.TCaseLimiterDeleteForm).GetField("FKeyNumber", nonPublic).GetValue(form);
      ushort wrong = (ushort)(TCaseLimiter.TransformNumber(TCaseLimiter.ak, 0, true) == key ? 1 : 0);
      form.UnlockKeyEdit.Text = wrong.ToString();
      for (int i = 0; i < 3; i++) form.OkButtonClick(null);
      Assert.Equal((int)TModalResult.mrCancel, (int)form.ModalResult);
      Assert.False(cl.OkToUpdateKey("b", false));
    }
  }
}
