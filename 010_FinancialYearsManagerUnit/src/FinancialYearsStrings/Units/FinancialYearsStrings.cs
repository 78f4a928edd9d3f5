/*
 * Holds the resource keys for the financial-years messages and questions. Each key is a constant
 * marked with TResourceKeyString, and its value is the class name, a colon and the constant's own
 * name. Because they are constants, the values are compiled into the code that uses them. Renaming
 * a key's text therefore changes which resource is looked up, not just an identifier.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;

namespace FinancialYearsStrings.Units
{
  public sealed class FinancialYearsStrings
  {
    #region Fields
    [TResourceKeyString]
    public const string RemoveFinancialYearQuestion = "FinancialYearsStrings:RemoveFinancialYearQuestion";
    [TResourceKeyString]
    public const string EndDateBeforeStartDateError = "FinancialYearsStrings:EndDateBeforeStartDateError";
    [TResourceKeyString]
    public const string TooLongFinancialYearError = "FinancialYearsStrings:TooLongFinancialYearError";
    [TResourceKeyString]
    public const string NoChangesOnStartDateError = "FinancialYearsStrings:NoChangesOnStartDateError";
    [TResourceKeyString]
    public const string NoChangesOnEndDateError = "FinancialYearsStrings:NoChangesOnEndDateError";
    [TResourceKeyString]
    public const string NotAlignedYearsError = "FinancialYearsStrings:NotAlignedYearsError";
    [TResourceKeyString]
    public const string WrongDateError = "FinancialYearsStrings:WrongDateError";
    /// <summary>
    /// Unlike the other keys, this one names a description of the financial-years storage rather
    /// than an error or a question.
    /// </summary>
    [TResourceKeyString]
    public const string FinancialYearsStorageDescription = "FinancialYearsStrings:FinancialYearsStorageDescription";
    [TResourceKeyString]
    public const string InvalidStartDate = "FinancialYearsStrings:InvalidStartDate";
    [TResourceKeyString]
    public const string EndDateBeforeStartDate = "FinancialYearsStrings:EndDateBeforeStartDate";
    [TResourceKeyString]
    public const string QuestionWhenFinancialYearIsMadeShorter = "FinancialYearsStrings:QuestionWhenFinancialYearIsMadeShorter";
    [TResourceKeyString]
    public const string NoCompleteChangesOnFinancialYear = "FinancialYearsStrings:NoCompleteChangesOnFinancialYear";
    /// <summary>
    /// A separate key from QuestionWhenFinancialYearIsMadeShorter, so each of the two can be looked
    /// up and edited on its own.
    /// </summary>
    [TResourceKeyString]
    public const string QuestionWhenFinancialYearIsMadeShorter2 = "FinancialYearsStrings:QuestionWhenFinancialYearIsMadeShorter2";
    #endregion
  }
}
