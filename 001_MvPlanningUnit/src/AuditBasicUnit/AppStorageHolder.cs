/*
 * Wraps one TBaseAppStorageUnit reference in a value type whose field layout the runtime chooses.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using AuditBasicUnit;
using BaseAppStorageUnit;

namespace AuditBasicUnit
{
    [StructLayout(LayoutKind.Auto)]
    internal struct AppStorageHolder
    {
        public TBaseAppStorageUnit AppStorageUnit;
    }
}
