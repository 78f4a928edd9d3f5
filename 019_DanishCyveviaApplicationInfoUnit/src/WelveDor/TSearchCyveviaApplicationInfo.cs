/*
 * Builds a lookup descriptor that carries only an application id, passed in through the
 * constructor. All three overrides are fixed answers: Start never starts anything, every version
 * counts as installed, and no candidate versions are offered.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DanishCyveviaApplicationInfoUnit;
using NorwegianCyveviaApplicationInfoUnit;
using SwedishCyveviaApplicationInfoUnit;

namespace WelveDor
{
  /// <summary>
  /// Delphi type reference.
  /// </summary>
  internal partial class TSearchCyveviaApplicationInfo : WelveDor.TCyveviaApplicationInfo
  {
    #region Member Fields
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    /// <summary>
    /// Only FApplicationId is set; the registry fields keep whatever the base constructor leaves.
    /// </summary>
    public TSearchCyveviaApplicationInfo([In] string KeyApplicationId)
      : base()
    {
      FApplicationId = KeyApplicationId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    /// <summary>
    /// Returns false with IsBureauReady false and ProcessId 0, whatever the arguments.
    /// </summary>
    public override bool Start([In] string AdminSignature, [In] string AdminLogin, [In] string aFilePath, [In] string AppVersion, [In] string SessionId, bool aStartInBackground, out bool IsBureauReady, out int ProcessId)
    {
      IsBureauReady = false;
      ProcessId = 0;
      return false;
    }

    /// <summary>
    /// Reports every version, including an empty one, as installed.
    /// </summary>
    public override bool IsVersionInstalled([In] string Version)
    {
      return true;
    }

    /// <summary>
    /// Both outputs are always empty, unlike the Danish tax override, which derives Version1 from
    /// the fiscal year.
    /// </summary>
    public override void GetPossibleVersions([In] string FiscalYear, [In] int ServiceId, [In] int StageId, [In] string FilePath, out string Version1, out string Version2)
    {
      Version1 = "";
      Version2 = "";
    }
    #endregion Methods
  }
}
