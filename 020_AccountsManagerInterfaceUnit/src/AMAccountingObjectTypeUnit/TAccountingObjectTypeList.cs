/*
 * Holds an in-memory list of accounting object type interfaces and serves them by index, by object
 * type id or by unique id. The list is filled in one of two ways. When the database cache is
 * active, cached entries that pass the query filter are copied in, and the list is sorted if the
 * query asks for it. Otherwise one object is built for each row that the query's command text
 * returns. The query constructor chains to the basic constructor, which creates the list unsorted,
 * so entries keep the order in which they were added. GetInstance turns an interface back into
 * this concrete class through IGetInstance.
 */
using System;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AMAccountingObjectTypeUnit
{
    [Borland.Delphi.TUnitNameAttribute("AMAccountingObjectTypeUnit")]
    public partial class TAccountingObjectTypeList : System.IDisposable, AccountsManagerInterfaceUnit.IAccountingObjectTypeList, AMConstantsUnit.IGetInstance
    {
        /// <summary>
        /// Manager object given to the constructor, held as an untyped object.
        /// </summary>
        internal object FAccountsManager;
        /// <summary>
        /// Backing list of IAccountingObjectType entries, owned by this instance and freed by
        /// Dispose.
        /// </summary>
        internal SortedInterfaceListUnit.TSortedInterfaceList FList;
        /// <summary>
        /// Set by the first Dispose call so that the list is freed only once.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Casts the entry at AIndex to the interface; any range check on AIndex is left to the
        /// list.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IAccountingObjectType GetAccountingObjectType(int AIndex)
        {
            return (AccountsManagerInterfaceUnit.IAccountingObjectType)(FList[AIndex]);
        }

        AccountsManagerInterfaceUnit.IAccountingObjectType AccountsManagerInterfaceUnit.IAccountingObjectTypeList.GetAccountingObjectType(int AIndex)
        {
            return this.GetAccountingObjectType(AIndex);
        }

        internal int GetCount()
        {
            return FList.Count;
        }

        int AccountsManagerInterfaceUnit.IAccountingObjectTypeList.GetCount()
        {
            return this.GetCount();
        }

        internal object GetInstance()
        {
            return this;
        }

        object AMConstantsUnit.IGetInstance.GetInstance()
        {
            return this.GetInstance();
        }

        /// <summary>
        /// Scans from index 0 upward and returns the first entry whose ObjectTypeId matches exactly
        /// under SysUtils CompareStr, which is case-sensitive. If ids repeat, the first match wins.
        /// An empty list or no match returns null.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IAccountingObjectType GetAccountingObjectTypeByObjectTypeId([In] string AObjectTypeId)
        {
            AccountsManagerInterfaceUnit.IAccountingObjectType result = null;
            int I = 0;
            for (int I_ = FList.Count - 1; I <= I_; I++)
            {
                if (Borland.Vcl.Units.SysUtils.CompareStr(GetAccountingObjectType(I).ObjectTypeId, AObjectTypeId) == 0)
                {
                    result = GetAccountingObjectType(I);
                    return result;
                }

            }

            return result;
        }

        /// <summary>
        /// Same forward scan as the id lookup, comparing UniqueId instead; returns null when
        /// nothing matches.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IAccountingObjectType GetAccountingObjectTypeByUniqueId(int AUniqueId)
        {
            AccountsManagerInterfaceUnit.IAccountingObjectType result = null;
            int I = 0;
            for (int I_ = FList.Count - 1; I <= I_; I++)
            {
                if (GetAccountingObjectType(I).UniqueId == AUniqueId)
                {
                    result = GetAccountingObjectType(I);
                    return result;
                }

            }

            return result;
        }

        public TAccountingObjectTypeList(object AAccountsManager)
        {
            FAccountsManager = AAccountsManager;
            FList = new SortedInterfaceListUnit.TSortedInterfaceList();
            FList.Sorted = false;
        }

        /// <summary>
        /// The query interface is resolved to its concrete class so that its Filter, SortCompare
        /// and GetCommandText can be used.
        /// </summary>
        public TAccountingObjectTypeList(AccountsManagerInterfaceUnit.IAccountsManager AAccountsManager,AccountsManagerInterfaceUnit.IAccountingObjectTypeQuery Query,AccountsDbUnit.TAccountsDatabase DB) : this(AAccountsManager)
        {
            TAccountingObjectTypeQuery q = TAccountingObjectTypeQuery.GetInstance(Query);
            // An active cache is filtered in memory and no database command is run.
            if (DB.Cache.Active)
            {
                for (int I = 0, I_ = DB.Cache.AccountingObjectTypes.Count - 1; I <= I_; I++)
                {
                    if (q.Filter(DB.Cache.AccountingObjectTypes[I]))
                    {
                        // The list stores the result of CreateCopy, not the cached object itself.
                        AccountsManagerInterfaceUnit.IAccountingObjectType aot = (AccountsManagerInterfaceUnit.IAccountingObjectType)(TAccountingObjectType.GetInstance(DB.Cache.AccountingObjectTypes[I]).CreateCopy());
                        FList.Add(aot);
                    }

                }

                // A SortOrder of zero keeps the cache order. Any other value sorts with the
                // query's comparer, and Compare is cleared afterwards so the list keeps no
                // reference to it.
                if (Query.SortOrder != 0)
                {
                    FList.Compare = new SortedInterfaceListUnit.TInterfaceListSortCompare(q.SortCompare);
                    FList.Sort();
                    FList.Compare = null;
                }

            }
            else
            {
                // One TAccountingObjectType is constructed per row read. The finally block closes
                // and disposes the reader even if a constructor throws partway through.
                System.Data.OleDb.OleDbDataReader reader = DB.InitDataReader(q.GetCommandText());
                try
                {
                    while (reader.Read())
                    {
                        FList.Add(new TAccountingObjectType(DB,reader));
                    }

                }
                finally
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }

            }

        }

        /// <summary>
        /// A second call does nothing, because Disposed_ is already true.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }

        }

        /// <summary>
        /// Throws InvalidCastException if the object behind the interface is not a
        /// TAccountingObjectTypeList.
        /// </summary>
        public static TAccountingObjectTypeList GetInstance(AccountsManagerInterfaceUnit.IAccountingObjectTypeList AccountingObjectTypeList)
        {
            return (TAccountingObjectTypeList)((AMConstantsUnit.IGetInstance)(AccountingObjectTypeList)).GetInstance();
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        public Borland.Delphi.TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static string ClassName(TAccountingObjectTypeListClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(TAccountingObjectTypeListClass Self,[In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.TClass ClassParent(TAccountingObjectTypeListClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(TAccountingObjectTypeListClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(TAccountingObjectTypeListClass Self,Borland.Delphi.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(TAccountingObjectTypeListClass Self,[In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(TAccountingObjectTypeListClass Self,System.Reflection.MemberInfo ACode)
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
        /// Runs the unit-level class constructor first, so unit initialisation happens before this
        /// class is used.
        /// </summary>
        static TAccountingObjectTypeList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMAccountingObjectTypeUnit.Units.AMAccountingObjectTypeUnit).TypeHandle);
        }

        public TAccountingObjectTypeList()
        {
        }

    }

}
