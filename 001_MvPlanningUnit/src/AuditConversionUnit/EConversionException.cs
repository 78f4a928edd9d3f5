/*
 * Gives the conversion error type Delphi-style creation and class-inspection calls through static
 * or instance wrappers. Each wrapper hands its arguments straight to Borland.Vcl.ExceptionHelper
 * or Borland.Delphi.TObjectHelper and returns that helper's result. The static wrappers take the
 * instance or class reference as an explicit Self argument rather than using this. The type itself
 * stays an ordinary System.Exception, and its static constructor makes sure the unit's
 * initialization has run before any of these wrappers are reached.
 */
using bd = global::Borland.Delphi.Units.System;
using bv = global::Borland.Vcl.Units.SysUtils;
using pz = global::MvModelUnit;
using px = global::MvViewUnit;

using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;

namespace AuditConversionUnit
{
	[global::Borland.Delphi.TUnitName("AuditConversionUnit")]
	public partial class EConversionException : Exception
	{
		/// <summary>
		/// Returns the exception the helper builds from Msg and Args; the Help, FmtHelp, Res and
		/// ResFmt variants below follow the same pattern, some adding a help context number.
		/// </summary>
		[global::Borland.Delphi.TMethod(4u)]
		public static Exception CreateFmt(EConversionException.ow Self, [In] string Msg, [In] params object[] Args)
		{
			return global::Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static Exception CreateHelp(EConversionException.ow Self, [In] string Msg, int AHelpContext)
		{
			return global::Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static Exception CreateFmtHelp(EConversionException.ow Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return global::Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static Exception CreateRes(EConversionException.ow Self, [In] string Msg)
		{
			return global::Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static Exception CreateResFmt(EConversionException.ow Self, [In] string Msg, [In] params object[] Args)
		{
			return global::Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}
		
		public void Free()
		{
			global::Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return: global::Borland.Delphi.TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return global::Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static string ClassName(EConversionException.ow Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(EConversionException.ow Self, [In] string Name)
		{
			return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(TClass))]
		public static TClass ClassParent(EConversionException.ow Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(EConversionException.ow Self)
		{
			return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(EConversionException.ow Self, TClass AClass)
		{
			return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(EConversionException.ow Self, [In] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[global::Borland.Delphi.TMethod(4u)]
		public static string MethodName(EConversionException.ow Self, System.Reflection.MemberInfo ACode)
		{
			return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		/// <summary>
		/// Message is passed by reference, so whatever the helper's dispatch assigns to it is seen
		/// by the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		/// <summary>
		/// RunClassConstructor makes the static constructor of the AuditConversionUnit unit type
		/// finish first, so unit-level state it sets up is ready before this exception type is
		/// first used.
		/// </summary>
		static EConversionException()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditConversionUnit.Units.AuditConversionUnit).TypeHandle);
		}
		
		/// <summary>
		/// The three constructors mirror System.Exception, so the type can also be thrown with
		/// plain new expressions and an optional inner exception.
		/// </summary>
		public EConversionException() : base()
		{
		}
		
		public EConversionException(string message) : base(message)
		{
		}
		
		public EConversionException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
