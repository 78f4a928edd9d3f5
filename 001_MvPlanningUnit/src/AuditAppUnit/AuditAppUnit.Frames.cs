/*
 * Declares four small value types, each bundling one or two fields: storage metadata, a boolean
 * outcome, file-name options, and a save request that pairs a storage unit with a save-as flag.
 */
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace AuditAppUnit
{
    /// <summary>
    /// Auto layout lets the runtime reorder fields, so these structs cannot be marshaled to
    /// unmanaged code that expects a fixed layout.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct StorageInfo
    {
        public StorageTypes.TStorageMetaData MetaData;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct OperationResult
    {
        public bool Result;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FileNameOptions
    {
        public bool ForceUserName;
        public CyveviaSystemTypes.TMEPApplicationId FileNameHead;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct AuditSaveRequest
    {
        public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit;
        public bool SaveAs;
    }
}
