/*
 * Declares three single-field value types: two wrap a TAuditStorageUnit, one wraps a
 * TRowAccountIntervalList.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using AccountRowIntervalUnit;
using AuditBasicUnit;
using AuditConversionSveUnit;
using AuditStorageUnit;

namespace AuditConversionSveUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct AuditStorageHolder
    {
        public TAuditStorageUnit AuditStorageUnit;
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct IntervalHolder
    {
        public TRowAccountIntervalList Intervals;
    }

    /// <summary>
    /// Same shape as AuditStorageHolder but a separate type, so values of one cannot be assigned to
    /// the other.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct AuditStorageSnapshot
    {
        public TAuditStorageUnit AuditStorageUnit;
    }
}
