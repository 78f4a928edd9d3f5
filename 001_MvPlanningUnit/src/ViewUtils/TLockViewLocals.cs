/*
 * Pairs an ILockView with a bool Lock, which starts false, in one record.
 */
using AuditMvViewUnit;
using System.Runtime.InteropServices;
namespace ViewUtils
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TLockViewLocals
  {
    internal ILockView LockView;
    internal bool Lock;
  }
}
