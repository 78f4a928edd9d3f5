namespace LabeledLine
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("LabeledLine")]
    public partial class TLabeledLine : Borland.Vcl.TGraphicControl
    {
    }

}
