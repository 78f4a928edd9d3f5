namespace ShowPathUnit
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("ShowPathUnit")]
    public class TShowPath
    {
    }

}
