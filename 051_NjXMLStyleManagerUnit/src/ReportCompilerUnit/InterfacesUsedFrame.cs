/*
 * Declares an internal record with one field holding a TInterfacesUsed value from
 * JavaInterfaceTypesUnit.
 */
using System.Runtime.InteropServices;

namespace ReportCompilerUnit
{
    #region Delphi record InterfacesUsedFrame

    [StructLayout(LayoutKind.Auto)]
    internal struct InterfacesUsedFrame
    {
        public JavaInterfaceTypesUnit.TInterfacesUsed InterfacesUsed;
    }

    #endregion


}
