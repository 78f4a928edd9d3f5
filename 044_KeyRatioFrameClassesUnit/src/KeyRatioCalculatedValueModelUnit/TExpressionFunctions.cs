/*
 * Supplies the identifier callbacks that an expression evaluator calls while it evaluates a
 * formula. IdentifierFunction resolves a term reference, with an optional years-back parameter, to
 * that term's value for the year held in FYear. When the term or year is missing it sets a flag
 * that stays set until read, and IsLastCalculationUndefined reads and clears that flag.
 * ObserverFunction instead records which terms and year offsets a formula refers to, and returns a
 * placeholder number. ParseParam is the shared first step of both, turning an identifier and its
 * optional parameter into a term address and a signed year offset.
 */
using System;
using System.Linq;
using Borland.Delphi;
using MvModelUnit;
using PsEval;
using Borland.Vcl;


namespace KeyRatioCalculatedValueModelUnit
{
    internal class TExpressionFunctions : IDisposable
    {

        internal KeyRatioEngineModelUnit.TKeyRatioTermsModel FTermsModel;
        internal int FYear;
        internal bool FIsLastCalculationUndefined;
        internal TStringList FObservers;
        internal TList FYearDelta;
        protected internal bool Disposed_;

        /// <summary>
        /// Underscores become dots, so "a_b_c" becomes the term address "a.b.c". When a parameter
        /// list is given, its first entry must parse as an integer, and it is negated into a year
        /// offset: a parameter "2" gives YearDelta -2, two years before the current one. The list
        /// is freed here, so callers must not use it afterwards. A non-integer parameter raises an
        /// exception that names the term and the text.
        /// </summary>
        internal void ParseParam(string Identifier, TParameterList ParameterList, ref string Term, ref int YearDelta)
        {
            Term = global::System.String.Join(".", Identifier.Split(new[]{"_"}, global::System.StringSplitOptions.None));
            YearDelta = 0;
            if (ParameterList != null)
            {
                string sYear = ParameterList.get_Param(0).AsString();
                ParameterList.Free();
                if (!Borland.Vcl.Units.SysUtils.TryStrToInt(sYear, out YearDelta))
                    throw new Exception(sYear + " can not be converted to number of years back in time to get a value. " + "Problems with ID: " + Term + " and parameter: " + sYear);
                YearDelta = -YearDelta;
            }
        }

        /// <summary>
        /// Read-and-reset: returns whether a lookup has failed since the last read, then clears the
        /// flag, so a second read gives false until another lookup fails.
        /// </summary>
        internal bool GetIsLastCalculationUndefined()
        {
            bool result;
            result = FIsLastCalculationUndefined;
            FIsLastCalculationUndefined = false;
            return result;
        }

        /// <summary>
        /// Sets only the terms model and the year, which are the two fields IdentifierFunction
        /// reads; the observer and year-offset lists are not created by this constructor.
        /// </summary>
        public TExpressionFunctions(KeyRatioEngineModelUnit.TKeyRatioTermsModel aTermsModel, int aYear)
        {
            this.FTermsModel = aTermsModel;
            this.FYear = aYear;
        }

        /// <summary>
        /// Creates the two lists that ObserverFunction fills; the terms model and year stay unset
        /// with this constructor.
        /// </summary>
        public TExpressionFunctions()
        {
            this.FObservers = new TStringList();
            this.FYearDelta = new TList();
        }


        /// <summary>
        /// Frees both lists only once; later calls do nothing because Disposed_ is already set.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                this.FYearDelta.Free();
                this.FObservers.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Reads the term at FYear plus the parsed offset, so for FYear 5 and a parameter of 1 it
        /// reads year 5 + (-1) = 4. A missing term or year leaves val at 0, sets the undefined flag
        /// and writes a debug message. The formula still evaluates, and callers check
        /// IsLastCalculationUndefined afterwards.
        /// </summary>
        public PsEval.TExpression IdentifierFunction(string Identifier, TParameterList ParameterList)
        {
            double val = 0;
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel Value;
            TExpression result;
            string NewIdentifier = default;
            int Years = default;
            ParseParam(Identifier, ParameterList, ref NewIdentifier, ref Years);
            Value = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.FTermsModel.GetModelWithAddress(NewIdentifier)));
            if (Value != null)
            {
                if (Value.YearExists(this.FYear + Years))
                {
                    val = Value.get_Value(this.FYear + Years);
                }
                else
                {
                    this.FIsLastCalculationUndefined = true;
                    KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TExpressionFunctions.IdentifierFunction: NewIdentifier=" + NewIdentifier + ", Year=" + Borland.Vcl.Units.SysUtils.IntToStr(this.FYear) + ", Years=" + Borland.Vcl.Units.SysUtils.IntToStr(Years) + " Not found");
                }
            }
            else
            {
                this.FIsLastCalculationUndefined = true;
                KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit.Local_OutputDebugString("TExpressionFunctions.IdentifierFunction: NewIdentifier=" + NewIdentifier + " Not found");
            }
            // Values within 1e-9 of zero are returned as exactly 0, so a rounding residue such as
            // 1e-12 reads as zero.
            if (Math.Abs(val) < 0.000000001)
            {
                val = 0;
            }
            result = new TFloatLiteral(val);
            return result;
        }

        /// <summary>
        /// Records each distinct term and each distinct year offset that a formula references; an
        /// entry is added only the first time it appears.
        /// </summary>
        public TExpression ObserverFunction(string Identifier, TParameterList ParameterList)
        {
            TExpression result;
            string Term = default;
            int YearDelta = default;
            ParseParam(Identifier, ParameterList, ref Term, ref YearDelta);
            if (FObservers.IndexOf(Term) == -1)
                FObservers.Add(Term);
            if (FYearDelta.IndexOf(YearDelta) == -1)
                FYearDelta.Add(YearDelta);
            // Random(100) yields 0 to 99, so the returned literal lies between 1 and 100 and is
            // never zero.
            result = new TFloatLiteral(Borland.Delphi.Units.System.Random(100) + 1);
            return result;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool IsLastCalculationUndefined
        {
            get
            {
                return GetIsLastCalculationUndefined();
            }
        }


        public void Free()
        {
            TObjectHelper.Free(this);
        }


        /// <summary>
        /// Forces the unit's class constructor to run before this type is used, so unit-level
        /// initialization is already in place.
        /// </summary>
        static TExpressionFunctions()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioCalculatedValueModelUnit.Units.KeyRatioCalculatedValueModelUnit).TypeHandle);
        }
    }
}
