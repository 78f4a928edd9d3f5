/*
 * Declares nine string constants that the attribute marks as resource keys for the asset-or-debt
 * row attribute's labels and error texts. Each key is the class name, a colon and the constant's
 * own name. The error texts come in asset and debt pairs for the opening, closing and both cases.
 */
#pragma warning disable 1090
#pragma warning disable 1717
#pragma warning disable 1911

namespace AssetOrDebtRowAttributeStrings.Units {

  public sealed class AssetOrDebtRowAttributeStrings {
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssetValueStr = "AssetOrDebtRowAttributeStrings:AssetValueStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DebtValueStr = "AssetOrDebtRowAttributeStrings:DebtValueStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AttributeColumnCaption = "AssetOrDebtRowAttributeStrings:AttributeColumnCaption";

    /// <summary>
    /// Each key repeats its constant's name after the prefix, so renaming a constant leaves its key
    /// text unchanged unless both are edited.
    /// </summary>
    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssetErrorClosingStr = "AssetOrDebtRowAttributeStrings:AssetErrorClosingStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DebtErrorClosingStr = "AssetOrDebtRowAttributeStrings:DebtErrorClosingStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssetErrorOpeningStr = "AssetOrDebtRowAttributeStrings:AssetErrorOpeningStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DebtErrorOpeningStr = "AssetOrDebtRowAttributeStrings:DebtErrorOpeningStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string AssetErrorBothStr = "AssetOrDebtRowAttributeStrings:AssetErrorBothStr";

    [Borland.Delphi.TResourceKeyStringAttribute]
    public const string DebtErrorBothStr = "AssetOrDebtRowAttributeStrings:DebtErrorBothStr";
    /// <summary>
    /// Runs the Borland.Delphi.Units.System class initializer before __unit_initialize. The
    /// RunClassConstructor call on this class's own type returns at once, because its initializer
    /// is already running.
    /// </summary>
    static AssetOrDebtRowAttributeStrings() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtRowAttributeStrings).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); __unit_initialize(); }

    /// <summary>
    /// Empty, so initializing this unit does nothing beyond running the initializers of the classes
    /// listed above.
    /// </summary>
    public static void __unit_initialize() {
    }
  }
}
