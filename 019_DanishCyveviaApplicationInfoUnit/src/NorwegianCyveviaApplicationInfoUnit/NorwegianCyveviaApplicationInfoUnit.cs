/*
 * Declares three Norwegian application descriptors. Each constructor copies its class constants
 * (application id, registry key name and system type id) into the inherited fields FApplicationId,
 * FAppIdInRegistry and FSystemTypeId, after the Norwegian base constructor has run.
 */
using System.Runtime;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using WelveDor;

namespace NorwegianCyveviaApplicationInfoUnit
{
  /// <summary>
  /// Delphi type reference.
  /// </summary>
  public partial class TNorwegianBureau : NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "RalrenorByrå";
    public const string AppRegistryId = "Byrå";
    /// <summary>
    /// The value 2 is shared with the Danish client-view and Swedish bureau descriptors, so the
    /// system type id alone does not identify the country.
    /// </summary>
    public const byte AppSystemTypeId = 2;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TNorwegianBureau()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TNorwegianBureau.AppSystemTypeId;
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
  public partial class TNorwegianOkonomianalyse : NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo
  {
    #region Member Fields
    /// <summary>
    /// The id and registry name contain non-ASCII letters, so any comparison or registry lookup
    /// must keep them intact.
    /// </summary>
    public const string AppId = "RalrenorØkonomianalyse";
    public const string AppRegistryId = "Økonomianalyse";
    public const byte AppSystemTypeId = 16;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TNorwegianOkonomianalyse()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TNorwegianOkonomianalyse.AppSystemTypeId;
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
  public partial class TNorwegianKoncern : NorwegianCyveviaApplicationInfoUnit.TNorwegianCyveviaApplicationInfo
  {
    #region Member Fields
    public const string AppId = "RalrenorKonsern";
    public const string AppRegistryId = "Konsern";
    /// <summary>
    /// Both Norwegian descriptors here other than the bureau use their own ids: 15 for this one and
    /// 16 for the analysis descriptor.
    /// </summary>
    public const byte AppSystemTypeId = 15;
    #endregion Member Fields

    #region Properties
    #endregion Properties

    #region Constructors
    public TNorwegianKoncern()
      : base()
    {
      FApplicationId = AppId;
      FAppIdInRegistry = AppRegistryId;
      FSystemTypeId = TNorwegianKoncern.AppSystemTypeId;
    }
    #endregion Constructors

    #region Destructors
    #endregion Destructors

    #region Methods
    #endregion Methods
  }
}
