/*
 * Keeps a form id string next to its TMvFormItemMd; being partial, other declarations may add
 * members.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using AuditBasicUnit;
using AuditConversionNorUnit;
using MvNavigationTreeUnit;

namespace AuditConversionNorUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal partial struct FormItemRecordNorwegian
    {
        public string FormId;
        public TMvFormItemMd FormItemMd;
    }
}
