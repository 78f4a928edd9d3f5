/*
 * Wraps one TInitControlParam from DelfControlCommandParams in an auto-layout struct that holds a
 * single init-control parameter value.
 */
using System.Runtime.InteropServices;
using DelfTypesUnit;
using DelfAddressUnit;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi;

namespace DelfViewUnit
{
  [StructLayout(LayoutKind.Auto)]
  internal struct InitControlFrame
  {
    public DelfControlCommandParams.TInitControlParam InitParam;
  }
}
