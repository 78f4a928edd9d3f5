// The field behind TFieldNotesModelManagerComponent.DefaultSettings, which its unit's file uses and does not declare.
namespace FieldNotesModelManagerComponentUnit
{
  public partial class TFieldNotesModelManagerComponent { internal FieldNotesModelManagerSettingsComponentUnit.TFieldNotesModelManagerSettingsComponent FDefaultSettings; }
}
