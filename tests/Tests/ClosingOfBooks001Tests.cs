using System.Collections.Generic;
using System.IO;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using SieImportUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 closing-of-books import: the SIE export that the "Bokslut" program keeps in its file (.bks) is taken out
    /// for the SIE import (TSieFileReader.ExtractSieFromClosingOfBooks, TStorageReadClosingOfBooks).</summary>
    [Collection("Licence")]
    public class ClosingOfBooks001Tests
    {
        internal class Entry : IStorageWriteEntry
        {
            readonly string type, text;
            public Entry(string type, string text) { this.type = type; this.text = text; }
            public string GetEntryType() => type;
            public string GetDescription() => "";
            public bool OkToWrite() => true;
            public TStream WriteFirst(TWriteSettings aSettings) => new TStringStream(text);
            public TStream WriteNext(TWriteSettings aSettings) => null;
            public void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) { }
            public void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings) { }
        }

        /// <summary>A closing-of-books file as the Bokslut program writes it, with one entry.</summary>
        static string Bokslut(string entryType, string text)
        {
            Host001.Start();
            string file = Audit001.Temp("Kund.bks");
            var writers = new TInterfaceList();
            writers.Add(new Entry(entryType, text));
            StorageManagerUnit.TStorageManager.SaveFile(writers, new TStorageMetaData(), file, null, null);
            return file;
        }

        [Fact]
        public void SieExportKeptInTheBokslutFileIsTakenOutForTheImport()
        {
            string sie = "#FLAGGA 0\r\n#FNAMN \"Kund AB\"\r\n", name = Bokslut("BkSieExport", sie);
            Assert.True(TSieFileReader.ExtractSieFromClosingOfBooks(ref name));
            Assert.NotEqual(".bks", Path.GetExtension(name));
            Assert.Equal(sie, File.ReadAllText(name));
        }

        [Fact]
        public void BokslutFileWithoutTheExportIsReported()
        {
            string name = Bokslut("Annat", "x"), before = name;
            var told = new Answers();
            TMEPMessages.SetInterface(told);
            try { Assert.False(TSieFileReader.ExtractSieFromClosingOfBooks(ref name)); }
            finally { TMEPMessages.SetInterface(null); }
            Assert.Equal(before, name);
            Assert.Equal(new[] { 2238 }, told.Codes);
        }
    }
}
