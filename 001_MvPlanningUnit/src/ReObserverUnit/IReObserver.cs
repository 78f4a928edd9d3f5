/*
 * Observer callback: ObserverNotification receives a message string and takes the sender by
 * reference, so the callee can replace the caller's object.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace ReObserverUnit
{
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("ReObserverUnit")]
  [Guid("B0CDEB4F-5DBB-44B5-AC77-A910B51A1FE6")]
  public interface IReObserver
  {
    void ObserverNotification([In] string Msg, ref object Sender);
  }
}
