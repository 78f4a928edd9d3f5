/*
 * Treats account ids as decimal integer strings. IncreaseAccount and DecreaseAccount step an id by
 * one and return the new id only when its digit count is unchanged; otherwise they throw
 * EMEPAccountException. CompareAccounts orders ids as case-insensitive text, not as numbers.
 * TAccountUtils and the exception class both forward object services to
 * Borland.Delphi.TObjectHelper. Both of their static constructors force the unit class's static
 * constructor to run first.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
namespace AccountUtils
{
    namespace Units
    {
        [TUnitNameAttribute("AccountUtils")]
        public class AccountUtils
        {
            /// <summary>
            /// The body is empty, so forcing it to run through RunClassConstructor only completes
            /// type initialization.
            /// </summary>
            static AccountUtils()
            {
            }
        }
    }
    [TUnitNameAttribute("AccountUtils")]
    public partial class TAccountUtils
    {
        /// <summary>
        /// Parses aId with StrToInt64, so non-numeric text fails in the parse before the length
        /// check. The value is then incremented and formatted back without padding. For example,
        /// "1999" becomes "2000" and is returned.
        /// </summary>
        public static string IncreaseAccount([In] string aId)
        {
            string Result = string.Empty;
            Result = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt64(aId) + 1);
            // The length check rejects any step that changes the digit count. "9999" gives "10000"
            // (5 digits against 4), and "0100" gives "101" (3 against 4), so ids with leading
            // zeros always throw.
            if ((Result == null ? 0 : Result.Length) != (aId == null ? 0 : aId.Length))
                throw new EMEPAccountException("Fel vid ökning av konto");
            return Result;
        }
        /// <summary>
        /// This mirrors IncreaseAccount with a decrement. "2000" gives "1999" and is returned,
        /// while "1000" gives "999", "10" gives "9" and "0" gives "-1". Each of these changes the
        /// length and throws. "-5" gives "-6" and passes.
        /// </summary>
        public static string DecreaseAccount([In] string aId)
        {
            string Result = string.Empty;
            Result = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt64(aId) - 1);
            if ((Result == null ? 0 : Result.Length) != (aId == null ? 0 : aId.Length))
                throw new EMEPAccountException("Fel vid minskning av konto");
            return Result;
        }
        /// <summary>
        /// AnsiCompareText compares case-insensitively as text and returns a negative, zero or
        /// positive value. Ids of unequal length therefore do not sort numerically: "9" against
        /// "10" is positive, because '9' sorts after '1'. Equal-length digit strings sort in
        /// numeric order.
        /// </summary>
        public static int CompareAccounts([In] string aId1, [In] string aId2)
        {
            return Borland.Vcl.Units.SysUtils.AnsiCompareText(aId1, aId2);
        }
        /// <summary>
        /// These members forward to TObjectHelper with this instance.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// The class-level variants pass the explicit Self argument to TObjectHelper unchanged.
        /// </summary>
        [TMethodAttribute(0x00000004)]
        public static string ClassName(TAccountUtils.c Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static bool ClassNameIs(TAccountUtils.c Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(0x00000004)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TAccountUtils.c Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static Type ClassInfo(TAccountUtils.c Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static bool InheritsFrom(TAccountUtils.c Self, __na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(0x00000004)]
        public static MemberInfo MethodAddress(TAccountUtils.c Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(0x00000004)]
        public static string MethodName(TAccountUtils.c Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// This makes the unit's class constructor run before the static account helpers are first
        /// used; a repeated RunClassConstructor call has no further effect.
        /// </summary>
        static TAccountUtils()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUtils.Units.AccountUtils).TypeHandle);
        }
        public TAccountUtils()
        {
        }
    }
    [TUnitNameAttribute("AccountUtils")]
    public partial class EMEPAccountException : Exception
    {
        /// <summary>
        /// These factory methods forward to Borland.Vcl.ExceptionHelper, which builds the exception
        /// from Self and a message that is formatted or paired with a help context. They return
        /// Exception, so callers must throw the result themselves.
        /// </summary>
        [TMethodAttribute(0x00000004)]
        public static Exception CreateFmt(EMEPAccountException.d Self, [In] string Msg, [In] params object[] Args)
        {
            return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        [TMethodAttribute(0x00000004)]
        public static Exception CreateHelp(EMEPAccountException.d Self, [In] string Msg, int AHelpContext)
        {
            return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        [TMethodAttribute(0x00000004)]
        public static Exception CreateFmtHelp(EMEPAccountException.d Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        [TMethodAttribute(0x00000004)]
        public static Exception CreateRes(EMEPAccountException.d Self, [In] string Msg)
        {
            return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
        }
        [TMethodAttribute(0x00000004)]
        public static Exception CreateResFmt(EMEPAccountException.d Self, [In] string Msg, [In] params object[] Args)
        {
            return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [TMethodAttribute(0x00000004)]
        public static string ClassName(EMEPAccountException.d Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static bool ClassNameIs(EMEPAccountException.d Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(0x00000004)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(EMEPAccountException.d Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static Type ClassInfo(EMEPAccountException.d Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static bool InheritsFrom(EMEPAccountException.d Self, __na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(0x00000004)]
        public static MemberInfo MethodAddress(EMEPAccountException.d Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(0x00000004)]
        public static string MethodName(EMEPAccountException.d Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// These constructors pass the message and inner exception straight to System.Exception.
        /// The account helpers use the message-only form.
        /// </summary>
        public EMEPAccountException()
        {
        }
        public EMEPAccountException(string message) : 
            base(message)
        {
        }
        public EMEPAccountException(string message, Exception innerException) : 
            base(message, innerException)
        {
        }
        /// <summary>
        /// This runs the same unit class constructor as TAccountUtils, so whichever of the two
        /// types is used first triggers it, and only once.
        /// </summary>
        static EMEPAccountException()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountUtils.Units.AccountUtils).TypeHandle);
        }
    }
}
