namespace EnterPanel
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("EnterPanel")]
    public class TEnterPanel : Borland.Vcl.TPanel
    {
    }

}
