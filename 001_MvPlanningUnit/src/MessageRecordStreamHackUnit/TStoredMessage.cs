/*
 * Holds one message filled in by a record stream's ReadData: its number, text and explanation.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace MessageRecordStreamHackUnit
{
  [StructLayout(LayoutKind.Auto)]
  [TUnitName("MessageRecordStreamHackUnit")]
  public struct TStoredMessage
  {
    public int MessageNo;
    public string Message;
    public string Explanation;
  }
}
