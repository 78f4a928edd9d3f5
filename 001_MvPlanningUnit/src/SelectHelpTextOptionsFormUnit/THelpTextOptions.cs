/*
 * Three help-text printout choices; the default value, at ordinal 0, is
 * htoDescriptionWithoutHelptext.
 */
using Borland.Delphi;
using System;
namespace SelectHelpTextOptionsFormUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("SelectHelpTextOptionsFormUnit")]
    public enum THelpTextOptions : byte
    {
        htoDescriptionWithoutHelptext,
        htoDescriptionWithHelptext,
        htoFormWithHelptext
    }
}
