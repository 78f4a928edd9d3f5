namespace EnterPanel
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    public partial class TEnterPanel : Borland.Vcl.TPanel
    {
    }

}
