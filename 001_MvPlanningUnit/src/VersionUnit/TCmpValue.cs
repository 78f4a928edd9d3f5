using Borland.Delphi;
using System;
namespace VersionUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("VersionUnit")]
    public enum TCmpValue : sbyte
    {
        /// <summary>
        /// Values are the sign of a comparison, so the type is sbyte to allow -1.
        /// </summary>
        cvLessThan = -1,
        cvEqualTo = 0,
        cvGreaterThan = 1
    }
}
