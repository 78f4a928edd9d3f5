/*
 * Declares auto-layout records of target and origin coordinates, and a predicate type that
 * compares a target Y with a test Y.
 */
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi;

namespace Navigate
{
  [StructLayout(LayoutKind.Auto)]
  internal struct TargetRange
  {
    public int TargetX;
    public int TargetW;
    public int TargetY;
  }


  [StructLayout(LayoutKind.Auto)]
  internal struct OriginParams
  {
    public TPoint CurrentOrigin;
    public TPoint TargOrigin;
    public TPoint Origin;
    public bool Left;
    public TRect TargOriginRect;
  }

  /// <summary>
  /// The distance test is passed in as this bool function instead of being fixed.
  /// </summary>
  [TUnitName("Navigate")]
  public delegate bool TDistanceTestFunct(int TargetY, int TestY);
}
