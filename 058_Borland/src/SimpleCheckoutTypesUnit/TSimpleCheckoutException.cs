/*
 * Defines the exception class raised by the simple checkout code. It derives from System.Exception
 * and adds the Delphi-style factory methods, each of which hands the class reference Self and its
 * arguments to ExceptionHelper. The three instance constructors pass message and inner exception
 * straight to the base class.
 */
namespace SimpleCheckoutTypesUnit
{
  using Borland.Delphi;
  using Borland.Vcl;
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

//----------------------------------------------------------------------------
// TSimpleCheckoutException (class)
//  Represents the exceptions raised by simple checkout.
//----------------------------------------------------------------------------
[TUnitName("SimpleCheckoutTypesUnit")]
public partial class TSimpleCheckoutException : Exception
{
  /// <summary>
  /// Formats Msg with Args through ExceptionHelper and returns the new exception without raising
  /// it, so the caller decides whether to throw it.
  /// </summary>
  [TMethod(4)]
  public static Exception CreateFmt(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string Msg, [In] params object[] Args)
  {
    return ExceptionHelper.CreateFmt(Self, Msg, Args);
  }
  /// <summary>
  /// Attaches a help context number to the message through ExceptionHelper. The exception is
  /// returned, not thrown.
  /// </summary>
  [TMethod(4)]
  public static Exception CreateHelp(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string Msg, int AHelpContext)
  {
    return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
  }
  /// <summary>
  /// Combines the CreateFmt formatting with the help context of CreateHelp, passing Args as a plain
  /// array instead of params.
  /// </summary>
  [TMethod(4)]
  public static Exception CreateFmtHelp(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
  {
    return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
  }
  /// <summary>
  /// CreateRes and CreateResFmt pass Msg to the matching ExceptionHelper resource methods and
  /// return the resulting exception.
  /// </summary>
  [TMethod(4)]
  public static Exception CreateRes(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string Msg)
  {
    return ExceptionHelper.CreateRes(Self, Msg);
  }
  [TMethod(4)]
  public static Exception CreateResFmt(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string Msg, [In] params object[] Args)
  {
    return ExceptionHelper.CreateResFmt(Self, Msg, Args);
  }
  /// <summary>
  /// Free and the members down to Dispatch forward to TObjectHelper, just like the same members on
  /// the command classes.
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
  [TMethod(4)]
  public static string ClassName(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self)
  {
    return TObjectHelper.ClassName(Self);
  }
  [TMethod(4)]
  public static bool ClassNameIs(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string Name)
  {
    return TObjectHelper.ClassNameIs(Self, Name);
  }
  [TMethod(4)]
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public static __na21253d601aa31a4612b438b ClassParent(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self)
  {
    return TObjectHelper.ClassParent(Self);
  }
  [TMethod(4)]
  public static System.Type ClassInfo(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self)
  {
    return TObjectHelper.ClassInfo(Self);
  }
  [TMethod(4)]
  public static bool InheritsFrom(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, __na21253d601aa31a4612b438b AClass)
  {
    return TObjectHelper.InheritsFrom(Self, AClass);
  }
  [TMethod(4)]
  public static MemberInfo MethodAddress(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, [In] string AName)
  {
    return TObjectHelper.MethodAddress(Self, AName);
  }
  [TMethod(4)]
  public static string MethodName(TSimpleCheckoutException.TSimpleCheckoutExceptionClass Self, MemberInfo ACode)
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
  /// Ensures the SimpleCheckoutTypesUnit class constructor has run before this exception type is
  /// first used.
  /// </summary>
  static TSimpleCheckoutException()
  {
    RuntimeHelpers.RunClassConstructor(typeof(SimpleCheckoutTypesUnit.Units.SimpleCheckoutTypesUnit).TypeHandle);
  }
  /// <summary>
  /// Standard Exception constructors, so the type can also be thrown and wrapped with the usual
  /// .NET patterns.
  /// </summary>
  public TSimpleCheckoutException() : base()
  {
  }
  public TSimpleCheckoutException(string message) : base(message)
  {
  }
  public TSimpleCheckoutException(string message, Exception innerException) : base(message, innerException)
  {
  }
}
}
