/*
 * Four internal auto-layout records group client info alone, a TStringList named CashedPerson, a
 * person with its client info, and client info with a file name.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using tiCustomClientUnit;
using TiClientInfoUnit;
namespace TigerConnectionUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TClientInfoLocals
  {
    internal TTiClientInfo ClientInfo;
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TCashedPersonLocals
  {
    /// <summary>
    /// CashedPerson stays null until a list is assigned to it.
    /// </summary>
    internal TStringList CashedPerson;
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TPersonClientLocals
  {
    internal TtiCustomClient Person;
    internal TTiClientInfo ClientInfo;
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TClientFileLocals
  {
    internal TTiClientInfo ClientInfo;
    internal string aFileName;
  }
}
