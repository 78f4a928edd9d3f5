using System;
using System.IO;
using Borland.Vcl;
using DataModelTypes;
using PelviZo;
using WordProcessorModelManagerUnit;
using WordProcessorModelUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 047: word-processor models kept in the client file.</summary>
  public class WordProcessorModelTests
  {
    class Init : IMEPModelManagerInitializator { public void InitModelManager(object s) { } }
    // a text logo starts from the customer's name and address
    class Customer : CustomerInfoUnit.TCustomerInfo
    {
      protected override bool GetDemoActive() => false; protected override string GetID() => "1";
      protected override string GetInfo(int Index) => "Row " + Index; protected override void SetInfo(int Index, string Value) { }
      protected override string GetName() => "Customer"; protected override void SetName(string Value) { }
      protected override bool GetNetWorkActive() => false; protected override Borland.Delphi.TDateTime GetLicenceExpirationDate() => (Borland.Delphi.TDateTime)0;
      protected override int GetModulesCount() => 0; protected override object GetModule(int Index) => null;
      protected override int GetDaysWithLicenseEndingMessage() => 0; protected override void SetDaysWithLicenseEndingMessage(int Value) { }
      protected override int GetExceptionPeriodDays() => 0; protected override int GetValidExceptionPeriodLength() => 0;
      protected override Borland.Delphi.TDateTime GetExceptionPeriodStartDate() => (Borland.Delphi.TDateTime)0;
      public override bool AddOnActive(string aAddOnInfo) => false; public override void LaunchLicenseManager(string Params) { }
    }

    static WordProcessorModelTests()
    {
      AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
      var global = CyveviaSystemTypes.TMEPGlobal.GetInstance();
      if (global.CustomerInfo == null) global.CustomerInfo = new Customer();
    }

    [Fact]
    public void ModelIsStoredThroughItsEntryAndReadBack()
    {
      var unit = new TMEPStorageUnit(new Init(), false);
      var mgr = (TWordProcessorModelManager)unit.InsertModelManager(typeof(TWordProcessorModelManager));
      TWordProcessorModel model = mgr.InsertModel(7);
      model.Title = "Annual report";
      File.WriteAllText(model.RTFFileName, @"{\rtf1 hello}");
      model.TitleObj.OnFirstPage = true;
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var writers = new TInterfaceList();
      writers.Add(unit);
      StorageManagerUnit.TStorageManager.SaveFile(writers, new StorageTypes.TStorageMetaData(), file, null, null);

      var loaded = new TMEPStorageUnit(new Init(), false);
      StorageManagerUnit.TStorageManager.LoadFile(file, null, loaded);
      var mgr2 = (TWordProcessorModelManager)loaded.FindModelManager(typeof(TWordProcessorModelManager));
      TWordProcessorModel back = mgr2.FindModel(7);
      Assert.Equal("Annual report", back.Title);
      Assert.True(back.TitleObj.OnFirstPage);
      Assert.Equal(@"{\rtf1 hello}", File.ReadAllText(back.RTFFileName));
      Assert.Null(mgr2.FindModel(8));
    }
  }
}
