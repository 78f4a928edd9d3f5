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
            Borland.Delphi.TObjectHelper.Free((object)(this));
        }

        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType((object)(this));
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.__na21253d601aa31a4612b438b)(Self));
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.__na21253d601aa31a4612b438b)(Self), Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.__na21253d601aa31a4612b438b)(Self));
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.__na21253d601aa31a4612b438b)(Self));
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.__na21253d601aa31a4612b438b)(Self), (Borland.Delphi.__na21253d601aa31a4612b438b)(AClass));
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.__na21253d601aa31a4612b438b)(Self), AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.__na21253d601aa31a4612b438b)(Self), ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress((object)(this), AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch((object)(this), ref Message);
        }

        static TData()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.DataUnit).TypeHandle);
        }
    }
} // namespace DataUnit
