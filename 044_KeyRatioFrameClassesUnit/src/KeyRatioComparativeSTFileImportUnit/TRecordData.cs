/*
 * Holds one parsed data line: its computed year, ID, three quartile values with flags for those
 * written as NULL, unit text and description.
 */
namespace KeyRatioComparativeSTFileImportUnit {
    [Borland.Delphi.TUnitNameAttribute("KeyRatioComparativeSTFileImportUnit")]
    public class TRecordData {
        // Field definitions.
        public int Year;
        public string ID;
        public double LowerQuartile;
        public double Median;
        public double HigherQuartile;
        public bool LowerQuartileIsNull;
        public bool MedianIsNull;
        public bool HigherQuartileIsNull;
        public string Units;
        public string Description;
    }
}
