// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMBaseClassUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using AccountsDbUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using HighestUsedUniqueIdsUnit;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace AMAccountingObjectTypeUnit
{
  public partial class TAccountingObjectTypeQuery
  {
    string IAccountingObjectTypeQuery.ObjectTypeId { get { return ((IAccountingObjectTypeQuery)this).GetObjectTypeId(); } set { ((IAccountingObjectTypeQuery)this).SetObjectTypeId(value); } }
    int IAccountingObjectTypeQuery.ObjectTypeUniqueId { get { return ((IAccountingObjectTypeQuery)this).GetObjectTypeUniqueId(); } set { ((IAccountingObjectTypeQuery)this).SetObjectTypeUniqueId(value); } }
    int IAccountingObjectTypeQuery.ParentObjectTypeUniqueId { get { return ((IAccountingObjectTypeQuery)this).GetParentObjectTypeUniqueId(); } set { ((IAccountingObjectTypeQuery)this).SetParentObjectTypeUniqueId(value); } }
    TSortDirection IAccountingObjectTypeQuery.SortDirection { get { return ((IAccountingObjectTypeQuery)this).GetSortDirection(); } set { ((IAccountingObjectTypeQuery)this).SetSortDirection(value); } }
    TAccountingObjectTypeSortOrder IAccountingObjectTypeQuery.SortOrder { get { return ((IAccountingObjectTypeQuery)this).GetSortOrder(); } set { ((IAccountingObjectTypeQuery)this).SetSortOrder(value); } }
  }
  public partial class TAccountingObjectType
  {
    string IAccountingObjectType.ObjectTypeId { get { return ((IAccountingObjectType)this).GetObjectTypeId(); } set { ((IAccountingObjectType)this).SetObjectTypeId(value); } }
    string IAccountingObjectType.ObjectTypeName { get { return ((IAccountingObjectType)this).GetObjectTypeName(); } set { ((IAccountingObjectType)this).SetObjectTypeName(value); } }
    IAccountingObjectType IAccountingObjectType.ParentObjectType { get { return ((IAccountingObjectType)this).GetParentObjectType(); } }
    int IAccountingObjectType.ParentObjectTypeUniqueId { get { return ((IAccountingObjectType)this).GetParentObjectTypeUniqueId(); } set { ((IAccountingObjectType)this).SetParentObjectTypeUniqueId(value); } }
    int IAccountingObjectType.UniqueId { get { return ((IAccountingObjectType)this).GetUniqueId(); } }
    IExtendedFieldInfo IExtendedTableInfo.this[string FieldName] { get { return ((IExtendedTableInfo)this).GetExtendedField(FieldName); } }
  }
  public partial class TAccountingObjectTypeList
  {
    int IAccountingObjectTypeList.Count { get { return ((IAccountingObjectTypeList)this).GetCount(); } }
    IAccountingObjectType IAccountingObjectTypeList.this[int AIndex] { get { return ((IAccountingObjectTypeList)this).GetAccountingObjectType(AIndex); } }
  }
}
