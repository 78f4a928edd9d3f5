/*
 * Holds the two double values M1 and M2 in an auto-layout struct.
 */
using System.Runtime.InteropServices;
using Borland.Delphi.System;


namespace HSLUtils
{
  [StructLayout(LayoutKind.Auto)]
  internal struct HueParams
  {
    public double M1;
    public double M2;
  }
}
