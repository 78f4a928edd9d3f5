namespace KeyRatioSveUnit
{
    using Borland.Vcl;
    using Borland.Delphi;

    [TUnitNameAttribute("KeyRatioSveUnit")]
    public partial class TKeyRatioSveUtils
    {
    }

    [TUnitNameAttribute("KeyRatioSveUnit")]
    public partial class TTermBuffer
    {
    }
}
