/*
 * Reads a Version string from a fixed registry key. The result is "Unknown" when the read throws,
 * or SysUtils.EmptyStr when the key cannot be opened. The nested __TClass is the class reference:
 * its static constructor fills __VmtStaticBlock and then forces TIExplorerValidation's class
 * constructor, which initialises DormeTia.Units.DormeTia and the Registry and SysUtils units that
 * GetVersion uses. The remaining members forward to TObjectHelper with this or the class reference
 * Self.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace DormeTia
{
    [TUnitName("DormeTia")]
    public partial class TIExplorerValidation
    {
        [CLSCompliant(false)][ComVisible(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Stores TIExplorerValidation's type handle in the inherited FInstanceTypeHandle,
            /// tying this class reference to the type that __CreateInstance returns.
            /// </summary>
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TIExplorerValidation).TypeHandle;
            }

            static __TClass()
            {
                // __VmtStaticBlock is assigned before the outer class constructor is forced, so it
                // is already set if that chain reaches __TClass again.
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIExplorerValidation).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TIExplorerValidation();
            }
        }

        /// <summary>
        /// Three outcomes. If the key opens and the read succeeds, the stored string is returned.
        /// If the key opens but ReadString throws, the result is "Unknown". If the key does not
        /// open, S stays SysUtils.EmptyStr. Exceptions from RootKey, OpenKey or CloseKey are not
        /// caught and propagate after Free.
        /// </summary>
        public static string GetVersion()
        {
            TRegistry registry = default(TRegistry);
            string S = SysUtils.EmptyStr;
            // Created outside the try, so a failing constructor leaves nothing for the finally to
            // free.
            registry = new TRegistry(131097u);
            try
            {
                registry.RootKey = THandleHelper.op_Implicit(2147483650u);
                // Passing false means a missing key is not created; OpenKey returns false and S
                // keeps its initial value.
                if (registry.OpenKey("Software\\Microsoft\\Internet Explorer", false))
                {
                    try
                    {
                        S = registry.ReadString("Version");
                    }
                    catch (Exception E)
                    {
                        // Objects thrown that do not derive from Exception arrive wrapped in
                        // RuntimeWrappedException, so the wrapped object is taken out and stored
                        // instead.
                        object __exception = E is RuntimeWrappedException ? ((RuntimeWrappedException) E).WrappedException : E;
                        // The caught object is held in
                        // Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 only while the
                        // handler runs, and is reset to null before the handler ends.
                        Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = __exception;
                        S = "Unknown";
                        Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                    }
                    // CloseKey is not in a finally, but because the catch handles ReadString
                    // failures, control reaches it after both a successful and a failed read.
                    registry.CloseKey();
                }
            }
            finally
            {
                // Free runs on every exit from the try, including when OpenKey or CloseKey throws.
                registry.Free();
            }
            return S;
        }

        /// <summary>
        /// Free and the members after it hand this instance, or the class reference Self, to
        /// TObjectHelper and return its result unchanged.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TIExplorerValidation.__TClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TIExplorerValidation.__TClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TIExplorerValidation.__TClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TIExplorerValidation.__TClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TIExplorerValidation.__TClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TIExplorerValidation.__TClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TIExplorerValidation.__TClass Self, MemberInfo ACode)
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

        /// <summary>
        /// The first use of this type initialises the DormeTia unit and the registry unit.
        /// </summary>
        static TIExplorerValidation()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DormeTia.Units.DormeTia).TypeHandle);
        }
    }
}
