namespace NjHistoryComboBoxUnit
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("NjHistoryComboBoxUnit")]
    public class TNjHistoryComboBox : Borland.Vcl.TComboBox
    {
    }

}
