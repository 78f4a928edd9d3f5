
/*
 * Creates array builders, each a new TArrayBuilder tagged with a type string that names its
 * element type. The scalar methods pass fixed tags such as STRING, INTEGER or DATE. The tuple and
 * array overloads take the tag either directly or from another builder's GetTypesAsString, so
 * arrays of tuples and arrays of arrays are described in the same string form. Every call returns
 * a fresh builder, and nothing is cached or shared between calls. None of the factory methods
 * reads the Self metaclass parameter.
 */
using Borland.Delphi;


using System.Reflection;

using Borland.Delphi.ExportNamespace;

using System.Runtime.InteropServices;




using Borland.Delphi.Units;

using DelfExternalFunctionUnit.Units;

using DelfTypesUnit;





using Borland.Delphi.Types;

namespace DelfExternalFunctionUnit
{
    [TUnitNameAttribute("DelfExternalFunctionUnit")]
    public partial class TArrayBuilderFactory
    {
        /// <summary>
        /// Callers receive the builder through IArrayBuilder and never handle the TArrayBuilder
        /// type directly.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewStringArray(MetaTArrayBuilderFactory Self)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder("STRING");
            return Result;
        }
        /// <summary>
        /// NewIntegerArray and the other one-line methods differ only in the literal tag they hand
        /// to TArrayBuilder.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewIntegerArray(MetaTArrayBuilderFactory Self)
        {
            return new TArrayBuilder("INTEGER");
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewInstanceArray(MetaTArrayBuilderFactory Self)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder("INSTANCENO");
            return Result;
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewAmountArray(MetaTArrayBuilderFactory Self)
        {
            return new TArrayBuilder("AMOUNT");
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewDoubleArray(MetaTArrayBuilderFactory Self)
        {
            return new TArrayBuilder("DOUBLE");
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewBooleanArray(MetaTArrayBuilderFactory Self)
        {
            return new TArrayBuilder("BOOLEAN");
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewCurrencyArray(MetaTArrayBuilderFactory Self)
        {
            return new TArrayBuilder("CURRENCY");
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewEnclNoArray(MetaTArrayBuilderFactory Self)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder("ENCLNO");
            return Result;
        }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewDateArray(MetaTArrayBuilderFactory Self)
        {
            return new TArrayBuilder("DATE");
        }
        /// <summary>
        /// Only the string returned by GetTypesAsString is passed on, so the new builder keeps no
        /// reference to TupleBuilder, and later changes to TupleBuilder do not reach it; a null
        /// TupleBuilder raises NullReferenceException.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewTupleArray(MetaTArrayBuilderFactory Self, ITupleBuilder TupleBuilder)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder(TupleBuilder.GetTypesAsString());
            return Result;
        }
        /// <summary>
        /// TypeStr reaches TArrayBuilder as it is, with no check in this method.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewTupleArray(MetaTArrayBuilderFactory Self, string TypeStr)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder(TypeStr);
            return Result;
        }
        /// <summary>
        /// The outer builder is tagged with whatever ArrayBuilder.GetTypesAsString returns; the
        /// inner builder itself is not kept, and a null ArrayBuilder raises NullReferenceException.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewArrayArray(MetaTArrayBuilderFactory Self, IArrayBuilder ArrayBuilder)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder(ArrayBuilder.GetTypesAsString());
            return Result;
        }
        /// <summary>
        /// String form of NewArrayArray, used when the type string is already known.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static IArrayBuilder NewArrayArray(MetaTArrayBuilderFactory Self, string TypeStr)
        {
            IArrayBuilder Result;
            Result = new TArrayBuilder(TypeStr);
            return Result;
        }

        /// <summary>
        /// Delphi-style object members forwarded to TObjectHelper; the factory methods themselves
        /// never need an instance.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() { return TObjectHelper.ClassType(this); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string ClassName(MetaTArrayBuilderFactory Self) { return TObjectHelper.ClassName(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(MetaTArrayBuilderFactory Self, [System.Runtime.InteropServices.In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTArrayBuilderFactory Self) { return TObjectHelper.ClassParent(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static System.Type ClassInfo(MetaTArrayBuilderFactory Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(MetaTArrayBuilderFactory Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static MemberInfo MethodAddress(MetaTArrayBuilderFactory Self, [System.Runtime.InteropServices.In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string MethodName(MetaTArrayBuilderFactory Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        /// <summary>
        /// Forces the static constructor of the DelfExternalFunctionUnit unit class to run before
        /// this class is used.
        /// </summary>
        static TArrayBuilderFactory() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExternalFunctionUnit.Units.DelfExternalFunctionUnit).TypeHandle); }
    }
}
