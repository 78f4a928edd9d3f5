/*
 * Holds one TBaseAppStorageUnit reference for the signature frame in an auto-layout record.
 */
using System.Runtime.InteropServices;
using BaseAppStorageUnit;
namespace SignatureFrameUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TSignatureFrameLocals
  {
    internal TBaseAppStorageUnit AppStorageUnit;
  }
}
