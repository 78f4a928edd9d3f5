/*
 * Declares a class with no public members. Its only content is a private nested class holding one
 * private field of type TSign, named the same as its type, so nothing outside can reach it.
 */
namespace SigningUtilsUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using BaseAppStorageUnit.Units;
    using UpdateSignAndDateFormUnit.Units;
    using AuditAppUnit.Units;
    using AuditUtilsUnit.Units;
    using AuditStorageUnit.Units;
    using CYVEVIADateUnit.Units;
    using AuditConstUnit.Units;
    using MvCompanyDescriptionUnit.Units;
    using MvDescriptionListUnit.Units;
    using MvRoutineDescriptionUnit.Units;
    using MvWorkPaperUnit.Units;
    using MvPlanningUnit.Units;
  public sealed class SigningUtilsUnit {
#region Implementation
private class ImplementationTypes {
      private TSign TSign;
    }
#endregion
  }
}
