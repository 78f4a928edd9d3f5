/*
 * Declares fluent builder contracts for typed value lists, plus two event signatures.
 * IArrayBuilder and ITupleBuilder each add typed values one at a time and return a builder, so
 * calls chain. Either builder can nest the other through AddTuple and AddArray. When building is
 * done, the content is read back as two strings, one of values and one of types. ITupleBuilder
 * adds a Clear method and several value kinds that arrays lack.
 */
namespace DelfExternalFunctionUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using DelfTypesUnit;

    public delegate void TDelfExternalFunctionDispatchDebugEvent(int Root, string Name, bool Returned, int Ticks);

    public delegate void TDelfExternalFunctionEvent(string Name, TDelfExternalParamAndResult ParamAndResult);

    [Guid("976458F5-CC1F-4245-B872-C30B06AD25EA")]
    public interface IArrayBuilder
    {
        /// <summary>
        /// Omitting Encode gives true, and omitting Attr gives TValueAttributes.vaNone; every Add
        /// method shares that Attr default.
        /// </summary>
        IArrayBuilder AddString(string V, [DefaultParameterValue(true)] bool Encode, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddInteger(int V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddInstance(int V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddAmount(int V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        /// <summary>
        /// Leaving NoOfDec out passes -1. AddCurrency, and AddDouble and AddPercent on
        /// ITupleBuilder, use the same default.
        /// </summary>
        IArrayBuilder AddDouble(double V, [DefaultParameterValue(-1)] int NoOfDec, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddBoolean(bool V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddCurrency(Currency V, [DefaultParameterValue(-1)] int NoOfDec, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddEnclNo(ushort V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddDate(TDateTime V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        IArrayBuilder AddEncoded(string V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        /// <summary>
        /// Takes another builder rather than a value, so nested tuples and arrays are built
        /// separately and then attached.
        /// </summary>
        IArrayBuilder AddTuple(ITupleBuilder TupleBuilder);

        IArrayBuilder AddArray(IArrayBuilder ArrayBuilder);

        /// <summary>
        /// Values and types are read out separately, through this method and GetTypesAsString.
        /// </summary>
        string GetValuesAsString();

        string GetTypesAsString();
    }

    /// <summary>
    /// Covers the same value kinds as IArrayBuilder, in a different order. It adds Clear and kinds
    /// that IArrayBuilder lacks: AddShare, AddCustomValueString, AddPercent, AddNothing and AddSsn.
    /// </summary>
    [Guid("6150DD18-3A3F-47FC-BEFF-0E2175BEA685")]
    public interface ITupleBuilder
    {
        /// <summary>
        /// Clear exists only on the tuple builder, so an array builder cannot be reset through its
        /// interface.
        /// </summary>
        void Clear();

        ITupleBuilder AddString(string V, [DefaultParameterValue(true)] bool Encode, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddInteger(int V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddAmount(int V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddDouble(double V, [DefaultParameterValue(-1)] int NoOfDec, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddBoolean(bool V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddCurrency(Currency V, [DefaultParameterValue(-1)] int NoOfDec, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddEnclNo(ushort V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddDate(TDateTime V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddEncoded(string V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddTuple(ITupleBuilder TupleBuilder);

        ITupleBuilder AddArray(IArrayBuilder ArrayBuilder);

        ITupleBuilder AddShare(double V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddInstance(int V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        /// <summary>
        /// Here the value type is named by a string instead of by choosing a typed Add method.
        /// AddNothing takes the same kind of type string with no value.
        /// </summary>
        ITupleBuilder AddCustomValueString(string V, string Valuetype, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddPercent(double V, [DefaultParameterValue(-1)] int NoOfDec, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddNothing(string Valuetype, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        ITupleBuilder AddSsn(string V, [DefaultParameterValue(TValueAttributes.vaNone)] TValueAttributes Attr);

        string GetValuesAsString();

        string GetTypesAsString();
    }
}
