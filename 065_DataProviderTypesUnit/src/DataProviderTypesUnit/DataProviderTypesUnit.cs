using System;
using Borland.Delphi.Units;

namespace DataProviderTypesUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/DataProviderTypesUnit.cs (built)
    namespace Units
    {
        /// <summary>
        /// Holder for the unit-level class constructor that every type in this file triggers before
        /// its own first use.
        /// </summary>
        [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
        public static class DataProviderTypesUnit
        {
            static DataProviderTypesUnit()
            {
            }
        }
    } // namespace Units
#endif

    /// <summary>
    /// Sort key wrapping a yes/no value; false orders before true.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
    public class TBooleanExprValue : TSortValue
    {
        internal bool FValue;


        /// <summary>
        /// The value is fixed for the object's lifetime; there is no setter.
        /// </summary>
        public TBooleanExprValue(bool Value)
        {
            FValue = Value;
        }

        /// <summary>
        /// Casts the argument to TBooleanExprValue, so comparing against another sort value type
        /// throws InvalidCastException, and a null argument throws NullReferenceException.
        /// </summary>
        public override int Compair(TSortValue SortValue)
        {
            int result;
            bool by = ((TBooleanExprValue)(SortValue)).Value;
            // Maps false to 0 and true to 1 so the flags compare as numbers: false against true
            // gives -1, true against false gives 1.
            if (((uint)(FValue ? 1 : 0)) < ((uint)(by ? 1 : 0)))
            {
                result = -1;
            }
            else
            {
                if (((uint)(FValue ? 1 : 0)) > ((uint)(by ? 1 : 0)))
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }

            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public bool Value
        {
            get
            {
                return FValue;
            }
        }

        static TBooleanExprValue()
        {
            // Forces the unit's class constructor to run first, so unit-level setup is in place
            // before any instance exists.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataProviderTypesUnit).TypeHandle);
        }
    }

    /// <summary>
    /// Sort key wrapping a floating-point number.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
    public class TDoubleExprValue : TSortValue
    {
        internal double FValue;


        public TDoubleExprValue(double Value)
        {
            FValue = Value;
        }

        /// <summary>
        /// The argument must be a TDoubleExprValue; any other sort value type makes the cast throw.
        /// </summary>
        public override int Compair(TSortValue SortValue)
        {
            int result;
            double by = ((TDoubleExprValue)(SortValue)).Value;
            // With NaN on either side both tests are false, so the result is 0 and NaN counts as
            // equal to every number, which leaves the order inconsistent.
            if (FValue < by)
            {
                result = -1;
            }
            else
            {
                if (FValue > by)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }

            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public double Value
        {
            get
            {
                return FValue;
            }
        }

        static TDoubleExprValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataProviderTypesUnit).TypeHandle);
        }
    }

    /// <summary>
    /// Sort key wrapping a 32-bit integer.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
    public class TIntegerExprValue : TSortValue
    {
        internal int FValue;


        public TIntegerExprValue(int Value)
        {
            FValue = Value;
        }

        /// <summary>
        /// Uses explicit comparisons instead of subtraction, so extreme values cannot overflow:
        /// int.MinValue against 1 gives -1, not a wrapped positive result.
        /// </summary>
        public override int Compair(TSortValue SortValue)
        {
            int result;
            // The argument must be a TIntegerExprValue; any other sort value type makes the cast
            // throw.
            int by = ((TIntegerExprValue)(SortValue)).Value;
            if (FValue < by)
            {
                result = -1;
            }
            else
            {
                if (FValue > by)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }

            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public int Value
        {
            get
            {
                return FValue;
            }
        }

        static TIntegerExprValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataProviderTypesUnit).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
    public partial class TIteratorLoopValue : IDisposable
    {
        protected internal bool Disposed_ = false;

        /// <summary>
        /// Starts true in the constructor, so a value passes the filter until something clears it.
        /// </summary>
        internal bool FFilterOk;
        internal string FLoopValue;
        /// <summary>
        /// Owned by this object: replacing it or disposing the object frees the previous instance.
        /// </summary>
        internal TSortValue FSortValue;


        /// <summary>
        /// Frees the old sort value before storing the new one, so callers must not keep using a
        /// value they handed in earlier. Assigning the same instance again frees it and then keeps
        /// the freed object.
        /// </summary>
        internal void SetSortValue([System.Runtime.InteropServices.In] TSortValue Value)
        {
            if (FSortValue != null)
            {
                FSortValue.Free();
            }
            FSortValue = Value;
        }


        /// <summary>
        /// No sort value exists until one is assigned through SortValue.
        /// </summary>
        public TIteratorLoopValue([System.Runtime.InteropServices.In] string LoopValue)
        {
            FLoopValue = LoopValue;
            FSortValue = null;
            FFilterOk = true;
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls harmless, so the owned sort value is freed only
        /// once. The field is not cleared afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                if (FSortValue != null)
                {
                    FSortValue.Free();
                }
                Disposed_ = true;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string LoopValue
        {
            get
            {
                return FLoopValue;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TSortValue SortValue
        {
            get
            {
                return FSortValue;
            }

            // Setting goes through SetSortValue, so every assignment releases the previous value.
            [param: System.Runtime.InteropServices.In]
            set
            {
                SetSortValue(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool FilterOk
        {
            get
            {
                return FFilterOk;
            }

            set
            {
                FFilterOk = value;
            }
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TIteratorLoopValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataProviderTypesUnit).TypeHandle);
        }
    }

    [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
    public abstract partial class TSortValue
    {
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Contract for subclasses: return -1, 0 or 1 for less, equal or greater. Both operands
        /// must be the same concrete subclass, because each override casts its argument.
        /// </summary>
        public abstract int Compair(TSortValue SortValue);

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        static TSortValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataProviderTypesUnit).TypeHandle);
        }
    }

    /// <summary>
    /// Sort key wrapping a string.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute(@"DataProviderTypesUnit")]
    public class TStringExprValue : TSortValue
    {
        internal string FValue;


        public TStringExprValue(string Value)
        {
            FValue = Value;
        }

        /// <summary>
        /// The argument must be a TStringExprValue; any other sort value type makes the cast throw.
        /// </summary>
        public override int Compair(TSortValue SortValue)
        {
            int result;
            string by = ((TStringExprValue)(SortValue)).Value;
            // The library comparison routine is called twice in the worst case; only its sign is
            // used, reduced to -1, 0 or 1.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FValue, by) < 0)
            {
                result = -1;
            }
            else
            {
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FValue, by) > 0)
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }

            return result;
        }

        [System.ComponentModel.Browsable(false)]
        public string Value
        {
            get
            {
                return FValue;
            }
        }

        static TStringExprValue()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataProviderTypesUnit).TypeHandle);
        }
    }
} // namespace DataProviderTypesUnit
