/*
 * Holds the settings for one view: ten boolean flags, a page index, a TQueryOverviewComponent
 * field and twenty-five callback slots. An instance can be copied wholesale into another. Clone
 * creates a fresh instance, then Assign overwrites each field declared in this file from the
 * source, so constructor defaults never survive a clone. Flags and the page index go through plain
 * properties. Each callback slot has a synchronized get_/set_ pair and an event whose add replaces
 * the stored handler instead of chaining to it. The remaining members pass this instance, or a
 * Self argument, on to TObjectHelper and return its result.
 */
namespace DelfViewOptionsUnit {
    using Borland.Delphi;
    using QueryOverviewComponentUnit;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TUnitNameAttribute("DelfViewOptionsUnit")]
    public partial class TDelfViewOptions {
        
        internal bool FModalView;
        
        internal bool FPrintView;
        
        /// <summary>
        /// This is the only boolean the constructor sets to true. Every other flag starts out
        /// false, because the runtime zero-initialises fields.
        /// </summary>
        internal bool FUseEnter;
        
        /// <summary>
        /// Assign and Clone copy this field's value as it stands. If TQueryOverviewComponent is a
        /// reference type, the source and the copy then point at the same component.
        /// </summary>
        internal TQueryOverviewComponent FQueryOverviewComponent;
        
        internal bool FWysiwyg;
        
        internal bool FShowBorder;
        
        internal bool FDoNotSelect;
        
        internal bool FFocusOldModalField;
        
        internal bool FFocusDefaultButton;
        
        internal bool FAutoTabStop;
        
        internal bool FExtendedSru;
        
        /// <summary>
        /// This and the following delegate fields each hold one delegate value, or null until
        /// something is set. Code that invokes a slot therefore has to check for null first.
        /// </summary>
        internal TDelfMessageProc FOnDelfMessageProc;
        
        internal TOkToDeleteEndlessRow FOnOkToDeleteEndlessRow;
        
        internal TPreProcPage FOnPreProcPage;
        
        internal TPostProcPage FOnPostProcPage;
        
        internal TPreSelectPage FOnPreSelectPage;
        
        internal TPostSelectPage FOnPostSelectPage;
        
        internal TPreProcessModule FOnPreProcessModule;
        
        internal TPostProcessModule FOnPostProcessModule;
        
        internal TProcessField FOnProcessField;
        
        internal TFocusField FOnFocusField;
        
        internal TGetAllowedEnclConInputChars FOnGetAllowedEnclConInputChars;
        
        internal TGetPageTitle FOnGetPageTitle;
        
        internal TGetEnclosureConnectionStr FOnGetEnclosureConnectionStr;
        
        internal TSetEnclosureConnectionStr FOnSetEnclosureConnectionStr;
        
        internal TGetEnclosureStr FOnGetEnclosureStr;
        
        internal TSetEnclosureStr FOnSetEnclosureStr;
        
        internal TGetEnclosureDescription FOnGetEnclosureDescription;
        
        /// <summary>
        /// The constructor sets this to 1. Nothing in this file limits its range.
        /// </summary>
        internal int FPageIndex;
        
        internal TProcessButton FOnProcessButton;
        
        internal TGetFormReadOnly FOnGetFormReadOnly;
        
        internal TGetPageLocked FOnGetPageLocked;
        
        /// <summary>
        /// Unlike its neighbours, this field has no On prefix in its name. Its accessors
        /// get_OnLeftButtonDoubleClicked, set_OnLeftButtonDoubleClicked and the event
        /// OnLeftButtonDoubleClicked still read and write it, so search for this name when tracing
        /// them.
        /// </summary>
        internal TLeftButtonDoubleClicked FLeftButtonDoubleClicked;
        
        internal TRightButtonClicked FOnRightButtonClicked;
        
        internal TFieldHint FOnFieldHint;
        
        internal TCreateFEDelfViewBridge FOnCreateFEDelfViewBridge;
        
        internal TEndlessHeaderClicked FOnEndlessHeaderClicked;
        
        /// <summary>
        /// Only these two fields get non-default values here. All flags start false, every callback
        /// starts null, and the component field starts at its type's default.
        /// </summary>
        public TDelfViewOptions() {
            this.FUseEnter = true;
            this.FPageIndex = 1;
        }
        
        /// <summary>
        /// Produces an independent options object with the same settings as this one. After the
        /// call, changing a flag or replacing a handler on either object leaves the other
        /// unchanged.
        /// </summary>
        public TDelfViewOptions Clone() {
            TDelfViewOptions Result = new TDelfViewOptions();
            // Assign overwrites every field, including the two the constructor just set. For
            // example, a source with UseEnter false and PageIndex 3 yields a clone with false and
            // 3, not the defaults true and 1.
            Result.Assign(this);
            return Result;
        }
        
        /// <summary>
        /// Copies straight from Source's backing fields and never calls the synchronized accessors,
        /// so it takes no lock on either object. A null Source throws NullReferenceException on the
        /// first read. Passing this object itself leaves every field unchanged.
        /// </summary>
        public void Assign(TDelfViewOptions Source) {
            this.FModalView = Source.FModalView;
            this.FPrintView = Source.FPrintView;
            this.FUseEnter = Source.FUseEnter;
            // Delegates are reference types, so each callback is copied as a reference and both
            // objects end up sharing the same handler instances. Because delegates are immutable,
            // a later add or set_ on one object swaps only that object's slot and leaves the
            // other's alone.
            this.FQueryOverviewComponent = Source.FQueryOverviewComponent;
            this.FWysiwyg = Source.FWysiwyg;
            this.FShowBorder = Source.FShowBorder;
            this.FDoNotSelect = Source.FDoNotSelect;
            this.FFocusOldModalField = Source.FFocusOldModalField;
            this.FFocusDefaultButton = Source.FFocusDefaultButton;
            this.FAutoTabStop = Source.FAutoTabStop;
            this.FExtendedSru = Source.FExtendedSru;
            this.FOnDelfMessageProc = Source.FOnDelfMessageProc;
            this.FOnOkToDeleteEndlessRow = Source.FOnOkToDeleteEndlessRow;
            this.FOnPreProcPage = Source.FOnPreProcPage;
            this.FOnPostProcPage = Source.FOnPostProcPage;
            this.FOnPreSelectPage = Source.FOnPreSelectPage;
            this.FOnPostSelectPage = Source.FOnPostSelectPage;
            this.FOnPreProcessModule = Source.FOnPreProcessModule;
            this.FOnPostProcessModule = Source.FOnPostProcessModule;
            this.FOnProcessField = Source.FOnProcessField;
            this.FOnFocusField = Source.FOnFocusField;
            this.FOnGetAllowedEnclConInputChars = Source.FOnGetAllowedEnclConInputChars;
            this.FOnGetPageTitle = Source.FOnGetPageTitle;
            this.FOnGetEnclosureConnectionStr = Source.FOnGetEnclosureConnectionStr;
            this.FOnSetEnclosureConnectionStr = Source.FOnSetEnclosureConnectionStr;
            this.FOnGetEnclosureStr = Source.FOnGetEnclosureStr;
            this.FOnSetEnclosureStr = Source.FOnSetEnclosureStr;
            this.FOnGetEnclosureDescription = Source.FOnGetEnclosureDescription;
            // The copy order follows the declaration order, so FPageIndex sits among the
            // callbacks. A field added to the class needs its own line here as well; otherwise a
            // clone keeps that field's constructor default.
            this.FPageIndex = Source.FPageIndex;
            this.FOnProcessButton = Source.FOnProcessButton;
            this.FOnGetFormReadOnly = Source.FOnGetFormReadOnly;
            this.FOnGetPageLocked = Source.FOnGetPageLocked;
            this.FLeftButtonDoubleClicked = Source.FLeftButtonDoubleClicked;
            this.FOnRightButtonClicked = Source.FOnRightButtonClicked;
            this.FOnFieldHint = Source.FOnFieldHint;
            this.FOnCreateFEDelfViewBridge = Source.FOnCreateFEDelfViewBridge;
            this.FOnEndlessHeaderClicked = Source.FOnEndlessHeaderClicked;
        }
        
        /// <summary>
        /// Browsable(false), repeated on each property and event here, hides them from a designer's
        /// property grid. These accessors are plain pass-throughs, with no validation and no change
        /// notification.
        /// </summary>
        [Browsable(false)]
        public bool ModalView {
            get {
                return this.FModalView;
            }
            set {
                this.FModalView = value;
            }
        }
        
        [Browsable(false)]
        public bool PrintView {
            get {
                return this.FPrintView;
            }
            set {
                this.FPrintView = value;
            }
        }
        
        [Browsable(false)]
        public bool UseEnter {
            get {
                return this.FUseEnter;
            }
            set {
                this.FUseEnter = value;
            }
        }
        
        [Browsable(false)]
        public TQueryOverviewComponent QueryOverviewComponent {
            get {
                return this.FQueryOverviewComponent;
            }
            set {
                this.FQueryOverviewComponent = value;
            }
        }
        
        [Browsable(false)]
        public bool Wysiwyg {
            get {
                return this.FWysiwyg;
            }
            set {
                this.FWysiwyg = value;
            }
        }
        
        [Browsable(false)]
        public bool ShowBorder {
            get {
                return this.FShowBorder;
            }
            set {
                this.FShowBorder = value;
            }
        }
        
        /// <summary>
        /// Any int is accepted, including 0 and negative values. Nothing here compares the value
        /// against a page count.
        /// </summary>
        [Browsable(false)]
        public int PageIndex {
            get {
                return this.FPageIndex;
            }
            set {
                this.FPageIndex = value;
            }
        }
        
        [Browsable(false)]
        public bool DoNotSelect {
            get {
                return this.FDoNotSelect;
            }
            set {
                this.FDoNotSelect = value;
            }
        }
        
        [Browsable(false)]
        public bool FocusOldModalField {
            get {
                return this.FFocusOldModalField;
            }
            set {
                this.FFocusOldModalField = value;
            }
        }
        
        [Browsable(false)]
        public bool FocusDefaultButton {
            get {
                return this.FFocusDefaultButton;
            }
            set {
                this.FFocusDefaultButton = value;
            }
        }
        
        [Browsable(false)]
        public bool AutoTabStop {
            get {
                return this.FAutoTabStop;
            }
            set {
                this.FAutoTabStop = value;
            }
        }
        
        [Browsable(false)]
        public bool ExtendedSru {
            get {
                return this.FExtendedSru;
            }
            set {
                this.FExtendedSru = value;
            }
        }
        
        /// <summary>
        /// For an instance method, Synchronized locks on this object for the length of the call.
        /// The setter and the event accessors take the same lock, so a read never runs in the
        /// middle of a set_, add or remove on the same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TDelfMessageProc get_OnDelfMessageProc() {
            return this.FOnDelfMessageProc;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDelfMessageProc(TDelfMessageProc Value) {
            this.FOnDelfMessageProc = Value;
        }
        
        /// <summary>
        /// The event works as a single slot, not a multicast list: add overwrites the stored
        /// delegate instead of combining it with the old one.
        /// </summary>
        [Browsable(false)]
        public event TDelfMessageProc OnDelfMessageProc {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // set_OnDelfMessageProc is synchronized on the same instance. Monitor locks are
                // re-entrant, so calling it while add already holds the lock does not deadlock.
                this.set_OnDelfMessageProc(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // The slot is cleared only when value equals the stored delegate. For example, add
                // A, then add B, then remove A leaves B in place, because A no longer matches. Add
                // A twice, then remove A once, empties the slot, because the second add replaced A
                // rather than doubling it.
                if (this.FOnDelfMessageProc == value) this.set_OnDelfMessageProc(null);
            }
        }
        
        /// <summary>
        /// Returns null until a handler is set, and again after a matching remove or set_(null). A
        /// caller that already holds the returned delegate can still invoke it after the slot is
        /// cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOkToDeleteEndlessRow get_OnOkToDeleteEndlessRow() {
            return this.FOnOkToDeleteEndlessRow;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOkToDeleteEndlessRow(TOkToDeleteEndlessRow Value) {
            this.FOnOkToDeleteEndlessRow = Value;
        }
        
        [Browsable(false)]
        public event TOkToDeleteEndlessRow OnOkToDeleteEndlessRow {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnOkToDeleteEndlessRow(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // The comparison and the clear run under one lock. Another synchronized add
                // therefore cannot place a new handler between them and have this remove wipe it
                // out.
                if (this.FOnOkToDeleteEndlessRow == value) this.set_OnOkToDeleteEndlessRow(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPreProcPage get_OnPreProcPage() {
            return this.FOnPreProcPage;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreProcPage(TPreProcPage Value) {
            this.FOnPreProcPage = Value;
        }
        
        /// <summary>
        /// Same replace-on-add behaviour as OnDelfMessageProc. Wiring two subscribers with += keeps
        /// only the one added last.
        /// </summary>
        [Browsable(false)]
        public event TPreProcPage OnPreProcPage {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnPreProcPage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Removing a delegate that does not match is a silent no-op with no exception.
                // Removing null while the slot is already null just stores null again.
                if (this.FOnPreProcPage == value) this.set_OnPreProcPage(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPostProcPage get_OnPostProcPage() {
            return this.FOnPostProcPage;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostProcPage(TPostProcPage Value) {
            this.FOnPostProcPage = Value;
        }
        
        [Browsable(false)]
        public event TPostProcPage OnPostProcPage {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnPostProcPage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate equality compares method and target. A new delegate created from the
                // same method on the same target therefore matches and clears the slot, just as
                // the original one would.
                if (this.FOnPostProcPage == value) this.set_OnPostProcPage(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPreSelectPage get_OnPreSelectPage() {
            return this.FOnPreSelectPage;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreSelectPage(TPreSelectPage Value) {
            this.FOnPreSelectPage = Value;
        }
        
        [Browsable(false)]
        public event TPreSelectPage OnPreSelectPage {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnPreSelectPage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Clearing through remove requires the caller to still hold the delegate it added,
                // or an equal one. Otherwise set_OnPreSelectPage(null) is the only way to empty
                // the slot.
                if (this.FOnPreSelectPage == value) this.set_OnPreSelectPage(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPostSelectPage get_OnPostSelectPage() {
            return this.FOnPostSelectPage;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostSelectPage(TPostSelectPage Value) {
            this.FOnPostSelectPage = Value;
        }
        
        [Browsable(false)]
        public event TPostSelectPage OnPostSelectPage {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnPostSelectPage(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.FOnPostSelectPage == value) this.set_OnPostSelectPage(null);
            }
        }
        
        /// <summary>
        /// Because the lock is this object itself, outside code that runs lock on the same instance
        /// will block this getter and every other synchronized accessor until it releases the lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPreProcessModule get_OnPreProcessModule() {
            return this.FOnPreProcessModule;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreProcessModule(TPreProcessModule Value) {
            this.FOnPreProcessModule = Value;
        }
        
        [Browsable(false)]
        public event TPreProcessModule OnPreProcessModule {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnPreProcessModule(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Same rule as the other removes: the stored delegate is cleared only on an equal
                // match, and a different delegate leaves it in place.
                if (this.FOnPreProcessModule == value) this.set_OnPreProcessModule(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPostProcessModule get_OnPostProcessModule() {
            return this.FOnPostProcessModule;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostProcessModule(TPostProcessModule Value) {
            this.FOnPostProcessModule = Value;
        }
        
        [Browsable(false)]
        public event TPostProcessModule OnPostProcessModule {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnPostProcessModule(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.FOnPostProcessModule == value) this.set_OnPostProcessModule(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TProcessField get_OnProcessField() {
            return this.FOnProcessField;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnProcessField(TProcessField Value) {
            this.FOnProcessField = Value;
        }
        
        /// <summary>
        /// get_OnProcessField and set_OnProcessField are public. Calling set_OnProcessField
        /// directly has the same effect as add here.
        /// </summary>
        [Browsable(false)]
        public event TProcessField OnProcessField {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnProcessField(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.FOnProcessField == value) this.set_OnProcessField(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFocusField get_OnFocusField() {
            return this.FOnFocusField;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFocusField(TFocusField Value) {
            this.FOnFocusField = Value;
        }
        
        [Browsable(false)]
        public event TFocusField OnFocusField {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnFocusField(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Unlike Assign, which bypasses all of them, this accessor runs under the instance
                // lock.
                if (this.FOnFocusField == value) this.set_OnFocusField(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetAllowedEnclConInputChars get_OnGetAllowedEnclConInputChars() {
            return this.FOnGetAllowedEnclConInputChars;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetAllowedEnclConInputChars(TGetAllowedEnclConInputChars Value) {
            this.FOnGetAllowedEnclConInputChars = Value;
        }
        
        [Browsable(false)]
        public event TGetAllowedEnclConInputChars OnGetAllowedEnclConInputChars {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetAllowedEnclConInputChars(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Removing with a delegate taken from another options object clears this slot only
                // when that delegate equals the one stored here. After Assign or Clone it does,
                // since both objects hold the same reference.
                if (this.FOnGetAllowedEnclConInputChars == value) this.set_OnGetAllowedEnclConInputChars(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetPageTitle get_OnGetPageTitle() {
            return this.FOnGetPageTitle;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetPageTitle(TGetPageTitle Value) {
            this.FOnGetPageTitle = Value;
        }
        
        [Browsable(false)]
        public event TGetPageTitle OnGetPageTitle {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetPageTitle(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.FOnGetPageTitle == value) this.set_OnGetPageTitle(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetEnclosureConnectionStr get_OnGetEnclosureConnectionStr() {
            return this.FOnGetEnclosureConnectionStr;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetEnclosureConnectionStr(TGetEnclosureConnectionStr Value) {
            // Clone and Assign write FOnGetEnclosureConnectionStr directly, without calling this
            // setter. Logic added here would not run when options are copied.
            this.FOnGetEnclosureConnectionStr = Value;
        }
        
        [Browsable(false)]
        public event TGetEnclosureConnectionStr OnGetEnclosureConnectionStr {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetEnclosureConnectionStr(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (this.FOnGetEnclosureConnectionStr == value) this.set_OnGetEnclosureConnectionStr(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetEnclosureConnectionStr get_OnSetEnclosureConnectionStr() {
            return this.FOnSetEnclosureConnectionStr;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSetEnclosureConnectionStr(TSetEnclosureConnectionStr Value) {
            this.FOnSetEnclosureConnectionStr = Value;
        }
        
        [Browsable(false)]
        public event TSetEnclosureConnectionStr OnSetEnclosureConnectionStr {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnSetEnclosureConnectionStr(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // A match requires equality with the currently stored value, so a handler that was
                // later replaced through set_ no longer matches.
                if (this.FOnSetEnclosureConnectionStr == value) this.set_OnSetEnclosureConnectionStr(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetEnclosureStr get_OnGetEnclosureStr() {
            return this.FOnGetEnclosureStr;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetEnclosureStr(TGetEnclosureStr Value) {
            this.FOnGetEnclosureStr = Value;
        }
        
        [Browsable(false)]
        public event TGetEnclosureStr OnGetEnclosureStr {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetEnclosureStr(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Like every remove here, this only ever writes null. It never restores a handler
                // that was stored before the current one.
                if (this.FOnGetEnclosureStr == value) this.set_OnGetEnclosureStr(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TSetEnclosureStr get_OnSetEnclosureStr() {
            return this.FOnSetEnclosureStr;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSetEnclosureStr(TSetEnclosureStr Value) {
            this.FOnSetEnclosureStr = Value;
        }
        
        [Browsable(false)]
        public event TSetEnclosureStr OnSetEnclosureStr {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnSetEnclosureStr(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // The check reads the field directly rather than through the getter. This is safe
                // because the lock is already held, and the getter would take the same lock again.
                if (this.FOnSetEnclosureStr == value) this.set_OnSetEnclosureStr(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetEnclosureDescription get_OnGetEnclosureDescription() {
            return this.FOnGetEnclosureDescription;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetEnclosureDescription(TGetEnclosureDescription Value) {
            this.FOnGetEnclosureDescription = Value;
        }
        
        [Browsable(false)]
        public event TGetEnclosureDescription OnGetEnclosureDescription {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetEnclosureDescription(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Setting null through this path and a direct set_(null) leave the same state
                // behind.
                if (this.FOnGetEnclosureDescription == value) this.set_OnGetEnclosureDescription(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TProcessButton get_OnProcessButton() {
            return this.FOnProcessButton;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnProcessButton(TProcessButton Value) {
            this.FOnProcessButton = Value;
        }
        
        [Browsable(false)]
        public event TProcessButton OnProcessButton {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnProcessButton(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Each add replaces the stored handler. Components that share one options object
                // can therefore override each other's handler, and only the last add stays active.
                if (this.FOnProcessButton == value) this.set_OnProcessButton(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetFormReadOnly get_OnGetFormReadOnly() {
            return this.FOnGetFormReadOnly;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetFormReadOnly(TGetFormReadOnly Value) {
            this.FOnGetFormReadOnly = Value;
        }
        
        [Browsable(false)]
        public event TGetFormReadOnly OnGetFormReadOnly {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetFormReadOnly(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Leaves the slot untouched unless value is equal to the handler currently stored.
                if (this.FOnGetFormReadOnly == value) this.set_OnGetFormReadOnly(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TGetPageLocked get_OnGetPageLocked() {
            return this.FOnGetPageLocked;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnGetPageLocked(TGetPageLocked Value) {
            this.FOnGetPageLocked = Value;
        }
        
        [Browsable(false)]
        public event TGetPageLocked OnGetPageLocked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnGetPageLocked(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // The whole check-and-clear sequence holds the instance lock, as in the other
                // removes.
                if (this.FOnGetPageLocked == value) this.set_OnGetPageLocked(null);
            }
        }
        
        /// <summary>
        /// The event and accessors are named OnLeftButtonDoubleClicked, but they read and write
        /// FLeftButtonDoubleClicked, declared without the On prefix.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TLeftButtonDoubleClicked get_OnLeftButtonDoubleClicked() {
            return this.FLeftButtonDoubleClicked;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnLeftButtonDoubleClicked(TLeftButtonDoubleClicked Value) {
            this.FLeftButtonDoubleClicked = Value;
        }
        
        [Browsable(false)]
        public event TLeftButtonDoubleClicked OnLeftButtonDoubleClicked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnLeftButtonDoubleClicked(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Compares against FLeftButtonDoubleClicked, the field that lacks the On prefix,
                // and clears it through the matching setter.
                if (this.FLeftButtonDoubleClicked == value) this.set_OnLeftButtonDoubleClicked(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TRightButtonClicked get_OnRightButtonClicked() {
            return this.FOnRightButtonClicked;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnRightButtonClicked(TRightButtonClicked Value) {
            this.FOnRightButtonClicked = Value;
        }
        
        [Browsable(false)]
        public event TRightButtonClicked OnRightButtonClicked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnRightButtonClicked(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // A handler stored by an earlier Assign counts as the stored value here, so
                // removing the source's delegate clears it.
                if (this.FOnRightButtonClicked == value) this.set_OnRightButtonClicked(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TFieldHint get_OnFieldHint() {
            return this.FOnFieldHint;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnFieldHint(TFieldHint Value) {
            this.FOnFieldHint = Value;
        }
        
        [Browsable(false)]
        public event TFieldHint OnFieldHint {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnFieldHint(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // After a successful remove, get_OnFieldHint returns null until the next add or
                // set_.
                if (this.FOnFieldHint == value) this.set_OnFieldHint(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TCreateFEDelfViewBridge get_OnCreateFEDelfViewBridge() {
            return this.FOnCreateFEDelfViewBridge;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCreateFEDelfViewBridge(TCreateFEDelfViewBridge Value) {
            this.FOnCreateFEDelfViewBridge = Value;
        }
        
        [Browsable(false)]
        public event TCreateFEDelfViewBridge OnCreateFEDelfViewBridge {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnCreateFEDelfViewBridge(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Removing after a fresh Clone affects only this object; the source keeps its own
                // reference to the same delegate.
                if (this.FOnCreateFEDelfViewBridge == value) this.set_OnCreateFEDelfViewBridge(null);
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TEndlessHeaderClicked get_OnEndlessHeaderClicked() {
            return this.FOnEndlessHeaderClicked;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndlessHeaderClicked(TEndlessHeaderClicked Value) {
            this.FOnEndlessHeaderClicked = Value;
        }
        
        [Browsable(false)]
        public event TEndlessHeaderClicked OnEndlessHeaderClicked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnEndlessHeaderClicked(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // This is the last of the twenty-five slot groups. All of them follow the same
                // single-slot add and equal-match remove pattern.
                if (this.FOnEndlessHeaderClicked == value) this.set_OnEndlessHeaderClicked(null);
            }
        }
        
        /// <summary>
        /// Passes this instance to TObjectHelper.Free. Nothing in this file clears fields here, so
        /// the callbacks and the component field stay set afterwards.
        /// </summary>
        public void Free() {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Each static helper from here to MethodName takes its subject as the Self parameter and
        /// reads no state of this class. It returns whatever TObjectHelper produces.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(am Self) {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(am Self, [In()] string Name) {
            // Name is passed through untouched, so any case handling or matching rule belongs to
            // TObjectHelper.ClassNameIs.
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(am Self) {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4u)]
        public static Type ClassInfo(am Self) {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(am Self, __na21253d601aa31a4612b438b AClass) {
            // AClass is handed over as received; whether the check succeeds is decided entirely by
            // TObjectHelper.InheritsFrom.
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(am Self, [In()] string AName) {
            // The result is a System.Reflection.MemberInfo, a reflection object rather than a raw
            // pointer, despite the method's name.
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4u)]
        public static string MethodName(am Self, System.Reflection.MemberInfo ACode) {
            // The reverse of MethodAddress: it takes a MemberInfo and returns the name
            // TObjectHelper reports for it.
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([In()] string AName) {
            // Returns object, with this instance and AName passed on unchanged.
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so TObjectHelper.Dispatch can replace the object the caller's
        /// variable refers to.
        /// </summary>
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TDelfViewOptions() {
            // Forces the static constructor of Units.DelfViewOptionsUnit to run before this type
            // is first used. The runtime runs that constructor at most once, so repeated triggers
            // do nothing.
            RuntimeHelpers.RunClassConstructor(typeof(Units.DelfViewOptionsUnit).TypeHandle);
        }
    }
}
