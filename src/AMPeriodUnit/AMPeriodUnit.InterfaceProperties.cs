// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMBalanceUnit;
using AMBaseClassUnit;
using AMConstantsUnit;
using AMFinancialYearUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using HighestUsedUniqueIdsUnit;
using SortedObjectListUnit;
using System.Collections.Generic ;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System;

namespace AMPeriodUnit
{
  public partial class TPeriod
  {
    TDateTime IPeriod.BeginDate { get { return ((IPeriod)this).GetBeginDate(); } }
    TDateTime IPeriod.EndDate { get { return ((IPeriod)this).GetEndDate(); } }
    int IPeriod.FinancialYearUniqueId { get { return ((IPeriod)this).GetFinancialYearUniqueId(); } }
    sbyte IPeriod.PeriodNumber { get { return ((IPeriod)this).GetPeriodNumber(); } }
    int IPeriod.UniqueId { get { return ((IPeriod)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TPeriodList
  {
    int IPeriodList.Count { get { return ((IPeriodList)this).GetCount(); } }
    IPeriod IPeriodList.this[int AIndex] { get { return ((IPeriodList)this).GetPeriod(AIndex); } }
  }
  public partial class TPeriodQuery
  {
    TDateTime IPeriodQuery.BeginDateUpTo { get { return ((IPeriodQuery)this).GetBeginDateUpTo(); } set { ((IPeriodQuery)this).SetBeginDateUpTo(value); } }
    TDateTime IPeriodQuery.EndDateAsFrom { get { return ((IPeriodQuery)this).GetEndDateAsFrom(); } set { ((IPeriodQuery)this).SetEndDateAsFrom(value); } }
    int IPeriodQuery.FinancialYearUniqueId { get { return ((IPeriodQuery)this).GetFinancialYearUniqueId(); } set { ((IPeriodQuery)this).SetFinancialYearUniqueId(value); } }
    IFinancialYearList IPeriodQuery.FinancialYears { get { return ((IPeriodQuery)this).GetFinancialYears(); } set { ((IPeriodQuery)this).SetFinancialYears(value); } }
    int IPeriodQuery.PeriodUniqueId { get { return ((IPeriodQuery)this).GetPeriodUniqueId(); } set { ((IPeriodQuery)this).SetPeriodUniqueId(value); } }
    TSortDirection IPeriodQuery.SortDirection { get { return ((IPeriodQuery)this).GetSortDirection(); } set { ((IPeriodQuery)this).SetSortDirection(value); } }
    TPeriodSortOrder IPeriodQuery.SortOrder { get { return ((IPeriodQuery)this).GetSortOrder(); } set { ((IPeriodQuery)this).SetSortOrder(value); } }
  }
}
