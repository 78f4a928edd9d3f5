// MessageRecordStreamHackUnit (001): BytesToString, which turns an index key read from the message file (one byte per
// character, as WriteData stores it) back into text.
namespace MessageRecordStreamHackUnit.Units
{
  partial class MessageRecordStreamHackUnit
  {
    internal static string BytesToString(byte[] B) => Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(B);
  }
}
