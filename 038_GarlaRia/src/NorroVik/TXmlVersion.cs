/*
 * Reports the file version of msxml4.dll in the folder returned by
 * GarlaRia.GetWindowsSystemFolder, or SysUtils.EmptyStr when that file does not exist. The nested
 * __TClass is the class reference: its static constructor fills __VmtStaticBlock and then forces
 * TXmlVersion's class constructor, which initialises NorroVik and through it GarlaRia. The
 * remaining members forward to TObjectHelper with this or the class reference Self.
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

namespace NorroVik
{
    [TUnitName("NorroVik")]
    public partial class TXmlVersion
    {
        [ComVisible(false)][CLSCompliant(false)]
        public partial class __TClass : __na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Records TXmlVersion's type handle in the inherited FInstanceTypeHandle for every
            /// __TClass instance, including the one kept in __VmtStaticBlock.
            /// </summary>
            public __TClass() : base()
            {
                FInstanceTypeHandle = typeof(TXmlVersion).TypeHandle;
            }

            static __TClass()
            {
                // __VmtStaticBlock is set before the outer class constructor is forced, so it is
                // already assigned if that chain comes back to __TClass.
                __VmtStaticBlock = new __TClass();
                RuntimeHelpers.RunClassConstructor(typeof(TXmlVersion).TypeHandle);
            }

            public virtual object __CreateInstance()
            {
                return new TXmlVersion();
            }
        }

        /// <summary>
        /// Makes no registry access; it combines the folder with the file name, checks for the
        /// file, and only then reads its version.
        /// </summary>
        public static string GetMsXml4Version()
        {
            string result = SysUtils.EmptyStr;
            // IncludeTrailingPathDelimiter adds a separator only when the folder lacks one, so a
            // folder of C:\Sys and one of C:\Sys\ both give C:\Sys\msxml4.dll.
            string lFilePath = SysUtils.IncludeTrailingPathDelimiter(GarlaRia.Units.GarlaRia.GetWindowsSystemFolder()) + "msxml4.dll";
            // Checking existence first means GetWin32FileVersion only ever receives a path that
            // existed at the time of the check; otherwise result stays SysUtils.EmptyStr.
            if (SysUtils.FileExists(lFilePath)) result = GarlaRia.Units.GarlaRia.GetWin32FileVersion(lFilePath);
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
        public static string ClassName(TXmlVersion.__TClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TXmlVersion.__TClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)][return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TXmlVersion.__TClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TXmlVersion.__TClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TXmlVersion.__TClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TXmlVersion.__TClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TXmlVersion.__TClass Self, MemberInfo ACode)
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
        /// Referencing TXmlVersion initialises the NorroVik unit, and through it GarlaRia.
        /// </summary>
        static TXmlVersion()
        {
            RuntimeHelpers.RunClassConstructor(typeof(NorroVik.Units.NorroVik).TypeHandle);
        }
    }
}
