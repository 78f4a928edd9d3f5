using System;
using System.IO;
using Borland.Delphi;
using CYVEVIASettingsUnit;
using PrilaRio;
using TrackingManagerUnit;
using VelvoZo;
using Xunit;

namespace Tests
{
  /// <summary>Part 018: the company/person register client (ZalviNor), its XML results, the search form and usage tracking.</summary>
  public class CompanyRegisterTests
  {
    class Manager : TZalviNorManager
    {
      protected override string GetCustomerNo() => "1";
      protected override string GetSystemId() => "sys";
      public void Cache(TVelvoZo v, webservices.TZalviNorCompanyDetail[] d) => AddToCache(v, d);
    }

    class Tracker : TTrackingManager
    {
      public class Meta : z { public Meta() { FInstanceTypeHandle = typeof(Tracker).TypeHandle; } }
      public string TempFile;
      protected override string GetSystemName() => "Test";
      protected override string GetTempFile() => TempFile;
      public static Meta Use(Tracker t) { FInstance = t; return (Meta)TObjectHelper.ClassType(t); }
      public static TTrackingManager Instance => FInstance;
    }

    internal class Customer : CustomerInfoUnit.TCustomerInfo
    {
      public string Id = "1";
      protected override bool GetDemoActive() => false; protected override string GetID() => Id;
      protected override string GetInfo(int Index) => ""; protected override void SetInfo(int Index, string Value) { }
      protected override string GetName() => "Customer"; protected override void SetName(string Value) { }
      protected override bool GetNetWorkActive() => false; protected override TDateTime GetLicenceExpirationDate() => (TDateTime)0;
      protected override int GetModulesCount() => 0; protected override object GetModule(int Index) => null;
      protected override int GetDaysWithLicenseEndingMessage() => 0; protected override void SetDaysWithLicenseEndingMessage(int Value) { }
      protected override int GetExceptionPeriodDays() => 0; protected override int GetValidExceptionPeriodLength() => 0;
      protected override TDateTime GetExceptionPeriodStartDate() => (TDateTime)0;
      public override bool AddOnActive(string aAddOnInfo) => false; public override void LaunchLicenseManager(string Params) { }
    }

    static CompanyRegisterTests() { AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits(); }

    [Fact]
    public void CompanyIsReadFromTheRegisterAnswer_AndServedFromTheCache()
    {
      var m = new Manager();
      var details = new webservices.TZalviNorCompanyDetail[0];
      var answer = new TVelvoZo(null);
      answer.Xml = "<VelvoZo Status=\"OK\"><ZalviNorCompanyXml OrgNo=\"123456789\" Name=\"Acme AS\" StreetCity=\"Oslo\"/></VelvoZo>";
      m.Cache(answer, details);
      TZalviNorCompanyXml c = m.GetCompanyDetails("M", " 123456789 ", details);
      Assert.Equal("Acme AS", c.Name);
      Assert.Equal("Oslo", c.StreetCity);
      Assert.NotSame(answer.get_Items(0), c);
    }

    [Fact]
    public void OrgNumberMustHaveNineCharacters_AndAnEmptyAnswerIsRefused()
    {
      var m = new Manager();
      var e = Assert.Throws<EZalviNorException>(() => m.GetCompanyDetails("M", "12345", new webservices.TZalviNorCompanyDetail[0]));
      Assert.Equal("Ugyldig organisasjonsnummer (12345)", e.Message);
      Assert.Equal("En ugyldig respons ble mottatt!", Assert.Throws<EZalviNorException>(() => m.GetPersonDetails("M", "01017012345")).Message);
    }

    [Fact]
    public void CompanySearchNeedsThreeCharacters()
    {
      var f = new DalriBex.TZalviNorCompanySearchForm(null);
      f.NameEdit.Text = " ab ";
      Assert.Throws<Exception>(() => f.SearchActionExecute(null));
    }

    [Fact]
    public void RegisterSystemIdsMapToSystems()
    {
      var s = DorviLio.TAkRegSystemManager.GetInstance(DorviLio.TAkRegSystemManager.MetaTAkRegSystemManager.Instance);
      Assert.Equal(DorviLio.TAkRegSystem.sysRevisjon, s.FindSystem(s.FindSystemId(DorviLio.TAkRegSystem.sysRevisjon)));
      Assert.Equal("Byrå", s.FindSystemName(DorviLio.TAkRegSystem.sysBureau));
      Assert.Equal(DorviLio.TAkRegSystem.sysEnd, s.FindSystem("{unknown}"));
    }

    [Fact]
    public void TrackedEventIsWrittenToTheTempFile_AndExcludedCustomersAreSkipped()
    {
      var global = CyveviaSystemTypes.TMEPGlobal.GetInstance();
      var old = global.CustomerInfo;
      var customer = new Customer();
      global.CustomerInfo = customer;
      try
      {
        var t = new Tracker { TempFile = Path.Combine(Path.GetTempPath(), "pg-track-" + Guid.NewGuid().ToString("N"), "track.xml") };
        var meta = Tracker.Use(t);
        TTrackingManager.SetTrackingEnabled(meta, true);
        meta.Add("Bokslut", "Open", "file.cyv");
        Assert.Contains("Module=\"Bokslut\"", File.ReadAllText(t.TempFile));
        customer.Id = "62617";
        Assert.False(TTrackingManager.IsTrackingEnabled(meta));
        TMEPSettings.GetInstance().WriteBool("Usage Tracking", "Testing", true, false);
        Assert.True(TTrackingManager.IsTrackingEnabled(meta));
        TMEPSettings.GetInstance().WriteBool("Usage Tracking", "Testing", false, false);
      }
      finally { global.CustomerInfo = old; }
    }

    [Fact]
    public void InitMakesTheManagersInstanceOfItsClass()
    {
      new Tracker.Meta().Init();
      Assert.IsType<Tracker>(Tracker.Instance);
    }

    [Fact]
    public void DeclinedConsentAsksAgainAfterThirtyDays()
    {
      var global = CyveviaSystemTypes.TMEPGlobal.GetInstance();
      var old = global.CustomerInfo;
      global.CustomerInfo = new Customer();
      try
      {
        var meta = Tracker.Use(new Tracker());
        var s = TMEPSettings.GetInstance();
        TTrackingManager.SetTrackingEnabled(meta, false);
        s.WriteBool("Usage Tracking", "Dont Show", false, false);
        s.WriteFloat("Usage Tracking", "Next Date", 0, false);
        Assert.False(meta.Tracking(false)); // the consent dialog is cancelled
        Assert.Equal((double)Borland.Vcl.Units.SysUtils.Date() + 30, s.ReadFloat("Usage Tracking", "Next Date", 0, false));
        Assert.False(TTrackingManager.IsTrackingEnabled(meta));
      }
      finally { global.CustomerInfo = old; }
    }
  }
}
