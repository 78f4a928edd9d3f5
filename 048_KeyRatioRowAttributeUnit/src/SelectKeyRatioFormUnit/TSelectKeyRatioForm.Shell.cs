namespace SelectKeyRatioFormUnit
{
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitNameAttribute("SelectKeyRatioFormUnit")]
    public partial class TSelectKeyRatioForm : TForm
    {
    }
}
