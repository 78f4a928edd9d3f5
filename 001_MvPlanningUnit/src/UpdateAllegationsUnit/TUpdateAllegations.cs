/*
 * Holds one IUpdateAllegations implementation in a static field that every caller shares.
 * SetInterface must be called before AskUpdateAllegations, which simply forwards to the stored
 * implementation and returns its answer. The remaining members forward object-level operations to
 * TObjectHelper.
 */
using System;

namespace UpdateAllegationsUnit
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    [Borland.Delphi.TUnitNameAttribute("UpdateAllegationsUnit")]
    public partial class TUpdateAllegations
    {
        /// <summary>
        /// Null until SetInterface is called. Each call overwrites it for all callers.
        /// </summary>
        internal static IUpdateAllegations FInstance;
        
        internal static IUpdateAllegations GetInterface()
        {
            return FInstance;
        }
        
        /// <summary>
        /// Replaces any earlier implementation, and passing null clears it.
        /// </summary>
        public static void SetInterface(IUpdateAllegations NewInterface)
        {
            FInstance = NewInterface;
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static TAskResultUpdateAllegation AskUpdateAllegations(Meta Self)
        {
            // If SetInterface was never called, GetInterface returns null and this call throws
            // NullReferenceException.
            return GetInterface().AskUpdateAllegations();
        }
        
        /// <summary>
        /// Freeing is delegated to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The static members receive the Meta class reference as Self and pass it to TObjectHelper
        /// unchanged.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(Meta Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(Meta Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(Meta Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static Type ClassInfo(Meta Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(Meta Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static MemberInfo MethodAddress(Meta Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(Meta Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TUpdateAllegations()
        {
            // Ensures the unit's class constructor runs before this type's first use.
            RuntimeHelpers.RunClassConstructor(typeof(UpdateAllegationsUnit.Units.UpdateAllegationsUnit).TypeHandle);
        }
    }
}
