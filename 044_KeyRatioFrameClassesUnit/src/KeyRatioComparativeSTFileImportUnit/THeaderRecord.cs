/*
 * Plain value holder for the header values of one key-ratio comparison file.
 * TKeyRatioComparativeSTFileLoad fills it one keyword line at a time through its setters, then
 * copies it into comparison models.
 */
namespace KeyRatioComparativeSTFileImportUnit {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    [Borland.Delphi.TUnitNameAttribute("KeyRatioComparativeSTFileImportUnit")]
    public struct THeaderRecord {
        // Field definitions.
        public bool Flag;
        public int NoOfComp;
        public string SNICode;
        public string SNIDesc;
        public string CompName;
        public string CompanyID;
        public string CompNo;
        public string Format;
        public string GenDate;
        public string GenNo;
        public string Info;
        public string ProgramGen;
        public string ProgramVer;
        public string Poetry;
        public string SYear;
        public string Language;
        /// <summary>
        /// Set to 0 by the loader's constructor and on each SURVAL line; GetRegion only splits the
        /// selection when it is 1.
        /// </summary>
        public byte StatType;
        public string Selection;
        public string Processed;
    }
}
