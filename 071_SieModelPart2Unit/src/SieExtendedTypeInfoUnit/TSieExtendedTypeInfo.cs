namespace SieExtendedTypeInfoUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using AccountIntervalUnit;
    using SieExtendedTypeInfoUnit;
    using SieModelPart2Unit;


    [Borland.Delphi.TUnitName("SieExtendedTypeInfoUnit")]
    public partial class TSieExtendedTypeInfo : IDisposable
    {
        internal partial class TGroupData : TGroupIntervalInfo
        {
        }


        internal partial class TIntervalData : TIntervalInfo
        {
        }


        internal partial class TDataList : TIntervalInfoList
        {
        }
    }
}
