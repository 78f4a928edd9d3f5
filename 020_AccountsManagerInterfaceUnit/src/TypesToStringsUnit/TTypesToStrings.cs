/*
 * Converts between the TAccountType enumeration and its display strings from
 * AccountsManagerStringsUnit in both directions, and throws for any value or text outside the two
 * known types. The remaining members give the class Delphi TObject-style behaviour by forwarding
 * each call, with either the instance or its metaclass, to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using AccountsManagerInterfaceUnit;
using AccountsManagerStringsUnit.Units;

namespace TypesToStringsUnit
{
    [TUnitName("TypesToStringsUnit")]
    public partial class TTypesToStrings
    {
        /// <summary>
        /// Maps atBalance and atIncome to their resource strings. Any other value, such as an
        /// integer cast to TAccountType, reaches the default branch and throws.
        /// </summary>
        public static string GetAccountTypeString(TAccountType AccountType)
        {
            string Result;

            switch (AccountType)
            {
                case TAccountType.atBalance:
                    Result = AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.AccountTypeBalanceStr;
                    break;
                case TAccountType.atIncome:
                    Result = AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.AccountTypeIncomeStr;
                    break;
                default:
                    throw new Exception("TTypesToStrings.GetAccountTypeString: Unknown type.");
            }
            return Result;
        }

        public static TAccountType GetAccountType(string AccountTypeString)
        {
            TAccountType Result;

            // The comparison is exact and case-sensitive, so the text must match a resource string
            // character for character. If the two resource strings were ever equal, atBalance
            // would win because it is checked first, and a round trip starting from atIncome would
            // return atBalance.
            if (AccountTypeString == AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.AccountTypeBalanceStr)
                Result = TAccountType.atBalance;
            else if (AccountTypeString == AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.AccountTypeIncomeStr)
                Result = TAccountType.atIncome;
            else
                throw new Exception("TTypesToStrings.GetAccountType: Unknown type: \"" + AccountTypeString + "\".");

            return Result;
        }

        /// <summary>
        /// Forwards to TObjectHelper.Free to release this instance in the Delphi manner.
        /// </summary>
        public void Free()
        {
             Borland.Delphi.TObjectHelper.Free(this);
        }
        public @__na21253d601aa31a4612b438b ClassType()
        {
             return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// These static members take the metaclass as Self and pass it on. This provides
        /// class-level queries such as ClassName, ClassParent and InheritsFrom without needing an
        /// instance.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MetaTTypesToStrings Self)
        {
             return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaTTypesToStrings Self, string Name)
        {
             return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        public static @__na21253d601aa31a4612b438b ClassParent(MetaTTypesToStrings Self)
        {
             return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static Type ClassInfo(MetaTTypesToStrings Self)
        {
             return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaTTypesToStrings Self, @__na21253d601aa31a4612b438b AClass)
        {
             return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MetaTTypesToStrings Self, string AName)
        {
             return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MetaTTypesToStrings Self, MemberInfo ACode)
        {
             return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>
        /// FieldAddress and Dispatch work on the instance. Dispatch passes Message by ref, so the
        /// helper may replace the caller's message object.
        /// </summary>
        public object FieldAddress(string AName)
        {
             return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
             Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
