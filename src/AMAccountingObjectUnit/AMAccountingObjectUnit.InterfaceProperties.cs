// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMAccountingObjectTypeUnit;
using AMAccountingObjectUnit.Units;
using AMBaseClassUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AMPeriodUnit.Units;
using AMPeriodUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using DBClassLibraryUnit.Units;
using DBClassLibraryUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System;

namespace AMAccountingObjectUnit
{
  public partial class TAccountingObject
  {
    int IAccountingObject.AccountingObjectTypeUniqueId { get { return ((IAccountingObject)this).GetAccountingObjectTypeUniqueId(); } set { ((IAccountingObject)this).SetAccountingObjectTypeUniqueId(value); } }
    string IAccountingObject.ObjectId { get { return ((IAccountingObject)this).GetObjectId(); } set { ((IAccountingObject)this).SetObjectId(value); } }
    string IAccountingObject.ObjectName { get { return ((IAccountingObject)this).GetObjectName(); } set { ((IAccountingObject)this).SetObjectName(value); } }
    IAccountingObjectType IAccountingObject.ObjectType { get { return ((IAccountingObject)this).GetObjectType(); } }
    int IAccountingObject.UniqueId { get { return ((IAccountingObject)this).GetUniqueId(); } }
    IBalance IAccountingObject.this[int FinancialYearUniqueId] { get { return ((IAccountingObject)this).GetFinancialYearBalance(FinancialYearUniqueId); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TAccountingObjectQuery
  {
    int IAccountingObjectQuery.AccountingObjectTypeUniqueId { get { return ((IAccountingObjectQuery)this).GetAccountingObjectTypeUniqueId(); } set { ((IAccountingObjectQuery)this).SetAccountingObjectTypeUniqueId(value); } }
    int IAccountingObjectQuery.AccountingObjectUniqueId { get { return ((IAccountingObjectQuery)this).GetAccountingObjectUniqueId(); } set { ((IAccountingObjectQuery)this).SetAccountingObjectUniqueId(value); } }
    bool IAccountingObjectQuery.FetchAccountingObjectTypes { get { return ((IAccountingObjectQuery)this).GetFetchAccountingObjectTypes(); } set { ((IAccountingObjectQuery)this).SetFetchAccountingObjectTypes(value); } }
    int IAccountingObjectQuery.LedgerEntryUniqueId { get { return ((IAccountingObjectQuery)this).GetLedgerEntryUniqueId(); } set { ((IAccountingObjectQuery)this).SetLedgerEntryUniqueId(value); } }
    string IAccountingObjectQuery.ObjectId { get { return ((IAccountingObjectQuery)this).GetObjectId(); } set { ((IAccountingObjectQuery)this).SetObjectId(value); } }
    TSortDirection IAccountingObjectQuery.SortDirection { get { return ((IAccountingObjectQuery)this).GetSortDirection(); } set { ((IAccountingObjectQuery)this).SetSortDirection(value); } }
    TAccountingObjectSortOrder IAccountingObjectQuery.SortOrder { get { return ((IAccountingObjectQuery)this).GetSortOrder(); } set { ((IAccountingObjectQuery)this).SetSortOrder(value); } }
  }
  public partial class TAccountingObjectList
  {
    int IAccountingObjectList.Count { get { return ((IAccountingObjectList)this).GetCount(); } }
    IAccountingObject IAccountingObjectList.this[int AIndex] { get { return ((IAccountingObjectList)this).GetAccountingObject(AIndex); } }
  }
}
