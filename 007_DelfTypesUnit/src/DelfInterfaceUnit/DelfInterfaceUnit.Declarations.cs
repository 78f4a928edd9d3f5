/*
 * Declares the callback delegate types, the interface state flags and the enums used by the
 * interface unit, plus three partial classes that implement IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using DelfExceptionsUnit;
using DelfExternalFunctionUnit;
using DelfFormattingUnit;
using DelfInterfaceIIUnit;
using DelfStorage;
using DelfTypesUnit;
using EventObserverUnit;
using ReadPartialDelfDataUnit;
using RequiredFormsUnit;

/// <summary>
/// Unit DelfInterfaceUnit
/// </summary>

namespace DelfInterfaceUnit
{
    /// <summary>
    /// Handlers receive only an int command and no other data.
    /// </summary>
    [TUnitName("DelfInterfaceUnit")]
    public delegate void TTreeTraversEvent(int CallbackCommand);

    /// <summary>
    /// Handlers get both the old and the new set, so changed flags are old XOR new; for example,
    /// old 4 and new 6 gives 2, meaning disDelfEvalOn was turned on.
    /// </summary>
    [TUnitName("DelfInterfaceUnit")]
    public delegate void TDelfStatesChangedEvent(TDelfInterfaceStateSet OldDelfStates, TDelfInterfaceStateSet NewDelfStates);

    /// <summary>
    /// Each member is a distinct power of two, 1 to 512, so states combine with bitwise OR in 16
    /// bits, with ten bits used. TSetElementType names TDelfInterfaceState as the element type.
    /// </summary>
    [Serializable, Flags, TUnitName("DelfInterfaceUnit")]
    [TSetElementType(typeof(TDelfInterfaceState))]
    public enum TDelfInterfaceStateSet : ushort
    {
        disDelfMuteState = 1,
        disDelfEvalOn = 2,
        disReadDataState = 4,
        disReadOneFormState = 8,
        disReadOneFieldState = 16,
        disDelfUndoState = 32,
        disEvaluation = 64,
        disConverting = 128,
        disUseFormExcluded = 256,
        disUseRequiredForms = 512
    }

    /// <summary>
    /// TIterateMetadataEvent handlers return this value. Its default is imsDeeper, which is 0.
    /// </summary>
    [TUnitName("DelfInterfaceUnit")]
    public enum TIterateMetadataState : byte
    {
        imsDeeper = 0,
        imsNextSibling = 1,
        imsAbort = 2
    }

    /// <summary>
    /// Seven commands numbered 0 to 6, stored in one byte.
    /// </summary>
    [TUnitName("DelfInterfaceUnit")]
    public enum TNotifyAppCommand : byte
    {
        nacExternalFunction = 0,
        nacRedraw = 1,
        nacShowMessage = 2,
        nacUserAppMessage = 3,
        nacCreateForm = 4,
        nacDeleteForm = 5,
        nacEndOfCallbacks = 6
    }

    [TUnitName("DelfInterfaceUnit")]
    public delegate void TPostReadData(string PackageId, int Root);

    /// <summary>
    /// Data is an untyped object handed to the handler together with the metadata object and two
    /// flags.
    /// </summary>
    [TUnitName("DelfInterfaceUnit")]
    public delegate TIterateMetadataState TIterateMetadataEvent(TMetaObj Meta, bool InEndless, bool InField, object Data);

    [TUnitName("DelfInterfaceUnit")]
    public partial class TNotifyAppObserverList : IDisposable
    {
    }

    [TUnitName("DelfInterfaceUnit")]
    public partial class TBinPathTimeStampList : IDisposable
    {
    }

    [TUnitName("DelfInterfaceUnit")]
    public partial class TBinPathTimeStamp : IDisposable
    {
    }
}
