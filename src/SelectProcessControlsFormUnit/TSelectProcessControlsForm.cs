// SelectProcessControlsFormUnit (001): ShowDialog's Self type (ModuleClass, the form's class reference) and ShowDialog with
// the class reference that the routine frame passes (MetaTSelectProcessControlsForm); Self is not used.
namespace SelectProcessControlsFormUnit
{
  partial class TSelectProcessControlsForm
  {
    public class ModuleClass : _Class { }
    public static bool ShowDialog(_Class Self, MvAuditStepModelsUnit.TProcessMd ProcessMd, bool ShowControlsWithSpecialRisk, bool ShowControlsWithNoSpecialRisk, bool AddTestOfCtrlText, ref string SelectedControlsStr)
      => ShowDialog(null, ProcessMd, ShowControlsWithSpecialRisk, ShowControlsWithNoSpecialRisk, AddTestOfCtrlText, ref SelectedControlsStr);
  }
}
