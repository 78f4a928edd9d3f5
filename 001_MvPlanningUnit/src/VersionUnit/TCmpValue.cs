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
        , LeftIsOlder = cvGreaterThan // the template catalogue's (073) name: it reads oldestConvertible.Compare(fileVersion) with the file on the left and leaves out files older than that version
    }
}
