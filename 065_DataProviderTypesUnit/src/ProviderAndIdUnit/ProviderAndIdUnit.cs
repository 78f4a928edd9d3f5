using System;
using Borland.Delphi.Units;
using DataProviderItemInterfaceUnit;

namespace ProviderAndIdUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/ProviderAndIdUnit.cs (built)
    namespace Units
    {
        [Borland.Delphi.TUnitNameAttribute(@"ProviderAndIdUnit")]
        public static class ProviderAndIdUnit
        {
            static ProviderAndIdUnit()
            {
            }
        }
    } // namespace Units
#endif

    [Borland.Delphi.TUnitNameAttribute(@"ProviderAndIdUnit")]
    public partial class TProviderAndId
    {
        internal string FProviderId;
        internal IDataProviderItem FDataProviderItem;


        /// <summary>
        /// Neither argument is checked, so null values are stored as given.
        /// </summary>
        public TProviderAndId(string ProviderId, IDataProviderItem DataProviderItem)
        {
            FProviderId = ProviderId;
            FDataProviderItem = DataProviderItem;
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
        public IDataProviderItem DataProviderItem
        {
            get
            {
                return FDataProviderItem;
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

        static TProviderAndId()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ProviderAndIdUnit).TypeHandle);
        }
    }
} // namespace ProviderAndIdUnit
