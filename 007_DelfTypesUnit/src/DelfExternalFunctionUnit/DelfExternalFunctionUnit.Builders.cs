/*
 * Builds two matching text renderings of nested value lists: one of the values and one of their
 * type tags. TArrayBuilder and TTupleBuilder each collect TItemValue entries through chainable Add
 * methods. Each entry holds either a value text with a type tag, or a reference to a nested tuple
 * or array builder. GetValuesAsString and GetTypesAsString walk the entries in insertion order and
 * recurse into nested builders. Arrays are wrapped in square brackets and tuples in parentheses,
 * so both strings keep the same shape. TupleBuilderFactory is the public way to get a fresh tuple
 * builder.
 */
using DelfTypesUnit;
using Borland.Vcl;
using System;
using Borland.Delphi;
using Borland.Vcl.Units;
using DelfFormattingUnit;
using DelfEncodedUnit;


namespace DelfExternalFunctionUnit
{
    #region TArrayBuilder

    /// <summary>
    /// Array-shaped builder. Every Add method returns the builder itself, so calls can be chained,
    /// for example AddInteger(1).AddBoolean(true), which renders as [1, True] with types [INTEGER,
    /// BOOLEAN].
    /// </summary>
    internal class TArrayBuilder : IArrayBuilder, IDisposable
    {
        /// <summary>
        /// Set by the first Dispose, so later Dispose calls do not free FList a second time.
        /// </summary>
        protected internal bool Disposed_;

        internal string FTypeStr;
        /// <summary>
        /// Holds the TItemValue entries in insertion order, and that order is the rendering order.
        /// </summary>
        internal TObjectList FList;

        public TArrayBuilder(string TypeStr)
        {
            FTypeStr = TypeStr;
            FList = new TObjectList();
        }

        /// <summary>
        /// Guarded by Disposed_, so calling this more than once frees the list only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// With Encode true, backslashes and double quotes are escaped before the quotes are added.
        /// With Encode false, the caller must pass text that is already escaped. The text is quoted
        /// either way.
        /// </summary>
        public IArrayBuilder AddString(string V, bool Encode = true, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            if (Encode)
                V = TItemValue.EncodeString(V);
            // With Attr set to vaNothing or vaUndefined, the quoted text is replaced by Nothing or
            // Undefined, but the STRING type tag is kept.
            FList.Add(new TItemValue("\"" + V + "\"", "STRING", Attr));
            return this;
        }

