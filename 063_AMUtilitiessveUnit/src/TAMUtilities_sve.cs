/*
 * Reads and writes three integer extended fields, "SRUCode1" to "SRUCode3", on an IBalance, and
 * accepts writes only when the value fits the signed 16-bit range. SetSruCodes looks up one
 * account's financial-year balance, from the database cache when the cache is active and otherwise
 * through the accounts manager, writes all three codes, and then stores the change by the matching
 * route. IsThereLedgerEntryComments runs one scalar SQL query against the accounts database. Both
 * methods reach that database by casting the accounts manager to ITaDbQuery. The remaining members
 * forward object and class-reference calls to TObjectHelper, using MetaClass as the class
 * reference.
 */
namespace AMUtilities_sveUnit
{
    using AccountsManagerInterfaceUnit;


    //----------------------------------------------------------------//
    [Borland.Delphi.TUnitNameAttribute("AMUtilities_sveUnit")]
    public class TAMUtilities_sve
    //----------------------------------------------------------------//
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Storing this type's handle ties the class reference to TAMUtilities_sve, so the
            /// forwarding class methods below resolve against this type.
            /// </summary>
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TAMUtilities_sve).TypeHandle;
            }

            /// <summary>
            /// Builds the shared Instance first and then forces TAMUtilities_sve's static
            /// constructor, which in turn initialises the unit class and its dependencies.
            /// </summary>
            static MetaClass()
            {
                Instance = new TAMUtilities_sve.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(TAMUtilities_sve).TypeHandle);
            }

            /// <summary>
            /// Returns a new, separate object on each call; the class holds no instance state.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new TAMUtilities_sve();
            }
        }

        /// <summary>
        /// Accepts -32768 through 32767 inclusive. For example, 32767 gives inRange 1 and returns
        /// true, while 40000 gives inRange 0 and returns false, so the setters skip it.
        /// </summary>
        internal static bool ValidateSruCode(int Value)
        {
            int inRange;

            if (Value < -32768 || Value > 32767)
            {
                inRange = 0;
            }
            else
            {
                inRange = 1;
            }

            return inRange != 0;
        }

        //------------------------------------------------------------//
        public static int GetSruCode1(IBalance Balance)
        //------------------------------------------------------------//
        {
            int result;

            // A null balance yields 0, so callers cannot tell a missing balance from a stored code
            // of zero.
            if (Balance != null)
            {
                // The field name literal equals SruCode1FieldName in the unit class, and the two
                // must be kept in step.
                result = Balance.GetExtendedField("SRUCode1").GetToInteger();
            }
            else
            {
                result = 0;
            }

            return result;
        }

        //------------------------------------------------------------//
        public static int GetSruCode2(IBalance Balance)
        //------------------------------------------------------------//
        {
            int result;

            if (Balance != null)
            {
                result = Balance.GetExtendedField("SRUCode2").GetToInteger();
            }
            else
            {
                result = 0;
            }

            return result;
        }

        //------------------------------------------------------------//
        public static int GetSruCode3(IBalance Balance)
        //------------------------------------------------------------//
        {
            int result;

            if (Balance != null)
            {
                result = Balance.GetExtendedField("SRUCode3").GetToInteger();
            }
            else
            {
                result = 0;
            }

            return result;
        }

        //------------------------------------------------------------//
        public static void SetSruCode1(IBalance Balance, int Value)
        //------------------------------------------------------------//
        {
            // A null balance or an out-of-range value is ignored silently: nothing is written and
            // no error is raised.
            if (Balance != null && ValidateSruCode(Value))
            {
                // Value is wrapped as a variant before it is stored in the extended field.
                Balance.GetExtendedField("SRUCode1").SetValue(Borland.Vcl.VariantHelper.op_Implicit(Value));
            }
        }

        //------------------------------------------------------------//
        public static void SetSruCode2(IBalance Balance, int Value)
        //------------------------------------------------------------//
        {
            if (Balance != null && ValidateSruCode(Value))
            {
                Balance.GetExtendedField("SRUCode2").SetValue(Borland.Vcl.VariantHelper.op_Implicit(Value));
            }
        }

        //------------------------------------------------------------//
        public static void SetSruCode3(IBalance Balance, int Value)
        //------------------------------------------------------------//
        {
            if (Balance != null && ValidateSruCode(Value))
            {
                Balance.GetExtendedField("SRUCode3").SetValue(Borland.Vcl.VariantHelper.op_Implicit(Value));
            }
        }

        //------------------------------------------------------------//
        public static void SetSruCodes(AccountsManagerInterfaceUnit.IAccountsManager AM, int aAccountUniqueId, 
            int aFinancialYearUniqueId, int aSru1, int aSru2, int aSru3)
        {
            //------------------------------------------------------------//

            AccountsDbUnit.TAccountsDatabase db = (AccountsDbUnit.TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)AM).GetAccountsDatabase();

            // Where the balance is read from decides how it must be saved further down, so both
            // branches test the same Cache.Active flag.
            IBalance balance;
            if (db.Cache.Active) 
                balance = db.Cache.Balances.GetFinancialYearBalance(aAccountUniqueId, aFinancialYearUniqueId);
            else 
                balance = AM.GetFinancialYearBalance(aAccountUniqueId, aFinancialYearUniqueId);

            // Each setter checks its own value. With aSru2 = 70000, codes 1 and 3 are written and
            // code 2 keeps its old value.
            SetSruCode1(balance, aSru1);
            SetSruCode2(balance, aSru2);
            SetSruCode3(balance, aSru3);

            // A balance taken from the active cache is flagged through ChangedInCache instead of
            // being written. Otherwise AddOrModifyBalance saves the balance fetched from the
            // accounts manager.
            if (db.Cache.Active)
            {
                AMBalanceUnit.TBalance.GetInstance(balance).ChangedInCache = true;
            }
            else
            {
                AM.AddOrModifyBalance(balance);
            }
        }

        //------------------------------------------------------------//
        public static bool IsThereLedgerEntryComments(IAccountsManager AM, Borland.Delphi.TDateTime StartDate, Borland.Delphi.TDateTime EndDate)
        //------------------------------------------------------------//
        {
            object recValue;

            // The cast reaches the concrete accounts database used to run raw SQL, as in
            // SetSruCodes.
            AccountsDbUnit.TAccountsDatabase db = (AccountsDbUnit.TAccountsDatabase)((AMTaDbQueryUnit.ITaDbQuery)AM).GetAccountsDatabase();
            AccountsDbUnit.TAccountsDatabase _with1 = db;
            // The inner SELECT keeps at most one journal entry that has a ledger entry whose
            // comment differs from the quoted literal, dated from StartDate to EndDate inclusive.
            // The outer Count therefore returns only 0 or 1, which stops the search at the first
            // match.
            string _with1_f1 = @"SELECT Count(*) FROM (SELECT top 1 je.UniqueId FROM JournalEntries je INNER JOIN LedgerEntries le ON je.UniqueId = le.JournalEntryUniqueId WHERE (le.Comment <> """") AND (? <= je.JournalEntryDate) AND (je.JournalEntryDate <= ?));";
            // Parameters bind by position: the first ? receives StartDate and the second receives
            // EndDate, so the array order must match the SQL.
            recValue = _with1.ExecuteScalar(_with1_f1, new object[]
                {
                    Borland.Vcl.VariantHelper.op_Implicit(StartDate), 
                    Borland.Vcl.VariantHelper.op_Implicit(EndDate)
                }
                );

            bool hasComments;
            // A null result or a count below 1 means no matching comment. A count of 1 returns
            // true.
            if (recValue == null || (int)recValue < 1)
            {
                hasComments = false;
            }
            else
            {
                hasComments = true;
            }

            return hasComments;
        }

        /// <summary>
        /// Release is handed to TObjectHelper.Free for this object.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Returns this object's class reference as given by TObjectHelper.
        /// </summary>
        [return: Borland.Delphi.TAliasTypeAttribute(typeof (Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// This and the following static class methods take the MetaClass reference as Self and
        /// forward it unchanged to the matching TObjectHelper method.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TAMUtilities_sve.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(
                Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TAMUtilities_sve.MetaClass Self, 
                                       [System.Runtime.InteropServices.In] 
                                       string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(
                Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof (Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TAMUtilities_sve.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(
                Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TAMUtilities_sve.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(
                Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TAMUtilities_sve.MetaClass Self, 
                                        Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(
                Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TAMUtilities_sve.MetaClass Self, 
                                                                 [System.Runtime.InteropServices.In] 
                                                                 string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(
                Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TAMUtilities_sve.MetaClass Self, 
                                        System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(
                Self, ACode);
        }

        /// <summary>
        /// Field lookup by name is forwarded with this object as the target.
        /// </summary>
        public object FieldAddress([System.Runtime.InteropServices.In] 
                                   string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by reference, so any change made by the dispatched handler is visible
        /// to the caller.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Running the unit class's static constructor here initialises every unit it lists before
        /// any member of this class is used.
        /// </summary>
        static TAMUtilities_sve()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                typeof (AMUtilities_sveUnit.Units.AMUtilities_sveUnit).TypeHandle);
        }
    }
}
