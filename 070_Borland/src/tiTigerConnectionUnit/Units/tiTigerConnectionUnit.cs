/*
 * Static helpers for Tiger connections: a shared connection slot, client flag bytes, resource
 * keys, a GUID generator and two bureau status checks.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using TiTigerProtoConnectionUnit.Units;

namespace tiTigerConnectionUnit.Units
{
  public sealed class tiTigerConnectionUnit
  {
    /// <summary>
    /// These are the reverse of bool-to-number conversion, with true as 0 and false as 1, so
    /// compare with these constants instead of casting.
    /// </summary>
    public const byte Klient_True = 0;
    public const byte Klient_False = 1;

    /// <summary>
    /// Starts null and is not assigned here, so code that reads it must first check it or set it.
    /// </summary>
    public static TTigerConnection Tiger = null;

    //strings

    [TResourceKeyString]
    public const string tiNewClientText = "tiTigerConnectionUnit:tiNewClientText";
    [TResourceKeyString]
    public const string tiSelectPersonHeader = "tiTigerConnectionUnit:tiSelectPersonHeader";
    [TResourceKeyString]
    public const string tiSaveAsToBureauQuestion = "tiTigerConnectionUnit:tiSaveAsToBureauQuestion";
    [TResourceKeyString]
    public const string tiSaveAsLocalOrBureauHeadline = "tiTigerConnectionUnit:tiSaveAsLocalOrBureauHeadline";
    [TResourceKeyString]
    public const string tiLocalFile = "tiTigerConnectionUnit:tiLocalFile";
    [TResourceKeyString]
    public const string tiIn = "tiTigerConnectionUnit:tiIn";

    #region tiTigerConnectionUnit Routines

    public static Guid CreateUniqueKey()
    {
      Guid aGUID;
      // Any non-zero HRESULT from CoCreateGuid counts as failure and is raised as a plain
      // Exception; otherwise the filled GUID is returned.
      if (ActiveX.CoCreateGuid(out aGUID) != 0)
        throw new Exception("Cannot generate unique key");
      return aGUID;
    }

    public static bool IsBureauUsed()
    {
      // Fetches the manager anew on each call, with the same argument that IsBureauConnected uses.
      return BureauFlagManagerUnit.TBureauFlagManager
        .GetInstance(BureauFlagManagerUnit.TBureauFlagManager.aq.io)
        .IsBureauUsed;
    }

    public static bool IsBureauConnected()
    {
      return BureauFlagManagerUnit.TBureauFlagManager
        .GetInstance(BureauFlagManagerUnit.TBureauFlagManager.aq.io)
        .IsBureauConnected;
    }
    #endregion  tiTigerConnectionUnit Routines

    public static void Initialization()
    { }
  }
}