        public IArrayBuilder AddInteger(int V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "INTEGER", Attr));
            return this;
        }

        public IArrayBuilder AddInstance(int V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "INSTANCENO", Attr));
            return this;
        }

        public IArrayBuilder AddAmount(int V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "AMOUNT", Attr));
            return this;
        }

        public IArrayBuilder AddDouble(double V, int NoOfDec = -1, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TDelfFormatting.DoubleToDoubleString(V), "DOUBLE", Attr));
            return this;
        }

        public IArrayBuilder AddBoolean(bool V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(StrUtils.IfThen(V, "True", "False"), "BOOLEAN", Attr));
            return this;
        }

        public IArrayBuilder AddCurrency(Currency V, int NoOfDec = -1, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TDelfFormatting.DoubleToDoubleString((double)V), "CURRENCY", Attr));
            return this;
        }

        public IArrayBuilder AddEnclNo(ushort V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "ENCLNO", Attr));
            return this;
        }

        public IArrayBuilder AddDate(TDateTime V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TEncodedStringBuilder.Date(V, TValueAttributes.vaNone), "DATE", Attr));
            return this;
        }

        public IArrayBuilder AddEncoded(string V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            return this;
        }

        /// <summary>
        /// Stores a reference to the nested builder, not a rendering of it. Entries added to that
        /// builder later still appear when this array is rendered.
        /// </summary>
        public IArrayBuilder AddTuple(ITupleBuilder TupleBuilder)
        {
            FList.Add(new TItemValue(TupleBuilder));
            return this;
        }

        public IArrayBuilder AddArray(IArrayBuilder ArrayBuilder)
        {
            FList.Add(new TItemValue(ArrayBuilder));
            return this;
        }

        /// <summary>
        /// Joins each entry's value text with ", " and wraps the result in square brackets. An
        /// empty builder gives "[]". A nested tuple entry contributes its own parenthesised text,
        /// for example [(1, True), 2].
        /// </summary>
        public string GetValuesAsString()
        {
            int cnt;
            string S = "";
            int ii = 0;
            var _to = FList.Count - 1;
            for (cnt = ii; cnt <= _to; cnt++)
            {
                // The first entry sets S outright, and each later entry is prefixed with the
                // separator. This leaves no leading or trailing comma.
                if (cnt > 0)
                    S = S + ", " + (FList[cnt] as TItemValue).GetValuesAsString();
                else
                    S = (FList[cnt] as TItemValue).GetValuesAsString();
            }
            S = "[" + S + "]";
            return S;
        }

        /// <summary>
        /// Mirrors GetValuesAsString over the type tags, so for the same builder both strings have
        /// the same brackets and the same number of elements.
        /// </summary>
        public string GetTypesAsString()
        {
            int cnt;
            string S = "";
            int ii = 0;
            var _to = FList.Count - 1;
            for (cnt = ii; cnt <= _to; cnt++)
            {
                if (cnt > 0)
                    S = S + ", " + (FList[cnt] as TItemValue).GetTypesAsString();
                else
                    S = (FList[cnt] as TItemValue).GetTypesAsString();
            }
            S = "[" + S + "]";
            return S;
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }


    } //TArrayBuilder
    #endregion

    #region TItemValue

    /// <summary>
    /// One element of a tuple or array. It is either a scalar, made of FValue and FTypeString, or a
    /// nested builder in FValueTuple or FValueArray. Only one of the two nested fields is set.
    /// </summary>
    internal class TItemValue
    {
        internal string FValue;
        internal ITupleBuilder FValueTuple;
        internal IArrayBuilder FValueArray;
        internal string FTypeString;

        /// <summary>
        /// Scalar constructor. Attr decides the stored value: vaNone keeps Value, and vaNothing or
        /// vaUndefined replace it with that literal word. The type tag is kept in every case. Both
        /// nested references are cleared, so the getters fall through to the scalar fields.
        /// </summary>
        public TItemValue(string Value, string TypeStr, TValueAttributes Attr)
        {
            switch (Attr)
            {
                case DelfTypesUnit.TValueAttributes.vaNone:
                    FValue = Value;
                    break;
                case DelfTypesUnit.TValueAttributes.vaNothing:
                    FValue = "Nothing";
                    break;
                case DelfTypesUnit.TValueAttributes.vaUndefined:
                    FValue = "Undefined";
                    break;
            } //switch
            FTypeString = TypeStr;
            FValueTuple = null;
            FValueArray = null;
        }

        [TIdentifier("CreateTuple")]
        public TItemValue(ITupleBuilder TupleBuilder)
        {
            FValue = "";
            FTypeString = "";
            FValueTuple = TupleBuilder;
            FValueArray = null;
        }

        [TIdentifier("CreateArray")]
        public TItemValue(IArrayBuilder ArrayBuilder)
        {
            FValue = "";
            FTypeString = "";
            FValueTuple = null;
            FValueArray = ArrayBuilder;
        }

        /// <summary>
        /// Checks the tuple first, then the array, then falls back to the scalar text. This order
        /// decides which field wins if more than one is set.
        /// </summary>
        public string GetValuesAsString()
        {
            if (FValueTuple != null)
                return FValueTuple.GetValuesAsString();
            else if (FValueArray != null)
                return FValueArray.GetValuesAsString();
            else
                return FValue;
        }

        public string GetTypesAsString()
        {
            if (FValueTuple != null)
                return FValueTuple.GetTypesAsString();
            else if (FValueArray != null)
                return FValueArray.GetTypesAsString();
            else
                return FTypeString;
        }

        /// <summary>
        /// Escapes backslashes before double quotes, because the other order would double the
        /// backslashes just added for the quotes. Example: the input a\" becomes a\\" after the
        /// first step and a\\\" after the second.
        /// </summary>
        public static string EncodeString(string S)
        {
            string result;
            result = SysUtils.StringReplace(S, @"\", @"\\", TReplaceFlags.rfReplaceAll);
            result = SysUtils.StringReplace(result, @"""", @"\""", TReplaceFlags.rfReplaceAll);
            return result;
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }


    } //TItemValue
    #endregion

    #region TupleBuilderFactory
    /// <summary>
    /// Hands out a new, empty TTupleBuilder through the ITupleBuilder interface.
    /// </summary>
    public class TupleBuilderFactory //class
    {
        public static ITupleBuilder New()
        {
            return new TTupleBuilder();
        }
    } //TupleBuilderFactory
    #endregion

    #region TTupleBuilder

    /// <summary>
    /// Tuple-shaped builder. It has the same chaining and rendering as TArrayBuilder but uses
    /// parentheses. It also has extra Add methods for shares, percents, custom types, SSN, Nothing
    /// and encoded text.
    /// </summary>
    internal class TTupleBuilder : ITupleBuilder, IDisposable
    {
        protected internal bool Disposed_;

        internal TObjectList FList;

        public TTupleBuilder()
        {
            FList = new TObjectList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Empties the entry list so the builder can be filled again, and the next rendering
        /// becomes "()".
        /// </summary>
        public void Clear()
        {
            FList.Clear();
        }

        public ITupleBuilder AddString(string V, bool Encode = true, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            if (Encode)
                V = TItemValue.EncodeString(V);
            FList.Add(new TItemValue("\"" + V + "\"", "STRING", Attr));
            return this;
        }

        public ITupleBuilder AddInteger(int V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "INTEGER", Attr));
            return this;
        }

        public ITupleBuilder AddShare(double V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TDelfFormatting.DoubleToDoubleString(V), "SHARE", Attr));
            return this;
        }

        /// <summary>
        /// Stores the value and the type tag exactly as given, with no quoting and no escaping.
        /// </summary>
        public ITupleBuilder AddCustomValueString(string V, string Valuetype, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(V, Valuetype, Attr));
            return this;
        }

        public ITupleBuilder AddInstance(int V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "INSTANCENO", Attr));
            return this;
        }

        public ITupleBuilder AddAmount(int V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "AMOUNT", Attr));
            return this;
        }

        public ITupleBuilder AddDouble(double V, int NoOfDec = -1, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TDelfFormatting.DoubleToDoubleString(V), "DOUBLE", Attr));
            return this;
        }

        public ITupleBuilder AddPercent(double V, int NoOfDec = -1, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TDelfFormatting.DoubleToDoubleString(V), "PERCENT", Attr));
            return this;
        }

        public ITupleBuilder AddBoolean(bool V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(StrUtils.IfThen(V, "True", "False"), "BOOLEAN", Attr));
            return this;
        }

        public ITupleBuilder AddCurrency(Currency V, int NoOfDec = -1, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(TDelfFormatting.DoubleToDoubleString((double)V), "CURRENCY", Attr));
            return this;
        }

        public ITupleBuilder AddEnclNo(ushort V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue(SysUtils.IntToStr(V), "ENCLNO", Attr));
            return this;
        }

        public ITupleBuilder AddDate(TDateTime V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            // Unlike the array version, this passes Attr on to the date formatting as well as to
            // the entry.
            FList.Add(new TItemValue(TEncodedStringBuilder.Date(V, Attr), "DATE", Attr));
            return this;
        }

        public ITupleBuilder AddEncoded(string V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            // Stores V as given under the ENCODED type tag, with no quotes added.
            FList.Add(new TItemValue(V, "ENCODED", Attr));
            return this;
        }

        /// <summary>
        /// Stores the literal value Nothing under the type tag the caller chooses. A vaUndefined
        /// Attr would still turn it into Undefined.
        /// </summary>
        public ITupleBuilder AddNothing(string Valuetype, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            FList.Add(new TItemValue("Nothing", Valuetype, Attr));
            return this;
        }

        public ITupleBuilder AddTuple(ITupleBuilder TupleBuilder)
        {
            FList.Add(new TItemValue(TupleBuilder));
            return this;
        }

        public ITupleBuilder AddArray(IArrayBuilder ArrayBuilder)
        {
            FList.Add(new TItemValue(ArrayBuilder));
            return this;
        }

        public ITupleBuilder AddSsn(string V, TValueAttributes Attr = TValueAttributes.vaNone)
        {
            // Wraps the value in double angle brackets and does not escape it. For example, the
            // input 123 renders as <<123>>.
            FList.Add(new TItemValue("<<" + V + ">>", "SSN", Attr));
            return this;
        }

        /// <summary>
        /// Joins the value texts with ", " and wraps them in parentheses. Example:
        /// AddInteger(5).AddString with the input a"b renders as (5, "a\"b").
        /// </summary>
        public string GetValuesAsString()
        {
            int cnt;
            string S = "";
            int ii = 0;
            var _to = FList.Count - 1;
            for (cnt = ii; cnt <= _to; cnt++)
            {
                if (cnt > 0)
                    S = S + ", " + (FList[cnt] as TItemValue).GetValuesAsString();
                else
                    S = (FList[cnt] as TItemValue).GetValuesAsString();
            }
            S = "(" + S + ")";
            return S;
        }

        /// <summary>
        /// Gives the type tags in the same shape. For the example above that is (INTEGER, STRING).
        /// </summary>
        public string GetTypesAsString()
        {
            int cnt;
            string S = "";
            int ii = 0;
            var _to = FList.Count - 1;
            for (cnt = ii; cnt <= _to; cnt++)
            {
                if (cnt > 0)
                    S = S + ", " + (FList[cnt] as TItemValue).GetTypesAsString();
                else
                    S = (FList[cnt] as TItemValue).GetTypesAsString();
            }
            S = "(" + S + ")";
            return S;
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }


    } //TTupleBuilder
    #endregion
}
