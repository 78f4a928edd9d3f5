/*
 * Pairs a form id string with its TMvFormItemMd in one value type.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using AuditBasicUnit;
using AuditConversionDanUnit;
using MvNavigationTreeUnit;

namespace AuditConversionDanUnit
{
    /// <summary>
    /// Auto layout leaves field order to the runtime, so nothing may depend on memory order.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FormItemRecord
    {
        public string FormId;
        public TMvFormItemMd FormItemMd;
    }
}
