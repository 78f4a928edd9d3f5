/*
 * Holds only shared constants: a CR-LF string, three language codes, path strings for a document
 * rooted at "root", file masks, two byte sizes, and small byte codes for history-list and file
 * modes. The static constructor forces System's class constructor to run, then calls the empty
 * Initialization.
 */
using Borland.Delphi;

namespace AuditConstUnit.Units
{
	public sealed class AuditConstUnit
	{
		public const string cCrLf = "\r\n";
		public const string cSve = "sve";
		public const string cNor = "nor";
		public const string cDan = "dan";
		public const string MvRoot = "root";
		public const string MvBaseYearsAddress = "years";
		public const string MvYearAddress = "year";
		public const string MvYearList = "/root/years";
		/// <summary>
		/// These paths count positions from 1, so MvCurrentYear selects the first years element and
		/// MvPreviousYear the second. The trailing slash lets a child name be appended directly.
		/// </summary>
		public const string MvCurrentYear = "/root/years[1]/";
		public const string MvPreviousYear = "/root/years[2]/";
		public const string MvCnv = "cnv";
		public const string MvTmpCnv = "/root/cnv/years[1]/";
		public const string cAllFiles = "*.*";
		public const string cOldFileOpenMask = "*.rev";
		public const byte ib_SizePageId = 12;
		public const byte ib_SizeIdText = 37;
		public const byte hlNoHistoryList = 0;
		/// <summary>
		/// hlDeleteOneForm, hlJump and hlReadOneForm all equal 1, so a stored value cannot tell
		/// them apart.
		/// </summary>
		public const byte hlDeleteOneForm = 1;
		public const byte hlJump = 1;
		public const byte hlReadOneForm = 1;
		public const byte hlPath = 2;
		public const byte hlFileName = 3;
		public const byte FMReadOnly = 0;
		public const byte FMWriteOnly = 1;
		public const byte FMReadWrite = 2;

		static AuditConstUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		public static void Initialization()
		{
		}
	}
}
