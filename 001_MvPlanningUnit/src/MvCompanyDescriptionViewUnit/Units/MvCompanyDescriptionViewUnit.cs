/*
 * Declares a sealed class with no members in this namespace. The many using directives bring other
 * unit namespaces into scope, but with no code in the class, none of their types is referenced
 * here.
 */
namespace MvCompanyDescriptionViewUnit.Units
{
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  using MvViewUnit.Units;
  using MvModelViewControlsUnit.Units;
  using MvEndlessControlUnit.Units;
  using AuditMvViewUnit.Units;
  using BaseAppStorageUnit.Units;
  using AuditFormMdUnit.Units;
  using MvCompanyDescriptionUnit.Units;
  using GenericCheckListFrameUnit.Units;
  using TopPanelFrameUnit.Units;
  using RiskPanelFrameUnit.Units;
  using FormCheckListFrameUnit.Units;
  using CSharpApplicationEventsUnit.Units;
  using HelpSystemUnit.Units;
  using MvRichEditFormUnit.Units;
  using MvModelUnit.Units;
  using ControlUtilsUnit.Units;
  using CountrySpecificBaseUnit.Units;
  using ColorStyleUnit.Units;
  using MvCheckListUnit.Units;
  using CYVEVIAMessagesUnit.Units;
  using AuditStrings.Units;
  using MvNavigationTreeUnit.Units;
  using MvUtilsUnit.Units;
  using RiskFrameUnit.Units;
  using AuditStorageUnit.Units;
  using ReTypes.Units;
  using AuditConstUnit.Units;
  using AuditBasicUnit.Units;
  using MvRoutineDescriptionUnit.Units;
  using AuditAppUnit.Units;
  using MvAuditStepModelsUnit.Units;
  using ScaleUtilsUnit.Units;
  using LogNetUnit.Units;
  using AuditMessageDlg.Units;
  using CompDataUnit.Units;
  using AuditModelManagerUnit.Units;
  using ReMultiUser.Units;

  /// <summary>
  /// With no members, the class has only the compiler-supplied public parameterless constructor.
  /// Being sealed, it cannot serve as a base class.
  /// </summary>
  public sealed class MvCompanyDescriptionViewUnit
  {
  }
}
