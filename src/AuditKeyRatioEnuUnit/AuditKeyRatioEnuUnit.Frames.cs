// AuditKeyRatioEnuUnit (001): the record that the Delphi compiler made for the key-ratio calculation's nested routines (the financial
// year's and the previous year's dates) and the first commit names without declaring.
namespace AuditKeyRatioEnuUnit
{
  internal struct bs { public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit; public Borland.Delphi.TDateTime StartDate, EndDate, StartDateLastYear, EndDateLastYear; }
}
