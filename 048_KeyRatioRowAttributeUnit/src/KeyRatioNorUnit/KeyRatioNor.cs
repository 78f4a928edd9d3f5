namespace KeyRatioNorUnit
{
    using Borland.Vcl;
    using Borland.Delphi;

    [TUnitNameAttribute("KeyRatioNorUnit")]
    public partial class TKeyRatioNorUtils
    {
    }

    [TUnitNameAttribute("KeyRatioNorUnit")]
    public partial class TTermBuffer
    {
    }
}
