/*
 * Models a journal of bookkeeping entries that belongs to a financial year. It owns a
 * journal-entry collection and derives counts, debit and credit totals, and the range of the
 * entries' original numeric ids by walking that collection in index order. Either constructor ties
 * the journal to its TFinancialYear owner and creates the collection, Dispose frees it, and
 * DefineProperties streams it as an extra property. Nearly every other member forwards to
 * TComponentHelper, TPersistentHelper or TObjectHelper so the class behaves as a VCL component
 * while deriving from System.ComponentModel.Component. The nested class r acts as a class
 * reference whose factory methods call the two constructors.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelJournalEntryUnit;
using System.Runtime.InteropServices;

namespace SieModelPart2Unit
{
    [TUnitNameAttribute("SieModelPart2Unit")]
    public partial class TJournal : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.__n540d45434920155a96117943, Borland.Vcl.__n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Streaming hook: TComponentHelper handles the standard component properties first, then
        /// the entry collection registers itself under the property name "JournalEntryCollection",
        /// so the entries travel with the journal under that fixed name.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler AFiler)
        {
            TComponentHelper.DefineProperties(this, AFiler);
            this.FJournalEntryCollection.DefineAsProperty("JournalEntryCollection", AFiler);
        }

        /// <param name="AFiler">Borland.Vcl.TFiler</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.DefineProperties(Borland.Vcl.TFiler AFiler)
        {
            // Explicit interface members like this one only forward to the protected virtual
            // method, so an override in a subclass is reached whether the caller goes through the
            // class or the interface.
            this.DefineProperties(AFiler);
        }

        /// <param name="AOwner">System.ComponentModel.Component</param>
        public TJournal(System.ComponentModel.Component AOwner)
        {
            // AOwner is not passed to the shared component set-up; the code shown here keeps it
            // only in FFinancialYearItBelongsTo.
            TComponentHelper.Create(this, null);
            // A null owner is accepted and leaves FFinancialYearItBelongsTo at its default null;
            // any non-null owner must be a TFinancialYear.
            if (AOwner != null)
            {
                if (!(AOwner is TFinancialYear))
                {
                    // Reports an assertion failure that names this constructor when the owner has
                    // some other type; if execution goes on, the cast below throws
                    // InvalidCastException for such an owner.
                    Borland.Delphi.Units.System.Assert("Error in TJournal.Create.", @"B:\OP\Finance\SIE\SieModel\SieModelPart2Unit.pas", 1968);
                }
                this.FFinancialYearItBelongsTo = (TFinancialYear)AOwner;
            }
            // Both constructors create the collection, and Dispose frees it; the query methods
            // below still treat a null collection as empty.
            this.FJournalEntryCollection = new TJournalEntryCollection(this);
        }
        /// <summary>
        /// Two-valued tag type taken by the CreateWithUniqueId constructor, where Default is the
        /// value used when the caller omits it.
        /// </summary>
        public enum cr { Default, caDefault };

        /// <param name="AOwner">System.ComponentModel.Component</param>
        /// <param name="AUniqueId2">int</param>
        /// <param name="cr">cr</param>
        [TIdentifierAttribute("CreateWithUniqueId")]
        public TJournal(System.ComponentModel.Component AOwner, int AUniqueId2, [In] TJournal.cr cr = TJournal.cr.Default)
        {
            // Same set-up as the owner-only constructor, except that the unique id is stored
            // before the owner check and the owner is not optional: a null AOwner fails the is
            // test and reaches the assertion as well.
            TComponentHelper.Create(this, null);
            this.FUniqueId2 = AUniqueId2;
            if (!(AOwner is TFinancialYear))
            {
                Borland.Delphi.Units.System.Assert("Error in TJournal.CreateWithUniqueId.", @"B:\OP\Finance\SIE\SieModel\SieModelPart2Unit.pas", 1980);
            }
            this.FFinancialYearItBelongsTo = (TFinancialYear)AOwner;
            this.FJournalEntryCollection = new TJournalEntryCollection(this);
        }

        /// <returns>void</returns>
        public virtual void Dispose()
        {
            // The Disposed_ flag makes a second Dispose call do nothing; the entry collection is
            // freed before the base component is disposed, and the flag is set only after both
            // steps.
            if (!this.Disposed_)
            {
                this.FJournalEntryCollection.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <returns>int</returns>
        public int GetNoOfJournalEntries()
        {
            int Result;
            // A null collection counts as zero entries instead of throwing.
            if (this.FJournalEntryCollection != null)
            {
                Result = this.FJournalEntryCollection.Count;
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        /// <returns>int</returns>
        public int GetNoOfLedgerEntries()
        {
            TJournalEntry LJournalEntry;
            int dw, LIndex;
            // Counts ledger entries across all journal entries, starting from 0 so an empty or
            // absent collection yields 0.
            int Result = 0;
            if (this.FJournalEntryCollection != null)
            {
                int _loop_ = 0;
                // Counted loop over indices 0 to Count-1: dw starts as the last index, so an empty
                // collection gives dw = -1 and skips the loop; otherwise dw is raised to Count and
                // serves as the stop value. Example: Count 3 gives dw 2, then 3, visiting indices
                // 0, 1 and 2.
                dw = this.FJournalEntryCollection.Count - 1;
                LIndex = _loop_;
                if (dw >= LIndex)
                {
                    dw++;
                    do
                    {
                        LJournalEntry = this.FJournalEntryCollection[LIndex];
                        // A journal entry whose ledger collection is null adds nothing to the
                        // total.
                        if (LJournalEntry.LedgerEntryCollection != null)
                        {
                            Result = Result + LJournalEntry.LedgerEntryCollection.Count;
                        }
                        LIndex++;
                    } while (LIndex != dw);
                }
            }
            return Result;
        }

        /// <returns>Borland.Delphi.Currency</returns>
        public Borland.Delphi.Currency GetSumDebit()
        {
            int dw, LIndex;
            // The total is the sum of each entry's own GetSumDebit, starting from zero, so an
            // absent or empty collection gives 0.
            Borland.Delphi.Currency Result = (Borland.Delphi.Currency)0;
            if (this.FJournalEntryCollection != null)
            {
                int _loop_ = 0;
                // Same counted-loop shape as GetNoOfLedgerEntries: an empty collection skips the
                // loop body entirely.
                dw = this.FJournalEntryCollection.Count - 1;
                LIndex = _loop_;
                if (dw >= LIndex)
                {
                    dw++;
                    do
                    {
                        Result = Result + this.FJournalEntryCollection[LIndex].GetSumDebit();
                        LIndex++;
                    } while (LIndex != dw);
                }
            }
            return Result;
        }

        /// <returns>Borland.Delphi.Currency</returns>
        public Borland.Delphi.Currency GetSumCredit()
        {
            int dw, LIndex;
            // Mirrors GetSumDebit, adding each entry's GetSumCredit instead; the two totals come
            // from separate passes over the collection.
            Borland.Delphi.Currency Result = (Borland.Delphi.Currency)0;
            if (this.FJournalEntryCollection != null)
            {
                int _loop_ = 0;
                dw = this.FJournalEntryCollection.Count - 1;
                LIndex = _loop_;
                if (dw >= LIndex)
                {
                    dw++;
                    do
                    {
                        Result = Result + this.FJournalEntryCollection[LIndex].GetSumCredit();
                        LIndex++;
                    } while (LIndex != dw);
                }
            }
            return Result;
        }

        /// <param name="FromId">string</param>
        /// <param name="ToId">string</param>
        /// <returns>bool</returns>
        public bool GetOrginalJournalEntryIdIntervall(out string FromId, out string ToId)
        {
            int LIndex, dw, LFromIdInt, LToIdInt;
            // With no entries the result is false and both ids stay empty strings; with at least
            // one entry both out strings are always filled, even when the result is false.
            bool Result = false;
            FromId = "";
            ToId = "";
            if (this.FJournalEntryCollection != null && this.FJournalEntryCollection.Count > 0)
            {
                // Each original id is parsed as an integer, and text that does not parse becomes
                // -1; both bounds start from the first entry, which is why the loop below begins
                // at index 1.
                LFromIdInt = SysUtils.StrToIntDef(this.FJournalEntryCollection[0].JournalEntryOriginalId, -1);
                LToIdInt = SysUtils.StrToIntDef(this.FJournalEntryCollection[0].JournalEntryOriginalId, -1);
                // With a single entry dw is 0, below the start index 1, so the loop is skipped and
                // both bounds stay at that entry's id.
                int _loop_ = 1;
                dw = this.FJournalEntryCollection.Count - 1;
                LIndex = _loop_;
                if (dw >= LIndex)
                {
                    dw++;
                    do
                    {
                        // Running minimum and maximum of the parsed ids. Example: ids "7", "3" and
                        // "12" give a lower bound of 3 and an upper bound of 12.
                        LFromIdInt = Borland.Vcl.Units.Math.Min(LFromIdInt, SysUtils.StrToIntDef(this.FJournalEntryCollection[LIndex].JournalEntryOriginalId, -1));
                        LToIdInt = Borland.Vcl.Units.Math.Max(LToIdInt, SysUtils.StrToIntDef(this.FJournalEntryCollection[LIndex].JournalEntryOriginalId, -1));
                        LIndex++;
                    } while (LIndex != dw);
                }
                // True only when the smallest parsed id is non-negative, so one unparsable or
                // negative id makes the result false. Example: ids "5", "abc", "9" give bounds -1
                // and 9, result false, FromId "-1" and ToId "9".
                Result = LFromIdInt >= 0;
                FromId = SysUtils.IntToStr(LFromIdInt);
                ToId = SysUtils.IntToStr(LToIdInt);
            }
            return Result;
        }

        /// <summary>
        /// Hidden from the property browser and read-only; it returns the journal's own collection
        /// field, the same object Dispose frees.
        /// </summary>
        [Browsable(false)]
        public SieModelJournalEntryUnit.TJournalEntryCollection JournalEntryCollection
        {
            get
            {
                return this.FJournalEntryCollection;
            }
        }
        /// <summary>
        /// Assigned only by the constructors; null when the owner-only constructor received a null
        /// owner.
        /// </summary>
        [Browsable(false)]
        public TFinancialYear FinancialYearItBelongsTo
        {
            get
            {
                return this.FFinancialYearItBelongsTo;
            }
        }
        /// <param name="Value">string</param>
        [Browsable(true)]
        public string UniqueId
        {
            // UniqueId is a plain stored string with no checks; it is separate from the integer
            // UniqueId2, which CreateWithUniqueId fills at construction.
            get
            {
                return this.FUniqueId;
            }
            set
            {
                this.FUniqueId = value;
            }
        }
        /// <param name="Value">int</param>
        [Browsable(true)]
        public int UniqueId2
        {
            get
            {
                return this.FUniqueId2;
            }
            // The setter stores any integer, including values that differ from the one given to
            // CreateWithUniqueId.
            set
            {
                this.FUniqueId2 = value;
            }
        }
        /// <param name="Value">string</param>
        [Browsable(true)]
        public string JournalId
        {
            get
            {
                return this.FJournalId;
            }
            // Stored as given, with no check against other journals of the same year.
            set
            {
                this.FJournalId = value;
            }
        }
        /// <summary>
        /// Name reads and writes pass through GetName and the virtual SetName, both of which defer
        /// to TComponentHelper.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        /// <returns>string</returns>
        public string Name
        {
            [return: TComponentName]
            get
            {
                return this.GetName();
            }
            [param: In, TComponentName]
            set
            {
                this.SetName(value);
            }
        }

        /// <summary>
        /// Virtual so a subclass can intercept renames; the explicit interface SetName below also
        /// routes here.
        /// </summary>
        protected internal virtual void SetName([In, TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <param name="NewName">string</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        /// <returns>bool</returns>
        public bool stored_Name()
        {
            // Lets TComponentHelper decide whether Name is written when the component is streamed.
            return TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// Tag is carried as a variant value held by TComponentHelper rather than by a field of
        /// this class.
        /// </summary>
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <param name="Value">object</param>
        [Variant]
        [Browsable(true)]
        public object Tag
        {
            [return: Variant]
            get
            {
                return this.GetTag();
            }
            [param: Variant]
            set
            {
                this.SetTag(value);
            }
        }

        /// <param name="Value">object</param>
        /// <returns>void</returns>
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        /// <param name="NewName">string</param>
        /// <returns>void</returns>
        protected internal void ChangeName([In, TComponentName] string NewName)
        {
            // Renames through the helper directly, without going through the virtual SetName.
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <param name="Proc">Borland.Vcl.TGetChildProc</param>
        /// <param name="Root">System.ComponentModel.Component</param>
        protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            // Child enumeration for streaming is left entirely to TComponentHelper.
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        /// <param name="Proc">Borland.Vcl.TGetChildProc</param>
        /// <param name="Root">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        /// <returns>System.ComponentModel.Component</returns>
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            // GetChildOwner and GetChildParent both defer to the helper and are reached through
            // their explicit interface twins below.
            return TComponentHelper.GetChildOwner(this);
        }

        /// <returns>System.ComponentModel.Component</returns>
        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        /// <returns>System.ComponentModel.Component</returns>
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        /// <returns>System.ComponentModel.Component</returns>
        System.ComponentModel.Component Borland.Vcl.__n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }

        /// <returns>System.MarshalByRefObject</returns>
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            // Owner as seen by the persistence layer; it comes from the helper, not from
            // FFinancialYearItBelongsTo.
            return TComponentHelper.GetOwner(this);
        }

        /// <returns>System.MarshalByRefObject</returns>
        System.MarshalByRefObject Borland.Vcl.__n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }

        /// <returns>Borland.Vcl.TComponentSite</returns>
        protected internal Borland.Vcl.TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        /// <param name="Sender">object</param>
        /// <param name="Args">System.EventArgs</param>
        /// <returns>void</returns>
        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            // Event handler that passes the disposal notice of Sender to TComponentHelper.
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            // The VCL calls Loaded after a component has been read from a stream; this class adds
            // no work of its own there.
            TComponentHelper.Loaded(this);
        }

        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.Loaded()
        {
            this.Loaded();
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <param name="Operation">Borland.Vcl.TOperation</param>
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            // Component insert and remove notifications are handled only by the helper; the
            // journal keeps no extra references that would need clearing here.
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <param name="Operation">Borland.Vcl.TOperation</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            // Forwarded to the helper; the journal itself has nothing to do here.
            TComponentHelper.PaletteCreated(this);
        }

        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.PaletteCreated()
        {
            this.PaletteCreated();
        }

        /// <param name="Reader">Borland.Vcl.TReader</param>
        protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
        {
            // Reading component state is delegated to the helper; the extra entry property comes
            // from DefineProperties above.
            TComponentHelper.ReadState(this, Reader);
        }

        /// <param name="Reader">Borland.Vcl.TReader</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.ReadState(Borland.Vcl.TReader Reader)
        {
            this.ReadState(Reader);
        }

        /// <param name="Value">bool</param>
        /// <returns>void</returns>
        protected internal void SetAncestor(bool Value)
        {
            // SetAncestor, SetDesigning, SetInline and SetDesignInstance only pass their flags on
            // to the helper.
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <param name="Value">bool</param>
        /// <param name="SetChildren">bool</param>
        /// <returns>void</returns>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            // SetChildren defaults to true, so by default the designing flag is applied to
            // children as well.
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        /// <param name="Value">bool</param>
        /// <returns>void</returns>
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        /// <param name="Value">bool</param>
        /// <returns>void</returns>
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        /// <param name="Child">System.ComponentModel.Component</param>
        /// <param name="Order">int</param>
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            // Reordering of child components is left to the helper.
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        /// <param name="Child">System.ComponentModel.Component</param>
        /// <param name="Order">int</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.SetChildOrder(System.ComponentModel.Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            // Updating and Updated form a pair around a change and both defer to the helper.
            TComponentHelper.Updating(this);
        }

        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.Updated()
        {
            this.Updated();
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <param name="CurName">string</param>
        /// <param name="NewName">string</param>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
        {
            // Rename validation is performed by the helper; the journal adds no rules of its own.
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <param name="CurName">string</param>
        /// <param name="NewName">string</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            // ValidateContainer and ValidateInsert defer to the helper with no extra checks.
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.ValidateInsert(System.ComponentModel.Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        /// <param name="Writer">Borland.Vcl.TWriter</param>
        protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
        {
            // Writing component state mirrors ReadState and also goes through the helper.
            TComponentHelper.WriteState(this, Writer);
        }

        /// <param name="Writer">Borland.Vcl.TWriter</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n540d45434920155a96117943.WriteState(Borland.Vcl.TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <returns>void</returns>
        public void DestroyComponents()
        {
            // Destroys owned components through the helper; the entry collection is released
            // separately in Dispose.
            TComponentHelper.DestroyComponents(this);
        }

        /// <returns>void</returns>
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        /// <param name="Action">Borland.Vcl.TBasicAction</param>
        /// <returns>bool</returns>
        public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
        {
            // Action execution and update are decided by the helper.
            return TComponentHelper.ExecuteAction(this, Action);
        }

        /// <param name="AName">string</param>
        /// <returns>System.ComponentModel.Component</returns>
        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            // Looks up an owned component by name through the helper.
            return TComponentHelper.FindComponent(this, AName);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            // FreeNotification and RemoveFreeNotification register and unregister AComponent
            // through the helper.
            TComponentHelper.FreeNotification(this, AComponent);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        /// <returns>Borland.Vcl.TComponentEnumerator</returns>
        public Borland.Vcl.TComponentEnumerator GetEnumerator()
        {
            // Enumerates components through the enumerator the helper supplies.
            return TComponentHelper.GetEnumerator(this);
        }

        /// <returns>System.ComponentModel.Component</returns>
        public virtual System.ComponentModel.Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        /// <returns>string</returns>
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        /// <returns>bool</returns>
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            // InsertComponent and RemoveComponent change the owned-component list through the
            // helper.
            TComponentHelper.InsertComponent(this, AComponent);
        }

        /// <param name="AComponent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        /// <param name="Value">System.ComponentModel.Component</param>
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
            // Parent changes go through the helper; they do not change FFinancialYearItBelongsTo.
            TComponentHelper.SetParentComponent(this, Value);
        }

        /// <param name="IsSubComponent">bool</param>
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        /// <param name="Action">Borland.Vcl.TBasicAction</param>
        /// <returns>bool</returns>
        public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        /// <param name="I">object</param>
        /// <returns>bool</returns>
        public bool IsImplementorOf([In, Borland.Delphi.IInterface] object I)
        {
            // Interface bookkeeping in IsImplementorOf and ReferenceInterface is left to the
            // helper.
            return TComponentHelper.IsImplementorOf(this, I);
        }

        /// <param name="I">object</param>
        /// <param name="Operation">Borland.Vcl.TOperation</param>
        /// <returns>bool</returns>
        public bool ReferenceInterface([In, Borland.Delphi.IInterface] object I, Borland.Vcl.TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <param name="Instance">System.ComponentModel.Component</param>
        /// <param name="NewName">string</param>
        /// <returns>void</returns>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
        {
            // Static helpers that act on any component, not only on a journal.
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        /// <param name="Instance">System.ComponentModel.Component</param>
        /// <param name="Parent">System.ComponentModel.Component</param>
        /// <returns>void</returns>
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <param name="Dest">System.MarshalByRefObject</param>
        /// <returns>void</returns>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            // Copying to or from another persistent object uses TPersistentHelper; the journal
            // adds no field-by-field copy of its own.
            TPersistentHelper.AssignTo(this, Dest);
        }

        /// <param name="Dest">System.MarshalByRefObject</param>
        /// <returns>void</returns>
        void Borland.Vcl.__n55dcf512b8b3d981086a5e3e.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        /// <param name="Source">System.MarshalByRefObject</param>
        /// <returns>void</returns>
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        /// <returns>Borland.Vcl.IDesignerNotify</returns>
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            // The root designer is looked up through TPersistentHelper.
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <returns>void</returns>
        public void Free()
        {
            // Free goes through TObjectHelper; the journal's own clean-up of the entry collection
            // is in Dispose.
            TObjectHelper.Free(this);
        }

        /// <returns>Borland.Delphi.__na21253d601aa31a4612b438b</returns>
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            // Returns the class reference for this instance through TObjectHelper.
            return TObjectHelper.ClassType(this);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <returns>string</returns>
        [TMethodAttribute(4u)]
        public static string ClassName(r Self)
        {
            // Class-level queries such as this one take an r class reference instead of an
            // instance and are answered by TObjectHelper.
            return TObjectHelper.ClassName(Self);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <param name="Name">string</param>
        /// <returns>bool</returns>
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(r Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <returns>Borland.Delphi.__na21253d601aa31a4612b438b</returns>
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(r Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <returns>System.Type</returns>
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(r Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <param name="AClass">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <returns>bool</returns>
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(r Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <param name="AName">string</param>
        /// <returns>System.Reflection.MemberInfo</returns>
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(r Self, [In] string AName)
        {
            // MethodAddress and MethodName map between a method name and its reflection member
            // through TObjectHelper.
            return TObjectHelper.MethodAddress(Self, AName);
        }

        /// <param name="Self">Borland.Delphi.__na21253d601aa31a4612b438b</param>
        /// <param name="ACode">System.Reflection.MemberInfo</param>
        /// <returns>string</returns>
        [TMethodAttribute(4u)]
        public static string MethodName(r Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <param name="AName">string</param>
        /// <returns>object</returns>
        public object FieldAddress([In] string AName)
        {
            // Finds a field by name through TObjectHelper.
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <param name="Message">object</param>
        /// <returns>void</returns>
        public void Dispatch(ref object Message)
        {
            // Message dispatch is left to TObjectHelper; Message is passed by reference so it can
            // be changed there.
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TJournal()
        {
            // Forces the class constructor of the SieModelPart2Unit unit type to run before
            // TJournal is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class r : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public r()
            {
                // Binds this class reference to TJournal through its type handle.
                this.FInstanceTypeHandle = typeof(TJournal).TypeHandle;
            }

            static r()
            {
                jt = new TJournal.r();
                // Runs the TJournal class constructor as well, which in turn runs the unit's class
                // constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TJournal).TypeHandle);
            }

            /// <param name="AOwner">System.ComponentModel.Component</param>
            /// <returns>object</returns>
            public virtual object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                // Factory through the owner-only constructor, so code that holds an r can build a
                // journal and gets it back typed as object.
                return new TJournal(AOwner);
            }

            /// <param name="AOwner">System.ComponentModel.Component</param>
            /// <param name="AUniqueId2">int</param>
            /// <param name="cr">SieModelPart2Unit.TJournal.cr</param>
            /// <returns>object</returns>
            public virtual object __n4fd3c52c490aa2c3b917b198(System.ComponentModel.Component AOwner, int AUniqueId2, [In, DefaultParameterValue(TJournal.cr.Default)] TJournal.cr cr)
            {
                // Factory through CreateWithUniqueId, passing the id and cr straight through; cr
                // defaults to Default as in the constructor.
                return new TJournal(AOwner, AUniqueId2, cr);
            }

            /// <param name="Register">bool</param>
            /// <param name="ClassID">string</param>
            /// <param name="ProgID">string</param>
            /// <returns>void</returns>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                // Registry updates for the class reference are delegated to TComponentHelper.
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
