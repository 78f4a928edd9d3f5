// The design-time settings of the Delf model manager (TDelfModelManagerComponent.DefaultSettings):
// UpdateSettings hands them to the model manager's TDelfModelManagerSettings.
using QuaroDor;
namespace DelfModelManagerSettingsComponentUnit
{
  public partial class TDelfModelManagerSettingsComponent : System.ComponentModel.Component
  {
    public TDelfModelManagerSettingsComponent() { }
    public TDelfModelManagerSettingsComponent(System.ComponentModel.Component AOwner) { }
    public string Version { get; set; } = "";
    public bool UseFileValidation { get; set; }
    public bool SaveAsXml { get; set; }
    public FieldNotesTypes.TTransferType FieldNotesTransferType { get; set; }
    public TGetFieldNoteGeographicTitle OnGetFieldNoteGeographicTitle;
    public TGetUseFileValidation OnGetUseFileValidation;
    public FieldNotesTypes.TPrintFieldNoteHeader OnPrintFieldNoteHeader;
    public FieldNoteUnit.TPrintFieldNote OnPrintFieldNote;
    public void UpdateSettings(TDelfModelManagerSettings Settings)
    {
      Settings.Version = Version; Settings.UseFileValidation = UseFileValidation; Settings.SaveAsXml = SaveAsXml;
      Settings.FieldNotesTransferType = FieldNotesTransferType;
      Settings.set_OnGetFieldNoteGeographicTitle(OnGetFieldNoteGeographicTitle); Settings.set_OnGetUseFileValidation(OnGetUseFileValidation);
      Settings.set_OnPrintFieldNoteHeader(OnPrintFieldNoteHeader); Settings.set_OnPrintFieldNote(OnPrintFieldNote);
    }
    public class MetaTDelfModelManagerSettingsComponent : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTDelfModelManagerSettingsComponent() { FInstanceTypeHandle = typeof(TDelfModelManagerSettingsComponent).TypeHandle; } public static readonly MetaTDelfModelManagerSettingsComponent Instance = new MetaTDelfModelManagerSettingsComponent(); }
  }
}
