// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMBalanceUnit;
using AMBaseClassUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AMPeriodUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using HighestUsedUniqueIdsUnit;
using System.Data.OleDb;
using System.Reflection;
using System.Runtime.InteropServices;
using System;

namespace AMFinancialYearUnit
{
  public partial class TFinancialYear
  {
    TDateTime IFinancialYear.BeginDate { get { return ((IFinancialYear)this).GetBeginDate(); } set { ((IFinancialYear)this).SetBeginDate(value); } }
    TDateTime IFinancialYear.EndDate { get { return ((IFinancialYear)this).GetEndDate(); } set { ((IFinancialYear)this).SetEndDate(value); } }
    sbyte IFinancialYear.LastPeriodNumber { get { return ((IFinancialYear)this).GetLastPeriodNumber(); } }
    int IFinancialYear.UniqueId { get { return ((IFinancialYear)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TFinancialYearList
  {
    int IFinancialYearList.Count { get { return ((IFinancialYearList)this).GetCount(); } }
    IFinancialYear IFinancialYearList.this[int AIndex] { get { return ((IFinancialYearList)this).GetFinancialYear(AIndex); } }
  }
  public partial class TFinancialYearQuery
  {
    TDateTime IFinancialYearQuery.BeginDate { get { return ((IFinancialYearQuery)this).GetBeginDate(); } set { ((IFinancialYearQuery)this).SetBeginDate(value); } }
    TDateTime IFinancialYearQuery.BeginDateAsFrom { get { return ((IFinancialYearQuery)this).GetBeginDateAsFrom(); } set { ((IFinancialYearQuery)this).SetBeginDateAsFrom(value); } }
    TDateTime IFinancialYearQuery.BeginDateUpTo { get { return ((IFinancialYearQuery)this).GetBeginDateUpTo(); } set { ((IFinancialYearQuery)this).SetBeginDateUpTo(value); } }
    TDateTime IFinancialYearQuery.EndDate { get { return ((IFinancialYearQuery)this).GetEndDate(); } set { ((IFinancialYearQuery)this).SetEndDate(value); } }
    TDateTime IFinancialYearQuery.EndDateAsFrom { get { return ((IFinancialYearQuery)this).GetEndDateAsFrom(); } set { ((IFinancialYearQuery)this).SetEndDateAsFrom(value); } }
    TDateTime IFinancialYearQuery.EndDateUpTo { get { return ((IFinancialYearQuery)this).GetEndDateUpTo(); } set { ((IFinancialYearQuery)this).SetEndDateUpTo(value); } }
    int IFinancialYearQuery.FinancialYearUniqueId { get { return ((IFinancialYearQuery)this).GetFinancialYearUniqueId(); } set { ((IFinancialYearQuery)this).SetFinancialYearUniqueId(value); } }
    TSortDirection IFinancialYearQuery.SortDirection { get { return ((IFinancialYearQuery)this).GetSortDirection(); } set { ((IFinancialYearQuery)this).SetSortDirection(value); } }
    TFinancialYearSortOrder IFinancialYearQuery.SortOrder { get { return ((IFinancialYearQuery)this).GetSortOrder(); } set { ((IFinancialYearQuery)this).SetSortOrder(value); } }
    TDateTime IFinancialYearQuery.XFYLastYearBeginDate { get { return ((IFinancialYearQuery)this).GetXFYLastYearBeginDate(); } set { ((IFinancialYearQuery)this).SetXFYLastYearBeginDate(value); } }
    TDateTime IFinancialYearQuery.XFYLastYearEndDate { get { return ((IFinancialYearQuery)this).GetXFYLastYearEndDate(); } set { ((IFinancialYearQuery)this).SetXFYLastYearEndDate(value); } }
    int IFinancialYearQuery.XFinancialYears { get { return ((IFinancialYearQuery)this).GetXFinancialYears(); } set { ((IFinancialYearQuery)this).SetXFinancialYears(value); } }
  }
}
