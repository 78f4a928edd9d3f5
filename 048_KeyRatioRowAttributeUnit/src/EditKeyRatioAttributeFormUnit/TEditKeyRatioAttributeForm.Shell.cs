namespace EditKeyRatioAttributeFormUnit
{
    using Borland.Delphi;
    using Borland.Vcl;

    [TUnitNameAttribute("EditKeyRatioAttributeFormUnit")]
    public partial class TEditKeyRatioAttributeForm : TForm
    {
    }
}
