/*
 * Declares the Danish application descriptors. Each subclass constructor copies its own constants
 * (application id, registry key name and system type id) into the inherited fields FApplicationId,
 * FAppIdInRegistry and FSystemTypeId. The Danish base class sets the registry path prefix
 * FPathInRegistry shared by all of them. Only the tax descriptor changes behaviour, overriding
 * GetPossibleVersions to derive the first candidate version from the fiscal year.
 */
using System.Runtime;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using WelveDor;

namespace DanishCyveviaApplicationInfoUnit
{
  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TDanishClientView : DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo
  {
    #region Member Fields
    /// <summary>
    /// AppSystemTypeId 2 is the same value used by the Norwegian and Swedish bureau descriptors.
    /// </summary>
    public const string AppId = "TelroVoClientView";
    public const string AppRegistryId = "ClientView";
    public const byte AppSystemTypeId = 2;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TDanishClientView()
      : base()
    {
      // The base constructor runs first, so the Danish registry path is already set when these
      // fields are assigned.
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TDanishClientView.AppSystemTypeId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }

  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TDanishBokslut : DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "TelroVoÅrsafslutning";
    public const string AppRegistryId = "Arsafslutning";
    public const byte AppSystemTypeId = 10;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TDanishBokslut()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TDanishBokslut.AppSystemTypeId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }

  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TDanishSkatt : DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "TelroVoSkat";
    public const string AppRegistryId = "Skat Nova";
    public const byte AppSystemTypeId = 11;
    /// <summary>
    /// Compared in GetPossibleVersions together with the literal -19; both take the unshifted
    /// version.
    /// </summary>
    internal const sbyte cInkomstDeklarationStageId = -10;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TDanishSkatt()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TDanishSkatt.AppSystemTypeId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    /// <summary>
    /// The base call fills both outputs first; only Version1 is then replaced, and Version2 keeps
    /// the base value.
    /// </summary>
    public override void GetPossibleVersions([In] string FiscalYear, [In] int ServiceId, [In] int StageId, [In] string FilePath, out string Version1, out string Version2)
    {
      base.GetPossibleVersions(FiscalYear, ServiceId, StageId, FilePath, out Version1, out Version2);
      int SkatNovaVersion;
      // For stage -10 or -19, the version resolved from the fiscal year is used as is; if it
      // resolves to 2017, Version1 is "2017".
      if (((StageId == TDanishSkatt.cInkomstDeklarationStageId) || (StageId == -19)))
      {
        SkatNovaVersion = DanishCyveviaApplicationInfoUnit.Units.DanishCyveviaApplicationInfoUnit.ResolveSkatNovaVersionFromFiscalYear(FiscalYear);
      }
      else
      {
        // Other stages take the year before. A resolved 2017 gives 2016, and a resolved 2016 gives
        // 2015, which is raised to 2016. A resolved 2015 gives 2014, which becomes 0.
        SkatNovaVersion = DanishCyveviaApplicationInfoUnit.Units.DanishCyveviaApplicationInfoUnit.ResolveSkatNovaVersionFromFiscalYear(FiscalYear) - 1;
        if (SkatNovaVersion == 2015)
        {
          SkatNovaVersion = 2016;
        }
        else
        {
          if (SkatNovaVersion < 2015)
          {
            SkatNovaVersion = 0;
          }
        }
      }

      // A zero version, from the below-2015 branch, becomes an empty Version1 rather than "0".
      if (SkatNovaVersion > 0)
      {
        Version1 = SysUtils.IntToStr(SkatNovaVersion);
      }
      else
      {
        Version1 = "";
      }
    }
    #endregion Methods
  }

  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TDanishRevision : DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "TelroVoRevision";
    public const string AppRegistryId = "WkAudit";
    public const byte AppSystemTypeId = 12;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TDanishRevision()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TDanishRevision.AppSystemTypeId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }

  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TDanishDokument : DanishCyveviaApplicationInfoUnit.TDanishCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "TelroVoDokument";
    public const string AppRegistryId = "Dokument";
    public const byte AppSystemTypeId = 13;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TDanishDokument()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TDanishDokument.AppSystemTypeId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }

  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TDanishCyveviaApplicationInfo : WelveDor.TCyveviaApplicationInfo
  {
    #region Member Fields
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TDanishCyveviaApplicationInfo()
      : base()
    {
      // The path ends with a backslash so a key name can be appended directly; all Danish
      // subclasses inherit it.
      FPathInRegistry = "SOFTWARE\\JalmeBex\\Klientregister\\DefaultApps\\";
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }
}
