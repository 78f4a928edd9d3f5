namespace UiInput
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("UiInput")]
    public class TInputDlg : Borland.Vcl.TForm
    {
    }

}
