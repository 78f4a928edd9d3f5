// Generated from the first commit's own declarations: the Delphi interfaces of AccountsManagerInterfaceUnit declare both their properties and
// the Get/Set methods behind them; the decompiled files kept only one side. These halves add the other side (the properties, forwarding to the Get/Set methods).
using AMConstantsUnit;
using AMExtendedTableDescriptionUnit;
using AMExtendedTableInfoUnit.Units;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using System.ComponentModel;
using System.Data.OleDb;
using System.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace AMExtendedTableInfoUnit
{
  public partial class TAMExtendedFieldInfo
  {
    AMConstantsUnit.TTableFieldType IExtendedFieldInfo.FieldType { get { return ((IExtendedFieldInfo)this).GetFieldType(); } }
  }
  public partial class TAMExtendedTableInfo
  {
    int IAMExtendedTableInfo.Count { get { return ((IAMExtendedTableInfo)this).GetCount(); } }
  }
}
