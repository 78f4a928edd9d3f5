using System;
using System.Collections.Generic;
using System.IO;
using Borland.Vcl;
using StorageEntryFactoryUnit;
using StorageManagerUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using Xunit;

namespace Tests
{
  /// <summary>Part 016: project files as zip archives with index.xml, through TStorageManager and the entry factory.</summary>
  public class FileStorageTests
  {
    class Writer : IStorageWriteEntry
    {
      public string Text;
      public string GetEntryType() => "pa-test-entry";
      public string GetDescription() => "test";
      public bool OkToWrite() => true;
      public TStream WriteFirst(TWriteSettings aSettings) => new TStringStream(Text);
      public TStream WriteNext(TWriteSettings aSettings) => null;
      public void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) { }
      public void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings) { }
    }

    public class Reader : TStorageReadEntry
    {
      public Reader(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData) { }
      public override void ReadData(ref TStream aStream, int aIndex, object aInfo) => ((List<string>)aInfo).Add(new StreamReader(aStream).ReadToEnd());
    }

    static FileStorageTests() { TStorageEntryFactory.RegisterEntry("pa-test-entry", typeof(Reader)); }

    static string Save(string text, string description = "")
    {
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var writers = new TInterfaceList();
      writers.Add(new Writer { Text = text });
      var meta = new TStorageMetaData { Description = description };
      TStorageManager.SaveFile(writers, meta, file, null, null);
      return file;
    }

    [Fact]
    public void SavedFileIsReadBackThroughRegisteredEntry()
    {
      string file = Save("hello archive", "my file");
      var read = new List<string>();
      TStorageManager.LoadFile(file, null, read);
      Assert.Equal(new[] { "hello archive" }, read);
      var meta = new TStorageMetaData();
      Assert.Equal(TArchiveStatus.asOk, TStorageManager.GetFileMetaData(file, meta, null));
      Assert.Equal("my file", meta.Description);
      Assert.ThrowsAny<Exception>(() => TStorageEntryFactory.RegisterEntry("pa-test-entry", typeof(Reader)));
    }

    [Fact]
    public void ArchiveEntriesAreEncryptedByDefault()
    {
      string file = Save("secret");
      using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipFile(file))
        Assert.True(zip.GetEntry("1.dat").IsCrypted);
    }

    [Fact]
    public void WrongFormatAndMissingFilesRaise()
    {
      string bad = Path.GetTempFileName();
      File.WriteAllText(bad, "not a zip");
      Assert.Throws<EStorageWrongFileFormat>(() => TStorageManager.LoadFile(bad, null, null));
      Assert.Throws<EStorageException>(() => TStorageManager.LoadFile(bad + ".missing", null, null));
    }

    [Fact]
    public void LockedFileCannotBeSavedOver()
    {
      string file = Save("one");
      TStorageManager.LockFile(file);
      try
      {
        Assert.Throws<EStorageException>(() => TStorageManager.LockFile(file));
        Assert.Throws<EStorageException>(() => Save2(file));
      }
      finally { TStorageManager.UnlockFile(file); }
      Save2(file);
    }

    [Fact]
    public void FileStorageSavesAndOpensThroughItsDialogs()
    {
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var read = new List<string>();
      var storage = new FileStorageUnit.TFileStorage(read);
      TCommonDialog.ExecuteHook = d => { ((TOpenDialog)d).FileName = file; return true; };
      try
      {
        Assert.True(storage.Save(new Writer { Text = "through dialogs" }, null, true));
        storage.Options.OnOkToOverwrite += (owner, name, saveAs) => false;
        Assert.False(storage.Save(new Writer { Text = "vetoed" }, null, true));
        string name = "";
        Assert.True(new FileStorageUnit.TFileStorage(read).Open(ref name));
        Assert.Equal(file, name);
      }
      finally { TCommonDialog.ExecuteHook = null; }
      Assert.Equal(new[] { "through dialogs" }, read);
    }

    /// <summary>A storage that locks its file (a new audit file's Save As), its dialog cancelled: freed, it unlocks nothing.</summary>
    [Fact]
    public void CancelledSaveAsLeavesNoLockToRelease()
    {
      var storage = new FileStorageUnit.TFileStorage(null) { UseLockingFile = true };
      Assert.False(storage.Save(new Writer { Text = "cancelled" }, null, true));
      storage.Free();
    }

    static void Save2(string file)
    {
      var writers = new TInterfaceList();
      writers.Add(new Writer { Text = "two" });
      TStorageManager.SaveFile(writers, new TStorageMetaData(), file, null, null);
    }
  }
}
