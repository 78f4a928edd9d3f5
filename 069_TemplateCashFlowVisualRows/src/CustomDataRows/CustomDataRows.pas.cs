namespace CustomDataRows
{
  using CustomRuntimeRows;
  using RowAttributeUnit;
  using ApplicationLog;
  using Classes;
  using CompanyTypes;
  using SLConstants;
  using CustomJournalStorageInterface;
  using QueryTransformUnit;
  using AccountRowAttributeUnit;
  using SQLServerUnit;
  using SQLStrings;
  using ApplicationValidation;
  using AccountVisualRows;
  using AccountRowManagerCommonUnit;
  using TemplateManagementTypes;
  using TemplateCommandUnit;

  /// <summary>
  /// Command data for row attribute operations. It has no base class or members shown in this unit.
  /// </summary>
  public class TRowAttributeCommandData
  {
  }
}
