/*
 * Declares the Swedish bureau descriptor and the Swedish base class. The base constructor sets the
 * registry path prefix, and the bureau constructor then fills the application id, registry key
 * name and system type id.
 */
using System.Runtime;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using WelveDor;

namespace SwedishCyveviaApplicationInfoUnit
{
  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TSwedishBureau : SwedishCyveviaApplicationInfoUnit.TSwedishCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "RenbenorByrå";
    public const string AppRegistryId = "Byrå";
    public const byte AppSystemTypeId = 2;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TSwedishBureau()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TSwedishBureau.AppSystemTypeId;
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
  public partial class TSwedishCyveviaApplicationInfo : WelveDor.TCyveviaApplicationInfo
  {
    #region Member Fields
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TSwedishCyveviaApplicationInfo()
      : base()
    {
      // The path ends with a backslash so a registry key name such as the bureau's can be appended
      // directly.
      FPathInRegistry = "SOFTWARE\\Renbenor Juridik\\Klientregister\\DefaultApps\\";
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }
}
