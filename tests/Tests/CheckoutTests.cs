using System;
using System.IO;
using Borland.Delphi;
using Borland.Vcl;
using Microsoft.Win32;
using SimpleCheckoutTypesUnit;
using StorageManagerUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 058: check-out and check-in of a project file between a network folder and the local folder.</summary>
  public class CheckoutTests
  {
    class Writer : IStorageWriteEntry
    {
      public string GetEntryType() => "pg-checkout-entry";
      public string GetDescription() => "test";
      public bool OkToWrite() => true;
      public TStream WriteFirst(TWriteSettings aSettings) => new TStringStream("data");
      public TStream WriteNext(TWriteSettings aSettings) => null;
      public void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) { }
      public void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings) { }
    }

    static string Temp() { var d = Path.Combine(Path.GetTempPath(), "pg-co-" + Guid.NewGuid().ToString("N")); Directory.CreateDirectory(d); return d; }

    [Fact]
    public void FileIsCheckedOutToTheLocalFolder_AndCheckedInAgain()
    {
      string network = Temp(), local = Temp();
      Directory.CreateDirectory(Path.Combine(network, "client"));
      string networkFile = Path.Combine(network, "client", "a.cyv");
      var writers = new TInterfaceList();
      writers.Add(new Writer());
      TStorageManager.SaveFile(writers, new TStorageMetaData(), networkFile, null, null);
      using (var key = Registry.LocalMachine.CreateSubKey("Software\\Renbenor Juridik\\LocalCheckOutFolders"))
        key.SetValue("0", local);
      try
      {
        var manager = new TSimpleCheckoutManager { UserName = "pg" };
        manager.CheckOut(network, networkFile);
        string localFile;
        manager.GetLocalFilePathFromNetworkFilePath(network, networkFile, out localFile);
        Assert.True(File.Exists(Path.Combine(local, "TORRORIX lokala filer", "client", "a.cyv")));
        string name; TDateTime time;
        Assert.True(manager.IsCheckedOut(networkFile, out name, out time));
        Assert.Equal("pg", name);

        manager.CheckIn(network, localFile);
        Assert.False(File.Exists(Path.Combine(local, "TORRORIX lokala filer", "client", "a.cyv")));
        Assert.True(File.Exists(networkFile));
        Assert.False(manager.IsCheckedOut(networkFile, out name, out time));
      }
      finally { Registry.LocalMachine.DeleteSubKeyTree("Software\\Renbenor Juridik\\LocalCheckOutFolders", false); }
    }
  }
}
