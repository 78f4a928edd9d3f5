/*
 * Ties COM setup to first use of this class. The static constructor passes Finalization to a
 * runtime routine as a finalize handler, then calls Initialization to start COM, and Finalization
 * balances that with CoUninitialize.
 */
using System;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using TiTigerProtoConnectionUnit.Units;
using tiTigerConnectionUnit.Units;

namespace TiTigerBureauConnectionUnit.Units
{
  public sealed class TiTigerBureauConnectionUnit
  {
    static TiTigerBureauConnectionUnit()
    {
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
      Initialization();
    }

    public static void Finalization()
    {
      ActiveX.CoUninitialize();
    }

    public static void Initialization()
    {
      ActiveX.CoInitialize(IntPtr.Zero);
    }
  }
}
