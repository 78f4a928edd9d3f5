/*
 * Holds four boolean results about a file, all false after the empty constructor. Free releases
 * the object through TObjectHelper.
 */
using Borland.Delphi;

namespace SieFileInformationUnit
{
    [TUnitName("SieFileInformationUnit")]
    public partial class TSieFileInformationResult
    {
      public bool FileExists;
      public bool FileIsASieFile;
      public bool ContainsAsciiCodeZero;
      public bool ContainsJournalEntries;

        public TSieFileInformationResult()
        {
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }
}
