/*
 * Typed sorted lists of SIE objects, object types and accounts, each built on TSieModelSortedList
 * with a typed Items indexer. The lookups build a temporary template with only the key fields set,
 * call the inherited Search, return the hit or null, and free the template. On a miss, the object
 * lookup also reports through ReturnCode why nothing was found. It scans the neighbours of the
 * search position for the same object id and, in small lists, every item for the same object type.
 * The account list also has a find-or-add that creates and adds a new account when none matches.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelSortedListUnit;

namespace SieModelPart2Unit
{
    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TSieObjectCollection : TSieModelSortedList
    {
        #region Constants
        /// <summary>
        /// Upper bound on Count for the full ObjectTypeId scan in FindObjectByIdAndType; larger
        /// lists skip that scan.
        /// </summary>
        public const byte MaxNumberOfItemsToMakeHardCoreTestsOn = 19;
        #endregion Constants

        #region Properties

        internal TSieObject GetItem(int Index)
        {
            return base.get_Items(Index) as TSieObject;
        }

        internal void SetItem(int Index, TSieObject Value)
        {
            base.set_Items(Index, Value);
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Returns the object matching both AObjectId and AObjectTypeId, with ReturnCode 0. When
        /// none matches, it returns null and ReturnCode says why: 3 if an item with exactly this
        /// ObjectId lies near the search position, else 2 if the list holds at most 19 items and
        /// one has exactly this ObjectTypeId, else 1. Code 3 takes precedence over 2 because the id
        /// scans run first.
        /// </summary>
        public TSieObject FindObjectByIdAndType(string AObjectId, string AObjectTypeId, out int ReturnCode)
        {
            TSieObject Result = default;
            int IndexFound = 0;
            int loop = 0;
            int loopStart = 0;
            TSieObject TemplateObject = default;
            // The value 0 survives only when the search succeeds.
            ReturnCode = 0;
            TemplateObject = new TSieObject(null);
            try
            {
                TemplateObject.FObjectId = AObjectId;
                TemplateObject.FObjectTypeId = AObjectTypeId;
                // On a miss, IndexFound is still used as the starting point of the neighbour scans
                // below.
                if (this.Search(TemplateObject, ref IndexFound))
                {
                    Result = this[IndexFound];
                }
            }
            finally
            {
                TemplateObject.Free();
            }
            if (Result == null)
            {
                // collection is sorted on ObjectId and ObjectTypeId, but an item where
                // ObjectId is equal to the argument AObjectId might exist before or after
                // the found IndexFound, if the ObjectTypeId of that item is different from AObjectTypeId

                #region Look after IndexFound for a possible matching on ObjectId
                loopStart = checked(this.Count - 1);
                {
                    // Inclusive loop from IndexFound up to Count-1, written as a do-while with
                    // loopStop raised by one. The guard skips it when IndexFound is past the last
                    // index, for example IndexFound 5 in a list of 5 items.
                    int loopStop = loopStart;
                    loop = IndexFound;
                    if (loop <= loopStop)
                    {
                        loopStop++;
                        do
                        {
                            // An exact ordinal, case-sensitive id match means the object exists
                            // but under another type: report 3 and return null.
                            if (string.CompareOrdinal(this[loop].ObjectId, AObjectId) == 0)
                            {
                                ReturnCode = 3;
                                return Result;
                            }
                            else
                            {
                                // Stops at the first item whose id CompareText, which ignores
                                // case, reports as exactly 1, i.e. sorting after AObjectId; items
                                // beyond it are not examined.
                                if (SysUtils.CompareText(this[loop].ObjectId, AObjectId, TLocaleOptions.loUserLocale) == 1)
                                {
                                    break;
                                }
                            }
                            // break command included for speed
                            loop++;
                        }
                        while (loop != loopStop);
                    }
                }
                #endregion Look after IndexFound for a possible matching on ObjectId

                #region Look before IndexFound for a possible matching on ObjectId
                // Backward scan from IndexFound-1 down to index 0; skipped when IndexFound is 0.
                loopStart = checked(IndexFound - 1);
                if (loopStart >= 0)
                {
                    int loopStop = 0;
                    loop = loopStart;
                    if (loop >= loopStop)
                    {
                        do
                        {
                            if (string.CompareOrdinal(this[loop].ObjectId, AObjectId) == 0)
                            {
                                ReturnCode = 3;
                                return Result;
                            }
                            else
                            {
                                // Stops at the first item whose id CompareText reports as exactly
                                // -1, i.e. sorting before AObjectId.
                                if (SysUtils.CompareText(this[loop].ObjectId, AObjectId, TLocaleOptions.loUserLocale) == -1)
                                {
                                    break;
                                }
                            }
                            // Break command included for speed
                            loop--;
                        }
                        while (loop != loopStop - 1);
                    }
                }
                #endregion Look before IndexFound for a possible matching on ObjectId

                #region Exclude erroneous input in model from comparison of ObjectTypeId
                // This scan visits every item, so it runs only for lists of at most 19 items and
                // looks for an exact ObjectTypeId match anywhere.
                if (Count <= MaxNumberOfItemsToMakeHardCoreTestsOn)
                {
                    loopStart = checked(this.Count - 1);
                    {
                        int loopStop = loopStart;
                        loop = 0;
                        if (loop <= loopStop)
                        {
                            loopStop++;
                            do
                            {
                                if (string.CompareOrdinal(this[loop].ObjectTypeId, AObjectTypeId) == 0)
                                {
                                    // The type occurs in the list, but no object pairs it with
                                    // this id: report 2 and return null.
                                    ReturnCode = 2;
                                    return Result;
                                }
                                loop++;
                            }
                            while (loop != loopStop);
                        }
                    }
                }
                #endregion Exclude erroneous input in model from comparison of ObjectTypeId

                // Neither the id scans nor the type scan found anything: report 1.
                ReturnCode = 1;
            }
            return Result;
        }
        #endregion Methods

        #region Constructors

        /// <summary>
        /// Runs the unit-level SieModelPart2Unit class constructor before this type is first used.
        /// </summary>
        static TSieObjectCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        #endregion Constructors

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TSieObject this[int Index]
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
    public partial class TSieObjectTypeCollection : TSieModelSortedList
    {
        internal TSieObjectType GetItem(int Index)
        {
            return base.get_Items(Index) as TSieObjectType;
        }

        internal void SetItem(int Index, TSieObjectType Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Returns the object type with AObjectTypeId, or null. Only FObjectTypeId is set on the
        /// template, so that field alone is the search key.
        /// </summary>
        public TSieObjectType FindObjectTypeById(string AObjectTypeId)
        {
            TSieObjectType Result = default;
            int IndexFound = 0;
            TSieObjectType TemplateObjectTypeId = default;
            TemplateObjectTypeId = new TSieObjectType(null);
            try
            {
                TemplateObjectTypeId.FObjectTypeId = AObjectTypeId;
                if (this.Search(TemplateObjectTypeId, ref IndexFound))
                {
                    Result = this[IndexFound];
                }
            }
            finally
            {
                // The template is released in finally, whatever Search did.
                TemplateObjectTypeId.Free();
            }
            return Result;
        }

        static TSieObjectTypeCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TSieObjectType this[int Index]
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
    public partial class TAccountCollection : TSieModelSortedList
    {
        internal TAccount GetItem(int Index)
        {
            return base.get_Items(Index) as TAccount;
        }

        internal void SetItem(int Index, TAccount Value)
        {
            base.set_Items(Index, Value);
        }

        /// <summary>
        /// Returns the account with AAccountId, or null, using a template that carries only
        /// FAccountId and is freed afterwards.
        /// </summary>
        public TAccount FindAccountById(string AAccountId)
        {
            TAccount Result = default;
            int IndexFound = 0;
            TAccount TemplateAccount = default;
            TemplateAccount = new TAccount(null);
            try
            {
                TemplateAccount.FAccountId = AAccountId;
                if (this.Search(TemplateAccount, ref IndexFound))
                {
                    Result = this[IndexFound];
                }
            }
            finally
            {
                TemplateAccount.Free();
            }
            return Result;
        }

        /// <summary>
        /// Returns the existing account for AAccountId, or a new one when FindAccountById yields
        /// null. A new TAccount is created with a null argument, receives the id and is passed to
        /// the inherited Add. An id that is already present therefore returns that account instead
        /// of adding another.
        /// </summary>
        public TAccount FindOrAddAccountById(string AAccountId)
        {
            TAccount Result = default;
            Result = this.FindAccountById(AAccountId);
            if (Result == null)
            {
                TAccount Account = default;
                Account = new TAccount(null);
                // The id is set through the AccountId property here, whereas the lookup templates
                // write the FAccountId field directly.
                Account.AccountId = AAccountId;
                this.Add(Account);
                Result = Account;
            }
            return Result;
        }

        static TAccountCollection()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        /// <summary>
        /// Typed indexer named Items, hidden from property browsers.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TAccount this[int Index]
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
