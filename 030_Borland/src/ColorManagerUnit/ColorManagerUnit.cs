/*
 * Declares the disposable partial TColorManager and the TNavBarColors class, both empty here and
 * tagged with this unit's name.
 */
namespace ColorManagerUnit
{
    using System;
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("ColorManagerUnit")]
    public partial class TColorManager : IDisposable
    {
    }

    [Borland.Delphi.TUnitName("ColorManagerUnit")]
    public class TNavBarColors
    {
    }

}
