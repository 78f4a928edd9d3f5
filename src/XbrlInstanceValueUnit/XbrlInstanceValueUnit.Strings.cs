// The resource strings of unit XbrlInstanceValueUnit that its duplicate check formats; the strings are not in the repository, so each is its key.
namespace XbrlInstanceValueUnit.Units
{
	partial class XbrlInstanceValueUnit
	{
		public static readonly string TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgAbort = "XbrlInstanceValueUnit:TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgAbort";
		public static readonly string TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgJoin = "XbrlInstanceValueUnit:TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgJoin";
		public static readonly string TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgDelete = "XbrlInstanceValueUnit:TXbrlInstanceValueList_CheckDuplicates_DuplicateMsgDelete";
	}
}
