namespace WaitFormUnit
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("WaitFormUnit")]
    public class TWaitForm : Borland.Vcl.TForm
    {
    }

}
