using System;
using Borland.Delphi.Units;

namespace ProviderDefaultListUnit
{
#if UNIT_CLASS_REPEAT // repeat of Units/ProviderDefaultListUnit.cs (built)
    namespace Units
    {
        [Borland.Delphi.TUnitNameAttribute(@"ProviderDefaultListUnit")]
        public static class ProviderDefaultListUnit
        {
            static ProviderDefaultListUnit()
            {
            }
        }
    } // namespace Units
#endif

    [Borland.Delphi.TUnitNameAttribute(@"ProviderDefaultListUnit")]
    public partial class TProviderDefaultList : IDisposable
    {
        protected internal bool Disposed_ = false;

        internal Borland.Vcl.TStringList FList;
        internal string FProviderId;
        internal string FFactoryId;


        /// <summary>
        /// The list is created here and owned by this object; Dispose frees it.
        /// </summary>
        public TProviderDefaultList([System.Runtime.InteropServices.In] string ProviderId, [System.Runtime.InteropServices.In] string FactoryId)
        {
            FProviderId = ProviderId;
            FFactoryId = FactoryId;
            FList = new Borland.Vcl.TStringList();
        }

        /// <summary>
        /// The Disposed_ flag makes repeated calls harmless, so the list is freed only once.
        /// </summary>
        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Writing the same name again replaces the earlier value instead of adding a duplicate
        /// entry.
        /// </summary>
        public void Add(string Name, string Value)
        {
            FList.set_Values(Name, Value);
        }

        /// <summary>
        /// Use this to tell a missing name apart from a name stored with an empty value, because
        /// GetValue returns an empty string in both cases.
        /// </summary>
        public bool ExistsValue(string Name)
        {
            return FList.IndexOfName(Name) > -1;
        }

        public string GetValue(string Name)
        {
            return FList.get_Values(Name);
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
        public string FactoryId
        {
            get
            {
                return FFactoryId;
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

        static TProviderDefaultList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ProviderDefaultListUnit).TypeHandle);
        }
    }
} // namespace ProviderDefaultListUnit
