/*
 * Declares an auto-layout struct that holds a single row-spacing value.
 */
namespace ForestPrnblUnit
{
    using ReportTypesUnit;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Auto)]
    internal struct q
    {
        public TRowSpacing RowSpacing;
    }
}
