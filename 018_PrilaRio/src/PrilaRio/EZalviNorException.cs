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
        /// Creates the exception with Delphi-style formatting, where %s takes the arguments in
        /// order. Example: "Ugyldig objektnummer (%s)" with 0 gives "Ugyldig objektnummer (0)".
        /// </summary>
        [TMethod(CC.DEFAULT)]
        public static Exception CreateFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
        {
            Exception Result = ExceptionHelper.CreateFmt(Self, Msg, Args);
            return Result;
        }

        /// <summary>
        /// Delphi help-context factory; the help context is passed to ExceptionHelper unchanged.
        /// </summary>
        [TMethod(CC.DEFAULT)]
        public static Exception CreateHelp(MetaClass Self, [In] string Msg, int AHelpContext)
        {
            Exception Result = ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static Exception CreateFmtHelp(MetaClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            Exception Result = ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
            return Result;
        }

        /// <summary>
        /// Msg names a resource string rather than literal message text.
        /// </summary>
        [TMethod(CC.DEFAULT)]
        public static Exception CreateRes(MetaClass Self, [In] string Msg)
        {
            Exception Result = ExceptionHelper.CreateRes(Self, Msg);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static Exception CreateResFmt(MetaClass Self, [In] string Msg, [In] params object[] Args)
        {
            Exception Result = ExceptionHelper.CreateResFmt(Self, Msg, Args);
            return Result;
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            TClass Result = TObjectHelper.ClassType(this);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static string ClassName(MetaClass Self)
        {
            string Result = TObjectHelper.ClassName(Self);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            bool Result = TObjectHelper.ClassNameIs(Self, Name);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self)
        {
            TClass Result = TObjectHelper.ClassParent(Self);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static Type ClassInfo(MetaClass Self)
        {
            Type Result = TObjectHelper.ClassInfo(Self);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            bool Result = TObjectHelper.InheritsFrom(Self, AClass);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            MemberInfo Result = TObjectHelper.MethodAddress(Self, AName);
            return Result;
        }

        [TMethod(CC.DEFAULT)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            string Result = TObjectHelper.MethodName(Self, ACode);
            return Result;
        }

        public object FieldAddress([In] string AName)
        {
            object Result = TObjectHelper.FieldAddress(this, AName);
            return Result;
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
