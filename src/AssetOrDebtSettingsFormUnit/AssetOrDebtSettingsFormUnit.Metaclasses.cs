// AssetOrDebtSettingsFormUnit: the singleton field of the form's class reference, which its class constructor sets.
namespace AssetOrDebtSettingsFormUnit
{
  partial class TAssetOrDebtSettingsForm { partial class MetaTAssetOrDebtSettingsForm { public static MetaTAssetOrDebtSettingsForm instance; } }
}
