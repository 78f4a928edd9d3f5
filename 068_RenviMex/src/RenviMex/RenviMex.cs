/*
 * Declares the exception type used for exchange errors and a set of small holders for data that
 * progress-dialog processes work on. EExchangeException adds Delphi-style creation helpers and
 * class queries, and each one hands its arguments straight to ExceptionHelper or TObjectHelper
 * with no logic of its own. The four process classes only keep lists, years and balances behind
 * properties that read and write a backing field with no checks, so whoever sets up a process must
 * assign them first. TInteger holds one int as an object. Each type's static constructor first
 * runs the RenviMex unit's class constructor.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenviMex
{
    [TUnitName("RenviMex")]
    public partial class EExchangeException : System.Exception
    {
        /// <summary>
        /// The static helpers take Self in place of an instance, which lets them act like class
        /// methods: Self selects the exception class, and the created exception comes back as the
        /// return value.
        /// </summary>
        [TMethodAttribute(4u)]
        public new static System.Exception CreateFmt(EExchangeException.d Self, [In] string Msg, [In] params object[] Args)
        {
            // Msg is a format string whose placeholders are filled from Args; ExceptionHelper does
            // the formatting, so a mismatch between placeholders and Args shows up there.
            return Borland.Vcl.ExceptionHelper.CreateFmt(Self, Msg, Args);
        }
        
        [TMethodAttribute(4u)]
        public new static System.Exception CreateHelp(EExchangeException.d Self, [In] string Msg, int AHelpContext)
        {
            // AHelpContext goes through unchanged and is stored with the message for help lookup.
            return Borland.Vcl.ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
        }
        
        /// <summary>
        /// Unlike CreateFmt, Args here is not params, so callers must pass an explicit array, for
        /// example new object[] { name, 3 }, followed by the help context.
        /// </summary>
        [TMethodAttribute(4u)]
        public new static System.Exception CreateFmtHelp(EExchangeException.d Self, [In] string Msg, [In] object[] Args, int AHelpContext)
        {
            return Borland.Vcl.ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
        }
        
        [TMethodAttribute(4u)]
        public new static System.Exception CreateRes(EExchangeException.d Self, [In] string Msg)
        {
            // Same forwarding as the helpers above, but with no arguments to format.
            return Borland.Vcl.ExceptionHelper.CreateRes(Self, Msg);
        }
        
        [TMethodAttribute(4u)]
        public new static System.Exception CreateResFmt(EExchangeException.d Self, [In] string Msg, [In] params object[] Args)
        {
            // Combines CreateRes with formatting; Args is params again, so loose values can be
            // passed after Msg.
            return Borland.Vcl.ExceptionHelper.CreateResFmt(Self, Msg, Args);
        }
        
        /// <summary>
        /// Declared with new, so this hides the inherited member instead of overriding it; a call
        /// made through a System.Exception reference does not reach this method.
        /// </summary>
        public new void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public new __na21253d601aa31a4612b438b ClassType()
        {
            // Instance form of the class queries: it passes this, while the static members below
            // take Self.
            return TObjectHelper.ClassType(this);
        }
        
        [TMethodAttribute(4u)]
        public static string ClassName(EExchangeException.d Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        /// <summary>
        /// How Name is compared, including case handling, is left to TObjectHelper.ClassNameIs.
        /// </summary>
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(EExchangeException.d Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(EExchangeException.d Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(EExchangeException.d Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        /// <summary>
        /// Asks whether the class given by Self descends from AClass; the answer comes from
        /// TObjectHelper.
        /// </summary>
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(EExchangeException.d Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        /// <summary>
        /// Looks a method up by name and returns a MemberInfo rather than a code address.
        /// </summary>
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(EExchangeException.d Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        /// <summary>
        /// Takes a MemberInfo, such as one returned by MethodAddress, and maps it back to a method
        /// name.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string MethodName(EExchangeException.d Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// The field is returned as an object, not as a pointer to storage.
        /// </summary>
        public new object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so TObjectHelper can replace it, and the caller sees the
        /// replacement after the call returns.
        /// </summary>
        public new void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static EExchangeException()
        {
            // Running the unit's class constructor first ensures unit-level setup is done before
            // any member of this type runs.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
        }
        
        /// <summary>
        /// These three constructors match the standard System.Exception constructors, so the type
        /// can be raised with or without a message or an inner cause.
        /// </summary>
        public EExchangeException()
        {
            return;
        }
        
        public EExchangeException(string message) : 
                base(message)
        {
            return;
        }
        
        /// <summary>
        /// innerException keeps the original failure attached, so the cause is not lost when it is
        /// wrapped.
        /// </summary>
        public EExchangeException(string message, System.Exception innerException) : 
                base(message, innerException)
        {
            return;
        }
    }
    
    /// <summary>
    /// Class: TAddAccountsProcess
    /// Base class: ProgressDialog.TProcess
    /// </summary>
    internal partial class TAddAccountsProcess : ProgressDialog.TProcess
    {
        /// <summary>
        /// The only state this process holds is the exchange-side accounts list it works through.
        /// </summary>
        internal Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts FList;
        [BrowsableAttribute(false)]
        public Cyvevia.Utils.Exchange.Interfaces.IExchangeAccounts List
        {
            // This getter and setter do no checks; null is stored as given.
            get
            {
                return FList;
            }
            set
            {
                FList = value;
            }
        }
        
        static TAddAccountsProcess()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
        }
        
        public TAddAccountsProcess(ProgressDialog.TProcesses Owner) : 
                base(Owner)
        {
            return;
        }
    }
    
    /// <summary>
    /// Class: TUpdateBalancesProcess
    /// Base class: ProgressDialog.TProcess
    /// </summary>
    internal partial class TUpdateBalancesProcess : ProgressDialog.TProcess
    {
        /// <summary>
        /// The process holds the balances being written together with their year, and separately
        /// the opening balances with the year they belong to.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IBalanceList FBalances;
        internal AccountsManagerInterfaceUnit.IFinancialYear FFinancialYear;
        /// <summary>
        /// FRemoteBalances is the exchange-side type, while the other four fields use the accounts
        /// manager interfaces, so one process holds values from both models.
        /// </summary>
        internal Cyvevia.Utils.Exchange.Interfaces.IExchangeBalances FRemoteBalances;
        internal AccountsManagerInterfaceUnit.IFinancialYear FOpeningBalanceFinancialYear;
        internal AccountsManagerInterfaceUnit.IBalanceList FOpeningBalances;
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IBalanceList Balances
        {
            get
            {
                return FBalances;
            }
            // Setters only store the value; they do not keep a balance list matched to its year,
            // so the caller must assign each pair together.
            set
            {
                FBalances = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IFinancialYear FinancialYear
        {
            get
            {
                return FFinancialYear;
            }
            set
            {
                FFinancialYear = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IFinancialYear OpeningBalanceFinancialYear
        {
            get
            {
                return FOpeningBalanceFinancialYear;
            }
            set
            {
                FOpeningBalanceFinancialYear = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IBalanceList OpeningBalances
        {
            get
            {
                return FOpeningBalances;
            }
            set
            {
                FOpeningBalances = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public Cyvevia.Utils.Exchange.Interfaces.IExchangeBalances RemoteBalances
        {
            get
            {
                return FRemoteBalances;
            }
            set
            {
                FRemoteBalances = value;
            }
        }
        
        /// <summary>
        /// Same unit initialisation as the other types in this namespace.
        /// </summary>
        static TUpdateBalancesProcess()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
        }
        
        public TUpdateBalancesProcess(ProgressDialog.TProcesses Owner) : 
                base(Owner)
        {
            return;
        }
    }
    
    /// <summary>
    /// Class: TAddLedgerEntriesProcess
    /// Base class: ProgressDialog.TProcess
    /// </summary>
    internal partial class TAddLedgerEntriesProcess : ProgressDialog.TProcess
    {
        /// <summary>
        /// FList holds a single IExchangeJournalEntry rather than a collection, paired with the one
        /// local IJournalEntry in FJournalEntry.
        /// </summary>
        internal Cyvevia.Utils.Exchange.Interfaces.IExchangeJournalEntry FList;
        internal AccountsManagerInterfaceUnit.IJournalEntry FJournalEntry;
        /// <summary>
        /// The financial year field is separate from the entry fields, and the process keeps no
        /// link between them.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IFinancialYear FFinancialYear;
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IFinancialYear FinancialYear
        {
            get
            {
                return FFinancialYear;
            }
            set
            {
                FFinancialYear = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IJournalEntry JournalEntry
        {
            get
            {
                return FJournalEntry;
            }
            set
            {
                FJournalEntry = value;
            }
        }
        
        /// <summary>
        /// Property name and field type differ: List gets and sets the one exchange journal entry
        /// held in FList.
        /// </summary>
        [BrowsableAttribute(false)]
        public Cyvevia.Utils.Exchange.Interfaces.IExchangeJournalEntry List
        {
            get
            {
                return FList;
            }
            set
            {
                FList = value;
            }
        }
        
        static TAddLedgerEntriesProcess()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
        }
        
        public TAddLedgerEntriesProcess(ProgressDialog.TProcesses Owner) : 
                base(Owner)
        {
            return;
        }
    }
    
    /// <summary>
    /// Class: TAddObjectsProcess
    /// Base class: ProgressDialog.TProcess
    /// </summary>
    internal partial class TAddObjectsProcess : ProgressDialog.TProcess
    {
        /// <summary>
        /// Exchange-side objects in FList sit beside a local object type and object list; nothing
        /// here links the three.
        /// </summary>
        internal Cyvevia.Utils.Exchange.Interfaces.IExchangeObjects FList;
        internal AccountsManagerInterfaceUnit.IAccountingObjectType FAccountingObjectType;
        internal AccountsManagerInterfaceUnit.IAccountingObjectList FAccountingObjectList;
        [BrowsableAttribute(false)]
        public Cyvevia.Utils.Exchange.Interfaces.IExchangeObjects List
        {
            get
            {
                return FList;
            }
            set
            {
                FList = value;
            }
        }
        
        /// <summary>
        /// Plain storage; assigning a type does not update AccountingObjectList.
        /// </summary>
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IAccountingObjectType AccountingObjectType
        {
            get
            {
                return FAccountingObjectType;
            }
            set
            {
                FAccountingObjectType = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public AccountsManagerInterfaceUnit.IAccountingObjectList AccountingObjectList
        {
            get
            {
                return FAccountingObjectList;
            }
            set
            {
                FAccountingObjectList = value;
            }
        }
        
        static TAddObjectsProcess()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
        }
        
        /// <summary>
        /// Owner is passed to the base TProcess, which takes the process into the given TProcesses.
        /// </summary>
        public TAddObjectsProcess(ProgressDialog.TProcesses Owner) : 
                base(Owner)
        {
            return;
        }
    }
    
    /// <summary>
    /// Class: TInteger
    /// </summary>
    internal partial class TInteger
    {
        /// <summary>
        /// Unlike a boxed int, the stored value can be changed through Value, so every holder of
        /// one TInteger sees a change: new TInteger(5) set to 7 reads 7 everywhere.
        /// </summary>
        internal int FValue;
        
        /// <summary>
        /// The constructor sets the value once; there is no parameterless constructor, so each
        /// instance starts with an explicit number.
        /// </summary>
        public TInteger(int Value)
        {
            FValue = Value;
        }
        
        [BrowsableAttribute(false)]
        public int Value
        {
            get
            {
                return FValue;
            }
            set
            {
                FValue = value;
            }
        }
        
        /// <summary>
        /// Same forwarding to TObjectHelper as in the exception class, but declared without new.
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
        
        /// <summary>
        /// Static queries take Self as the class argument and pass it to TObjectHelper unchanged.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(TInteger.i Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TInteger.i Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TInteger.i Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TInteger.i Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TInteger.i Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TInteger.i Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4u)]
        public static string MethodName(TInteger.i Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// As in the exception class, Message may be replaced by the helper through the ref
        /// parameter.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TInteger()
        {
            // Makes sure the RenviMex unit is set up before TInteger is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RenviMex.Units.RenviMex).TypeHandle);
        }
    }
}
