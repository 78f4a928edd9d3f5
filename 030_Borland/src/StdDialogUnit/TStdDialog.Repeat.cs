namespace StdDialogUnit
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("StdDialogUnit")]
    public class TStdDialog
    {
    }

}
