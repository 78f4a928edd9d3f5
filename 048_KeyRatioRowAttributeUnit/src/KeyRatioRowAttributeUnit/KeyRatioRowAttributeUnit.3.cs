namespace KeyRatioRowAttributeUnit
{
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

    internal partial class TKeyRatioRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, IDisposable
    {
    }

    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, IDisposable
    {
    }

    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioItem : IDisposable
    {
    }

    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioRowAttribute : RowAttributeUnit.TCustomRowAttribute, IDisposable
    {
    }

    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioRowAttributeSetting : RowAttributeUnit.TCustomRowAttributeSetting, IDisposable
    {
    }

    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioValue : IDisposable
    {
    }
}
