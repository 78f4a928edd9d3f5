// 001: the holder of the shared message record stream that RecordStreamMessageDatabaseUnit resets and frees; declared nowhere.
namespace RecordStreamMessageDatabaseUnit
{
	public class TRecordStreamMessageDatabase
	{
		public static MessageRecordStreamHackUnit.TRecordStreamHack MessageRecordStream;
	}
}
