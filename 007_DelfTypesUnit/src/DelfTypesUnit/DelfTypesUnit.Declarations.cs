/*
 * Declares sixteen binary type tags in two forms. TBinTypeTag gives each tag an ordinal from 0 to
 * 15, and the flag enums give tag n the bit 1 << n. That bit lives either in the 16-bit
 * TBinTypeTagSet or in a low byte for ordinals 0–7 and a high byte for ordinals 8–15. Also
 * declares enums for value attributes, value tags and metadata tags, several partial classes
 * implementing IDisposable, and the abstract TDelfStackObject.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;

/// <summary>
/// Unit DelfTypesUnit
/// </summary>

namespace DelfTypesUnit
{
    /// <summary>
    /// Holds ordinals 0 to 7 with bit 1 &lt;&lt; ordinal; for example, TypetagDouble has ordinal 5,
    /// giving 32.
    /// </summary>
    [Serializable, Flags]
    [TSetElementType(typeof(TBinTypeTag))]
    public enum TBinTypeTagLowSet : byte
    {
        TypetagInt = 1,
        TypetagEnclNo = 2,
        TypetagInstanceNo = 4,
        TypetagAmount = 8,
        TypetagBool = 16,
        TypetagDouble = 32,
        TypetagShare = 64,
        TypetagPercent = 128
    }

    /// <summary>
    /// Holds ordinals 8 to 15 with bit 1 &lt;&lt; (ordinal − 8); for example, TypetagString has
    /// ordinal 9, giving 2.
    /// </summary>
    [Serializable, Flags]
    [TSetElementType(typeof(TBinTypeTag))]
    public enum TBinTypeTagHighSet : byte
    {
        TypetagCurrency = 1,
        TypetagString = 2,
        TypetagDate = 4,
        TypetagSsn = 8,
        TypetagEncoded = 16,
        TypetagList = 32,
        TypetagTuple = 64,
        TypetagEnum = 128
    }

    /// <summary>
    /// A value here equals low | (high &lt;&lt; 8); for example, {TypetagInt, TypetagString} is 1 |
    /// (2 &lt;&lt; 8) = 513.
    /// </summary>
    [Serializable, Flags]
    [TSetElementType(typeof(TBinTypeTag))]
    public enum TBinTypeTagSet : ushort
    {
        TypetagInt = 1,
        TypetagEnclNo = 2,
        TypetagInstanceNo = 4,
        TypetagAmount = 8,
        TypetagBool = 16,
        TypetagDouble = 32,
        TypetagShare = 64,
        TypetagPercent = 128,
        TypetagCurrency = 256,
        TypetagString = 512,
        TypetagDate = 1024,
        TypetagSsn = 2048,
        TypetagEncoded = 4096,
        TypetagList = 8192,
        TypetagTuple = 16384,
        TypetagEnum = 32768
    }

    /// <summary>
    /// These ordinals must match the bit positions in the three set enums, so reordering tags here
    /// without changing them breaks the 1 &lt;&lt; ordinal mapping.
    /// </summary>
    [TUnitName("DelfTypesUnit")]
    public enum TBinTypeTag : byte
    {
        TypetagInt = 0,
        TypetagEnclNo = 1,
        TypetagInstanceNo = 2,
        TypetagAmount = 3,
        TypetagBool = 4,
        TypetagDouble = 5,
        TypetagShare = 6,
        TypetagPercent = 7,
        TypetagCurrency = 8,
        TypetagString = 9,
        TypetagDate = 10,
        TypetagSsn = 11,
        TypetagEncoded = 12,
        TypetagList = 13,
        TypetagTuple = 14,
        TypetagEnum = 15
    }

    /// <summary>
    /// vaNone is 0, so it is the default value.
    /// </summary>
    [TUnitName("DelfTypesUnit")]
    public enum TValueAttributes : byte
    {
        vaNone = 0,
        vaNothing = 1,
        vaUndefined = 2
    }

    /// <summary>
    /// Nine tags from 0 to 8; tagUndefined, which is 0, is the default.
    /// </summary>
    [TUnitName("DelfTypesUnit")]
    public enum TTag : byte
    {
        tagUndefined = 0,
        tagNothing = 1,
        tagInt = 2,
        tagFloat = 3,
        tagString = 4,
        tagBool = 5,
        tagEncoded = 6,
        tagEmpty = 7,
        tagMeta = 8
    }

    /// <summary>
    /// Ten tags from 0 to 9; MetaForm, which is 0, is the default.
    /// </summary>
    [TUnitName("DelfTypesUnit")]
    public enum TMetaTag : byte
    {
        MetaForm = 0,
        MetaInstance = 1,
        MetaPage = 2,
        MetaGroup = 3,
        MetaEndless = 4,
        MetaField = 5,
        MetaAttribute = 6,
        MetaNone = 7,
        MetaType = 8,
        MetaRoot = 9
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TBinMsgArgObj : IDisposable
    {
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TStrToBinMsgArgObj : IDisposable
    {
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TBinParamObj : IDisposable
    {
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TMetaObj : IDisposable
    {
    }

    [TUnitName("DelfTypesUnit")]
    public abstract partial class TDelfStackObject
    {
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TDelfInstanceList : IDisposable
    {
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TBinParamList : IDisposable
    {
    }

    [TUnitName("DelfTypesUnit")]
    public partial class TRequiredFormList : IDisposable
    {
    }
}
