/*
 * Declares the engine interface states and conversion commands. It also declares event signatures
 * for required-form choice, detailed messages, failed form creation and conversion, and the
 * INotifyApp callback contract.
 */
namespace DelfInterfaceUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using DelfTypesUnit;

    /// <summary>
    /// Members carry no explicit values, so they are numbered from 0 (disDelfMuteState) up to 9
    /// (disUseRequiredForms).
    /// </summary>
    public enum TDelfInterfaceState : byte
    {
        disDelfMuteState,
        disDelfEvalOn,
        disReadDataState,
        disReadOneFormState,
        disReadOneFieldState,
        disDelfUndoState,
        disEvaluation,
        disConverting,
        disUseFormExcluded,
        disUseRequiredForms
    }

    public enum TDelfConversionCommand : byte
    {
        dccDoConvert,
        dccSetData,
        dccCreateForm
    }

    public delegate bool TChooseRequiredFormEvent(TRequiredFormList ReqStringList, string ExcludedForms);

    public delegate void TCreateDetailDelfMsgEvent(int ErrorCode, int Command, object MsgArgObj, string aMessage);

    public delegate void TCreateFormFailedEvent(int Root, string Form, int Instance);

    /// <summary>
    /// The handler gets the conversion command being run and the message argument object, and
    /// returns a bool to the caller.
    /// </summary>
    public delegate bool TDelfConversionEvent(TDelfConversionCommand Command, TBinMsgArgObj BinMsgArgObj);

    [Guid("12C19320-15E8-4258-ABC1-9974338AA240")]
    public interface INotifyApp
    {
        void NotifyApp(TNotifyAppCommand Command, TBinMsgArgObj BinMsgArgObj);
    }
}
