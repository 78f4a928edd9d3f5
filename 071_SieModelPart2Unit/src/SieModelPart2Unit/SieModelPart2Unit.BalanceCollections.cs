/*
 * Typed sorted lists of opening balances, closing balances, balances, object balances and result
 * accounts, each built on TSieModelSortedList. Every list gives a typed Items indexer over the
 * inherited storage and a static constructor that runs the SieModelPart2Unit unit-level class
 * constructor first. The opening-balance, closing-balance and result-account lists also offer a
 * lookup by account id. It fills a temporary template object with just FAccountId, asks the
 * inherited Search for a match and its position, and returns the item at that position or null,
 * freeing the template whether or not Search succeeded or threw.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelSortedListUnit;
using SieModelJournalEntryUnit.Units;
using SieModelMiscellaneousRoutinesUnit.Units;

namespace SieModelPart2Unit
{
    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TOpeningBalanceCollection : TSieModelSortedList
    {
        /// <summary>
        /// The as-cast means an item of another type reads back as null.
        /// </summary>
        internal TOpeningBalance GetItem(int Index)
        {
            return base.get_Items(Index) as TOpeningBalance;
        }

        internal void SetItem(int Index, TOpeningBalance Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Returns the opening balance whose account id matches AAccountId, or null if Search finds
        /// none. Only FAccountId is set on the template, with its other fields left at their
        /// defaults, so a match is found only if the list orders its items by account id.
        /// </summary>
        public TOpeningBalance FindOpeningBalance(string AAccountId)
        {
            TOpeningBalance Result = default;
            int IndexFound = 0;
            TOpeningBalance TemplateOpeningBalance = default;
            // The template is built with a null argument and lives only for this search.
            TemplateOpeningBalance = new TOpeningBalance(null);
            try
            {
                TemplateOpeningBalance.FAccountId = AAccountId;
                // Search reports success and writes the matching position into IndexFound; on
                // failure, Result keeps its default of null.
                if (this.Search(TemplateOpeningBalance, ref IndexFound))
                {
                    Result = this[IndexFound];
                }
            }
            finally
            {
                // Freed in finally, so the template is released even if Search throws.
                TemplateOpeningBalance.Free();
            }
            return Result;
        }

        /// <summary>
        /// Runs the unit-level class constructor before this type is first used.
        /// </summary>
        static TOpeningBalanceCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TOpeningBalance this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }

    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TClosingBalanceCollection : TSieModelSortedList
    {
        internal TClosingBalance GetItem(int Index)
        {
            return base.get_Items(Index) as TClosingBalance;
        }

        internal void SetItem(int Index, TClosingBalance Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Same lookup as FindOpeningBalance but over closing balances; returns null when no item
        /// with this account id is found.
        /// </summary>
        public TClosingBalance FindClosingBalance(string AAccountId)
        {
            TClosingBalance Result = default;
            int IndexFound = 0;
            TClosingBalance TemplateClosingBalance = default;
            TemplateClosingBalance = new TClosingBalance(null);
            try
            {
                // Only the account id is filled in, so that field alone forms the search key.
                TemplateClosingBalance.FAccountId = AAccountId;
                if (this.Search(TemplateClosingBalance, ref IndexFound))
                {
                    Result = this[IndexFound];
                }
            }
            finally
            {
                // Released in every case, including a failed or throwing Search.
                TemplateClosingBalance.Free();
            }
            return Result;
        }

        static TClosingBalanceCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TClosingBalance this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }

    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TBalanceCollection : TSieModelSortedList
    {
        /// <summary>
        /// Typed read with an as-cast; items of another type come back as null.
        /// </summary>
        internal TBalance GetItem(int Index)
        {
            return base.get_Items(Index) as TBalance;
        }

        internal void SetItem(int Index, TBalance Value)
        {
            base.set_Items(Index, Value);
        }

        static TBalanceCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TBalance this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }

    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TObjectClosingBalanceCollection : TSieModelSortedList
    {
        internal TObjectClosingBalance GetItem(int Index)
        {
            return base.get_Items(Index) as TObjectClosingBalance;
        }

        internal void SetItem(int Index, TObjectClosingBalance Value)
        {
            base.set_Items(Index, Value);
        }

        static TObjectClosingBalanceCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TObjectClosingBalance this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }

    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TObjectOpeningBalanceCollection : TSieModelSortedList
    {
        internal TObjectOpeningBalance GetItem(int Index)
        {
            return base.get_Items(Index) as TObjectOpeningBalance;
        }

        internal void SetItem(int Index, TObjectOpeningBalance Value)
        {
            base.set_Items(Index, Value);
        }

        static TObjectOpeningBalanceCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TObjectOpeningBalance this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }

    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TResultAccountCollection : TSieModelSortedList
    {
        internal TResultAccount GetItem(int Index)
        {
            return base.get_Items(Index) as TResultAccount;
        }

        internal void SetItem(int Index, TResultAccount Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Returns the result account with AAccountId, or null. Unlike the balance templates, this
        /// template is made with the parameterless constructor.
        /// </summary>
        public TResultAccount FindResultAccount(string AAccountId)
        {
            TResultAccount Result = default;
            int IndexFound = 0;
            TResultAccount TemplateResultAccount = default;
            TemplateResultAccount = new TResultAccount();
            try
            {
                TemplateResultAccount.FAccountId = AAccountId;
                if (this.Search(TemplateResultAccount, ref IndexFound))
                {
                    Result = this[IndexFound];
                }
            }
            finally
            {
                // Released whether or not Search succeeded or threw.
                TemplateResultAccount.Free();
            }
            return Result;
        }

        static TResultAccountCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        /// <summary>
        /// Typed indexer named Items, hidden from property browsers.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TResultAccount this[int Index]
        {
            get
            {
                return GetItem(Index);
            }
            set
            {
                SetItem(Index, value);
            }
        }
    }
}
