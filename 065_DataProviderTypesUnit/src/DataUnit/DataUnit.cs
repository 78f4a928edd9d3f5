using System;
using Borland.Delphi.Units;

namespace DataUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/DataUnit.cs (built)
    namespace Units
    {
        [Borland.Delphi.TUnitNameAttribute(@"DataUnit")]
        public static class DataUnit
        {
            static DataUnit()
            {
            }
        }
    } // namespace Units
#endif

    [Borland.Delphi.TUnitNameAttribute(@"DataUnit")]
    public partial class TData
    {
        internal string FProviderId;
        internal string FData;


        /// <summary>
        /// Neither argument is checked, so null values are stored as given.
        /// </summary>
        public TData([System.Runtime.InteropServices.In] string ProviderId, [System.Runtime.InteropServices.In] string Data)
        {
            FProviderId = ProviderId;
            FData = Data;
        }

        [System.ComponentModel.Browsable(false)]
        public string ProviderId
        {
            get
            {
                return FProviderId;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string Data
        {
            get
            {
                return FData;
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

        static TData()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataUnit).TypeHandle);
        }
    }
} // namespace DataUnit
