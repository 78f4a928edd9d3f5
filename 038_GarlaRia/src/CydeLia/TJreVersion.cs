/*
 * Checks whether a fixed registry key holds a JrePath value that names an existing file. The
 * nested __TClass is the class reference for TJreVersion. Its static constructor fills
 * __VmtStaticBlock and then forces TJreVersion's class constructor. That constructor initialises
 * CydeLia.Units.CydeLia, and through it the Registry and SysUtils units that
 * JreVersion130Installed needs. Every other member forwards to TObjectHelper, passing either this
 * or the class reference Self.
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

namespace CydeLia
{
    [TUnitName("CydeLia")]
    public partial class TJreVersion
    {
        [ComVisible(false)][CLSCompliant(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Stores TJreVersion's type handle in the inherited FInstanceTypeHandle, so every
            /// __TClass instance, including the one in __VmtStaticBlock, carries the type that
            /// __CreateInstance builds.
            /// </summary>
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TJreVersion).TypeHandle;
            }

            /// <summary>
            /// Sets up the class reference and then triggers TJreVersion's static constructor,
            /// which initialises the CydeLia unit.
            /// </summary>
            static __TClass()
            {
                // __VmtStaticBlock is assigned before the outer class constructor is forced, so it
                // is already set if that chain reaches __TClass again on the same thread.
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TJreVersion).TypeHandle);
            }

            /// <summary>
            /// Builds a TJreVersion through its parameterless constructor and returns it as object;
            /// no further setup happens here.
            /// </summary>
            public virtual object __CreateInstance()
            {
                return new TJreVersion();
            }
        }

        /// <summary>
        /// Returns false when the key cannot be opened. Otherwise the result is whatever
        /// SysUtils.FileExists reports for lPath. Exceptions from RootKey, OpenKey, ValueExists or
        /// ReadString are not caught: they propagate after the finally blocks have run.
        /// </summary>
        public static bool JreVersion130Installed()
        {
            TRegistry registry = default(TRegistry);
            bool result = false;
            string lPath = SysUtils.EmptyStr;
            // The registry object is created before the outer try, so a failing constructor leaves
            // nothing to free; after that, the outer finally frees it on every exit.
            registry = new TRegistry(131097u);
            try
            {
                registry.RootKey = THandleHelper.op_Implicit(2147483650u);
                // With false as the second argument, OpenKey does not create a missing key; it
                // returns false and control goes straight to Free.
                if (registry.OpenKey("SOFTWARE\\Renbenor Juridik\\IBM JRE\\1.3.0", false))
                {
                    try
                    {
                        // If JrePath is absent, lPath keeps SysUtils.EmptyStr, and that value is
                        // what FileExists checks.
                        if (registry.ValueExists("JrePath")) lPath = registry.ReadString("JrePath");
                        result = SysUtils.FileExists(lPath);

                    }
                    finally
                    {
                        // CloseKey sits in its own finally, so the opened key is closed even when
                        // ReadString or FileExists throws, and this always happens before Free.
                        registry.CloseKey();
                    }
                }
            }
            finally
            {
                registry.Free();
            }
            return result;
        }

        /// <summary>
        /// Free and the members after it pass this instance, or the class reference Self, to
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
        public static string ClassName(TJreVersion.__TClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TJreVersion.__TClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TJreVersion.__TClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TJreVersion.__TClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TJreVersion.__TClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TJreVersion.__TClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TJreVersion.__TClass Self, MemberInfo ACode)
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
        /// Touching this type initialises the CydeLia unit and its registry dependency.
        /// </summary>
        static TJreVersion()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CydeLia.Units.CydeLia).TypeHandle);
        }
    }
}
