// 001: the imported SIE file's name and stored checksum that TSieUtils compares; declared nowhere.
namespace SieUtilsUnit
{
	internal struct TSieCrcBlock
	{
		public string SieFileName;
		public string SieTimeStamp;
	}
}
