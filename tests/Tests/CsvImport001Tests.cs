using System.IO;
using CSVTextDataTransferManagerUnit;
using MvModelUnit;
using MvPlanningUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 text/CSV import (073's ImportCSVTextDataCommand): the chosen data file's values reach the file's text models
    /// through the installation's match table TransferTable.csv, after every document was opened.</summary>
    [Collection("Licence")]
    public class CsvImport001Tests
    {
        [Fact]
        public void ImportedValueLandsInTheModelTheMatchTableNames()
        {
            var s = Audit001.NewFile();
            string note = Audit001.Item(s, nameof(TMvPreparationMeetingModel)).GetMvAddress() + "/significant-event-text";
            File.WriteAllText(RePaths.Units.RePaths.GetTemplatesPath(true) + "TransferTable.csv", "17;" + note + "\r\n");
            string data = Audit001.Temp("data.csv");
            File.WriteAllText(data, "17;Inventory count;31 December\r\n");
            Borland.Vcl.TCommonDialog.ExecuteHook = d => { ((Borland.Vcl.TOpenDialog)d).FileName = data; return true; };
            try { Assert.True(TCSVTextDataTransferManager.ImportCSVData(s, "TransferTable.csv")); }
            finally { Borland.Vcl.TCommonDialog.ExecuteHook = null; }
            Assert.Equal("Inventory count 31 December", ((TStrMd)s.ModelManager.GetModelWithAddress(note)).Value);
        }
    }
}
