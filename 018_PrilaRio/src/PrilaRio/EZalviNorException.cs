/*
 * Defines the exception type the lookup manager throws for service, status and input errors. Its
 * three constructors pass straight to System.Exception. The static Create* methods take the
 * metaclass as Self and hand the message, format arguments, help context or resource text to
 * ExceptionHelper. They return the created exception for the caller to throw. The remaining
 * members forward to TObjectHelper with either the instance or the Self metaclass.
 */
namespace PrilaRio
{
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using System;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [TUnitName("PrilaRio")]
    public partial class EZalviNorException : Exception
    {
        public EZalviNorException()
        {
        }

        public EZalviNorException(string message) : base(message)
        {
        }

        public EZalviNorException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so callers write throw CreateFmt(...), as
        /// the manager does for an invalid object number.
        /// </summary>
        [TMethod(CC.DEFAULT)]
        public static Exception CreateFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateFmt(Self, Msg, Args);
        }

        /// <summary>
        /// The help context number goes to ExceptionHelper unchanged, along with the message.
        /// </summary>
        [TMethod(CC.DEFAULT)]
        public static Exception CreateHelp(MetaClass Self, [In] string Msg, int AHelpContext)
        {
            return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }

        [TMethod(CC.DEFAULT)]
        public static Exception CreateFmtHelp(MetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }

        /// <summary>
        /// Msg is passed on as the resource argument, and ExceptionHelper decides how it is
        /// resolved.
        /// </summary>
        [TMethod(CC.DEFAULT)]
        public static Exception CreateRes(MetaClass Self, [In] string Msg)
        {
            return ExceptionHelper.CreateRes(Self, Msg);
        }

        [TMethod(CC.DEFAULT)]
        public static Exception CreateResFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
        {
            return ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }

        /// <summary>
        /// Instance members pass this to TObjectHelper, while the static ones receive the class as
        /// Self instead of an instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(CC.DEFAULT)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(CC.DEFAULT)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(CC.DEFAULT)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(CC.DEFAULT)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Looks a field up by AName through TObjectHelper on this instance.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
