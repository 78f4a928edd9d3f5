// RecordStreamMessageDatabaseUnit (001): the unit's message store that its initialization clears and its finalization
// frees: the record stream of stored messages (none until one is opened).
namespace RecordStreamMessageDatabaseUnit
{
  public static class TRecordStreamMessageDatabase { public static MessageRecordStreamHackUnit.TRecordStreamHack MessageRecordStream; }
}
