namespace KeyRatioRowAttributeUnit
{
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

#if ROW_UNIT_REPEAT // repeat: the fuller TKeyRatioRowAttributeConstructor is built from another file
    internal partial class TKeyRatioRowAttributeConstructor : RowAttributeFactoryUnit.IRowAttributeConstructor, IDisposable
    {
    }
#endif

#if ROW_UNIT_REPEAT // repeat: the fuller TKeyRatioRowAttributeMetaData is built from another file
    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioRowAttributeMetaData : RowAttributeUnit.TCustomRowAttributeMetaData, IDisposable
    {
    }
#endif

#if ROW_UNIT_REPEAT // repeat: the fuller TKeyRatioItem is built from another file
    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioItem : IDisposable
    {
    }
#endif

    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioRowAttribute : RowAttributeUnit.TCustomRowAttribute, IDisposable
    {
    }

#if ROW_UNIT_REPEAT // repeat: the fuller TKeyRatioRowAttributeSetting is built from another file
    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioRowAttributeSetting : RowAttributeUnit.TCustomRowAttributeSetting, IDisposable
    {
    }
#endif

#if ROW_UNIT_REPEAT // repeat: the fuller TKeyRatioValue is built from another file
    [TUnitNameAttribute("KeyRatioRowAttributeUnit")]
    public partial class TKeyRatioValue : IDisposable
    {
    }
#endif
}
