/*
 * Declares an exception type for the tiTigerConnectionUnit namespace, derived from
 * System.Exception. Delphi-style class functions (CreateFmt, CreateHelp, CreateFmtHelp, CreateRes,
 * CreateResFmt) pass their message, arguments and help context to Borland.Vcl.ExceptionHelper and
 * return whatever exception it builds. TObject members forward to TObjectHelper. The three
 * ordinary .NET constructors pass message and inner exception straight to the base class. The
 * static constructor runs the unit class's initializer first.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;

namespace tiTigerConnectionUnit
{
    [TUnitName("tiTigerConnectionUnit")]
    public partial class ECompisInterfaceNotSupportedException : Exception
    {
        /// <summary>
        /// Msg and Args go to ExceptionHelper.CreateFmt for formatting. The declared return type is
        /// System.Exception, so callers that need this exact type must cast the result.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.Exception CreateFmt(ECompisInterfaceNotSupportedException.di Self, [In] string Msg, [In] params object[] Args)
        {
            return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
        }

        /// <summary>
        /// The help context number is passed along with Msg unchanged; nothing here checks its
        /// range.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.Exception CreateHelp(ECompisInterfaceNotSupportedException.di Self, [In] string Msg, Int32 AHelpContext)
        {
            return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }

        /// <summary>
        /// Combines both kinds of arguments: format Args and a help context go to the helper in a
        /// single call.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.Exception CreateFmtHelp(ECompisInterfaceNotSupportedException.di Self, [In] string Msg, [In] Object[] Args, Int32 AHelpContext)
        {
            return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }

        /// <summary>
        /// Msg is a plain string here, and it is forwarded as it is to ExceptionHelper.CreateRes.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.Exception CreateRes(ECompisInterfaceNotSupportedException.di Self, [In] string Msg)
        {
            return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
        }

        /// <summary>
        /// Args is a params array, so callers can list the format values inline.
        /// </summary>
        [TMethod(TMethodKind.ClassFunction)]
        public static System.Exception CreateResFmt(ECompisInterfaceNotSupportedException.di Self, [In] string Msg, [In] params Object[] Args)
        {
            return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.String ClassName(ECompisInterfaceNotSupportedException.di Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Boolean ClassNameIs(ECompisInterfaceNotSupportedException.di Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(TMethodKind.ClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(ECompisInterfaceNotSupportedException.di Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Type ClassInfo(ECompisInterfaceNotSupportedException.di Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Boolean InheritsFrom(ECompisInterfaceNotSupportedException.di Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(ECompisInterfaceNotSupportedException.di Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(TMethodKind.ClassFunction)]
        public static System.String MethodName(ECompisInterfaceNotSupportedException.di Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public System.Object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces Units.tiTigerConnectionUnit to initialize before this exception type is first
        /// used, for example when it is first thrown.
        /// </summary>
        static ECompisInterfaceNotSupportedException()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.tiTigerConnectionUnit).TypeHandle);
        }

        /// <summary>
        /// The parameterless form leaves the message to the base class default; the others set
        /// Message and InnerException through System.Exception.
        /// </summary>
        public ECompisInterfaceNotSupportedException() { }
        public ECompisInterfaceNotSupportedException(System.String message) : base(message) { }
        public ECompisInterfaceNotSupportedException(System.String message, System.Exception innerException) : base(message, innerException) { }
    }
} // namespace tiTigerConnectionUnit
