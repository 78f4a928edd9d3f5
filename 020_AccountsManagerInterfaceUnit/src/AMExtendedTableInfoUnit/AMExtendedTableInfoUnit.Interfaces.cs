/*
 * Declares a parameterless callback type and the contract for a table's extended field details:
 * the table name, filling the fields, optionally from an open OleDbDataReader, finding a field by
 * name or by position, and copying everything from another instance.
 */
using System;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AMExtendedTableInfoUnit
{
    [Borland.Delphi.TUnitName("AMExtendedTableInfoUnit")]
    public delegate void TMakeDBOriginalEvent();

    [Borland.Delphi.TUnitName("AMExtendedTableInfoUnit")]
    [Guid("62DDBA2B-5D06-4F15-9DF4-179D55EE90B2")]
    public partial interface IAMExtendedTableInfo
    {
        string GetTableName();
        void InitializeExtendedFields(OleDbDataReader Reader = null);
        AccountsManagerInterfaceUnit.IExtendedFieldInfo GetField([In] string FieldName);
        void Assign(IAMExtendedTableInfo Source);
        [System.Runtime.CompilerServices.IndexerName("ExtendedFieldInfo")]
        [System.ComponentModel.Browsable(false)]
        TAMExtendedFieldInfo this[[In] int Index] { get; }
        [System.ComponentModel.Browsable(false)]
        int Count { get; }
    }
}
