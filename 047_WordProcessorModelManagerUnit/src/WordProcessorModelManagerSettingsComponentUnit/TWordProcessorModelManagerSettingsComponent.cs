/*
 * Wraps one word-processor model manager settings object in a component that can be placed and
 * configured at design time. The constructor creates the settings object, and Dispose frees it.
 * Every settings property and handler event on the component reads or writes straight through to
 * it via internal Get/Set pairs. UpdateSettings pushes that whole state into another settings
 * object. The nested ag class serves as the component's class reference and factory. The remaining
 * members forward component, persistence and object services to helper classes, and each explicit
 * interface member calls a protected virtual method so that subclass overrides are the ones
 * reached.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using WordProcessorModelManagerSettingsUnit;
using WordProcessorTypes;

namespace WordProcessorModelManagerSettingsComponentUnit
{
    [TUnitNameAttribute("WordProcessorModelManagerSettingsComponentUnit")]
    public partial class TWordProcessorModelManagerSettingsComponent : Component, IDisposable, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class ag : __na21253d601aa31a4612b438b
        {
            
            /// <summary>
            /// Each ag instance records the component type's handle in FInstanceTypeHandle, which
            /// ties this class reference to TWordProcessorModelManagerSettingsComponent rather than
            /// to its base class.
            /// </summary>
            public ag()
            {
                FInstanceTypeHandle = typeof(TWordProcessorModelManagerSettingsComponent).TypeHandle;
            }
            /// <summary>
            /// Runs once per process before ag is first used.
            /// </summary>
            static ag()
            {
                // Stores a single ag instance in cu, so the class reference exists before any
                // component is built through it.
                cu = new ag();
                // Forces the component type's own static constructor to run now. That in turn runs
                // the unit's class constructor, so the unit is initialised whenever the class
                // reference is.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWordProcessorModelManagerSettingsComponent).TypeHandle);
            }
            
            /// <summary>
            /// Factory used through the class reference: it builds a new component for the given
            /// owner, so code holding only ag can create instances without naming the concrete
            /// type.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(Component AOwner)
            {
                return new TWordProcessorModelManagerSettingsComponent(AOwner);
            }
            
            /// <summary>
            /// Hands the registration or unregistration for the given class and program IDs to
            /// TComponentHelper. The Register flag selects which of the two is done.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In]string ClassID, [In]string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        /// <summary>
        /// The internal getters below back the public properties and all read from FSettings.
        /// Because FSettings is assigned in the constructor and only freed in Dispose, calling any
        /// of them after Dispose reaches a freed object.
        /// </summary>
        internal string GetDefaultSavePath()
        {
            return FSettings.DefaultSavePath;
        }

        /// <summary>
        /// Returns the live list held by FSettings, not a copy, so a caller that edits the returned
        /// list changes the stored settings directly.
        /// </summary>
        internal TStringList GetPageNumber()
        {
            return FSettings.PageNumber;
        }

        internal bool GetRunCompiler()
        {
            return FSettings.RunCompiler;
        }

        internal TStringList GetTextLogo()
        {
            return FSettings.TextLogo;
        }

        internal TStringList GetTitle()
        {
            return FSettings.Title;
        }

        /// <summary>
        /// Scalar setters replace the value in FSettings outright. A string path or a bool needs no
        /// ownership handling.
        /// </summary>
        internal void SetDefaultSavePath([In]string Value)
        {
            FSettings.DefaultSavePath = Value;
        }

        /// <summary>
        /// Assign is used instead of replacing the field, so FSettings keeps the same list object
        /// and any earlier reference to it stays valid. The caller still owns the list it passed
        /// in.
        /// </summary>
        internal void SetPageNumber([In]TStringList Value)
        {
            FSettings.PageNumber.Assign(Value);
        }

        internal void SetRunCompiler([In]bool Value)
        {
            FSettings.RunCompiler = Value;
        }

        internal void SetTextLogo([In]TStringList Value)
        {
            FSettings.TextLogo.Assign(Value);
        }

        internal void SetTitle([In]TStringList Value)
        {
            FSettings.Title.Assign(Value);
        }

        /// <summary>
        /// The handler accessors keep no delegate on the component itself. The single stored
        /// handler lives in FSettings, so the component and its settings object can never disagree
        /// about which handler is set.
        /// </summary>
        internal TSetAnythingChanged GetOnSetAnythingChanged()
        {
            return FSettings.get_OnSetAnythingChanged();
        }

        internal void SetOnSetAnythingChanged([In]TSetAnythingChanged Value)
        {
            FSettings.set_OnSetAnythingChanged(Value);
        }

        /// <summary>
        /// HighEditUsage is a plain value from WordProcessorTypes and is stored in FSettings
        /// unchanged.
        /// </summary>
        internal WordProcessorTypes.THighEditUsage GetHighEditUsage()
        {
            return FSettings.HighEditUsage;
        }

        internal void SetHighEditUsage([In]WordProcessorTypes.THighEditUsage Value)
        {
            FSettings.HighEditUsage = Value;
        }

        /// <summary>
        /// The model created and deleted handlers follow the same pass-through pattern: the getters
        /// read the slot in FSettings and the setters overwrite it.
        /// </summary>
        internal TOnModelCreated GetOnModelCreated()
        {
            return FSettings.get_OnModelCreated();
        }

        internal TOnModelDeleted GetOnModelDeleted()
        {
            return FSettings.get_OnModelDeleted();
        }

        internal void SetOnModelCreated([In]TOnModelCreated Value)
        {
            FSettings.set_OnModelCreated(Value);
        }

        internal void SetOnModelDeleted([In]TOnModelDeleted Value)
        {
            FSettings.set_OnModelDeleted(Value);
        }

        /// <summary>
        /// The read-extended-data and ok-to-write handlers are likewise held only in FSettings.
        /// </summary>
        internal TOnReadExtendedData GetOnReadExtendedData()
        {
            return FSettings.get_OnReadExtendedData();
        }

        internal void SetOnReadExtendedData([In]TOnReadExtendedData Value)
        {
            FSettings.set_OnReadExtendedData(Value);
        }

        internal TOnOkToWrite GetOnOkToWrite()
        {
            return FSettings.get_OnOkToWrite();
        }

        internal void SetOnOkToWrite([In]TOnOkToWrite Value)
        {
            FSettings.set_OnOkToWrite(Value);
        }

        /// <summary>
        /// The check-compilation-needed, set-do-not-compile and get-do-not-compile handlers
        /// complete the set of pass-through slots. The public synchronized accessors further down
        /// wrap all of them.
        /// </summary>
        internal TOnCheckCompilationNeeded GetOnCheckCompilationNeeded()
        {
            return FSettings.get_OnCheckCompilationNeeded();
        }

        internal void SetOnCheckCompilationNeeded([In]TOnCheckCompilationNeeded Value)
        {
            FSettings.set_OnCheckCompilationNeeded(Value);
        }

        internal TOnSetDoNotCompile GetOnSetDoNotCompile()
        {
            return FSettings.get_OnSetDoNotCompile();
        }

        internal void SetOnSetDoNotCompile([In]TOnSetDoNotCompile Value)
        {
            FSettings.set_OnSetDoNotCompile(Value);
        }

        internal TOnGetDoNotCompile GetOnGetDoNotCompile()
        {
            return FSettings.get_OnGetDoNotCompile();
        }

        internal void SetOnGetDoNotCompile([In]TOnGetDoNotCompile Value)
        {
            FSettings.set_OnGetDoNotCompile(Value);
        }

        /// <summary>
        /// Calls base() first and then TComponentHelper.Create to attach the owner. Only after that
        /// is the settings object created, so FSettings is non-null for the component's whole life
        /// until Dispose.
        /// </summary>
        public TWordProcessorModelManagerSettingsComponent(Component AOwner): base()
        {
            // Registers this component with AOwner through the helper. What happens for a null
            // owner is decided there.
            TComponentHelper.Create(this, AOwner);
            // This is the only place FSettings is assigned. Every property, event and
            // UpdateSettings depends on it.
            FSettings = new WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings();
        }
        
        /// <summary>
        /// Frees the owned settings object and then disposes the base component. Disposed_ turns
        /// repeated calls into no-ops, so FSettings is freed at most once.
        /// </summary>
        public virtual void Dispose()
        {
            // Without this guard a second Dispose would free FSettings again.
            if ( !Disposed_ )
            {
                // FSettings is freed before base.Dispose, while the component itself is still
                // fully alive.
                TObjectHelper.Free(FSettings);
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Copies this component's full configuration into Destination. Destination must be
        /// non-null, and its list properties must already exist, because Assign is called on them.
        /// </summary>
        public void UpdateSettings(TWordProcessorModelManagerSettings Destination)
        {
            // The three lists are filled through Assign, so Destination keeps its own list objects
            // and only their contents are replaced.
            Destination.TextLogo.Assign(TextLogo);
            Destination.PageNumber.Assign(PageNumber);
            Destination.Title.Assign(Title);
            // The path, the flag and the usage value are simple assignments.
            Destination.DefaultSavePath = DefaultSavePath;
            Destination.RunCompiler = RunCompiler;
            // Handlers are copied by reference, so afterwards Destination and this component's
            // FSettings point at the same delegates. Passing null clears the handler in
            // Destination.
            Destination.set_OnSetAnythingChanged(get_OnSetAnythingChanged());
            Destination.HighEditUsage = HighEditUsage;
            Destination.set_OnModelCreated(get_OnModelCreated());
            Destination.set_OnModelDeleted(get_OnModelDeleted());
            Destination.set_OnReadExtendedData(get_OnReadExtendedData());
            Destination.set_OnOkToWrite(get_OnOkToWrite());
            Destination.set_OnCheckCompilationNeeded(get_OnCheckCompilationNeeded());
            Destination.set_OnSetDoNotCompile(get_OnSetDoNotCompile());
            Destination.set_OnGetDoNotCompile(get_OnGetDoNotCompile());
            Destination.set_OnCheckCompilationNeeded(get_OnCheckCompilationNeeded());
        }
        
        /// <summary>
        /// Synchronized locks on this instance, so reads and writes of the handler from different
        /// threads are serialized per component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TSetAnythingChanged get_OnSetAnythingChanged()
        {
            return GetOnSetAnythingChanged();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnSetAnythingChanged([In]TSetAnythingChanged Value)
        {
            SetOnSetAnythingChanged(Value);
        }
        
        /// <summary>
        /// A single-slot event: add stores the new handler in place of any existing one rather than
        /// combining them. It is hidden from the object inspector by Browsable(false).
        /// </summary>
        [Browsable(false)]
        public event TSetAnythingChanged OnSetAnythingChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // For example, if handler A is set and B is then added, only B remains, and A is
                // no longer called.
                set_OnSetAnythingChanged(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Clears the slot only when the delegate being removed equals the one stored,
                // using delegate equality. Continuing the example, removing A after B was added
                // leaves B in place.
                if (get_OnSetAnythingChanged() == value) set_OnSetAnythingChanged(null);
            }
        }
        
        /// <summary>
        /// A published list property. The getter exposes the live list in FSettings, and the setter
        /// copies contents through Assign. Assigning null is passed on to Assign as is.
        /// </summary>
        [Browsable(true)]
        public TStringList TextLogo
        {
            get
            {
                return GetTextLogo();
            }
            [param: In]
            set
            {
                SetTextLogo(value);
            }
        }
        
        [Browsable(true)]
        public TStringList PageNumber
        {
            get
            {
                return GetPageNumber();
            }
            [param: In]
            set
            {
                SetPageNumber(value);
            }
        }
        
        [Browsable(true)]
        public TStringList Title
        {
            get
            {
                return GetTitle();
            }
            [param: In]
            set
            {
                SetTitle(value);
            }
        }
        
        /// <summary>
        /// A published string and a published bool, each stored directly in FSettings.
        /// </summary>
        [Browsable(true)]
        public string DefaultSavePath
        {
            get
            {
                return GetDefaultSavePath();
            }
            [param: In]
            set
            {
                SetDefaultSavePath(value);
            }
        }
        
        [Browsable(true)]
        public bool RunCompiler
        {
            get
            {
                return GetRunCompiler();
            }
            [param: In]
            set
            {
                SetRunCompiler(value);
            }
        }
        
        /// <summary>
        /// A published value from WordProcessorTypes that passes straight through to FSettings.
        /// </summary>
        [Browsable(true)]
        public WordProcessorTypes.THighEditUsage HighEditUsage
        {
            get
            {
                return GetHighEditUsage();
            }
            [param: In]
            set
            {
                SetHighEditUsage(value);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnModelCreated get_OnModelCreated()
        {
            return GetOnModelCreated();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnModelCreated([In]TOnModelCreated Value)
        {
            SetOnModelCreated(Value);
        }
        
        /// <summary>
        /// Works like OnSetAnythingChanged: there is one handler slot, add replaces it, and remove
        /// clears it only on a match. Unlike that event it has no Browsable(false) attribute.
        /// </summary>
        public event TOnModelCreated OnModelCreated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnModelCreated(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler that is not the current one leaves the slot untouched.
                if (get_OnModelCreated() == value) set_OnModelCreated(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnModelDeleted get_OnModelDeleted()
        {
            return GetOnModelDeleted();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnModelDeleted([In]TOnModelDeleted Value)
        {
            SetOnModelDeleted(Value);
        }
        
        public event TOnModelDeleted OnModelDeleted
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnModelDeleted(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnModelDeleted() == value) set_OnModelDeleted(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnReadExtendedData get_OnReadExtendedData()
        {
            return GetOnReadExtendedData();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnReadExtendedData([In]TOnReadExtendedData Value)
        {
            SetOnReadExtendedData(Value);
        }
        
        public event TOnReadExtendedData OnReadExtendedData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnReadExtendedData(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnReadExtendedData() == value) set_OnReadExtendedData(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnOkToWrite get_OnOkToWrite()
        {
            return GetOnOkToWrite();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnOkToWrite([In]TOnOkToWrite Value)
        {
            SetOnOkToWrite(Value);
        }
        
        /// <summary>
        /// The ok-to-write event uses the same replace-on-add and clear-on-matching-remove rule as
        /// the other handler events.
        /// </summary>
        public event TOnOkToWrite OnOkToWrite
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnOkToWrite(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnOkToWrite() == value) set_OnOkToWrite(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnCheckCompilationNeeded get_OnCheckCompilationNeeded()
        {
            return GetOnCheckCompilationNeeded();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCheckCompilationNeeded([In]TOnCheckCompilationNeeded Value)
        {
            SetOnCheckCompilationNeeded(Value);
        }
        
        /// <summary>
        /// Same single-slot rule for the check-compilation-needed handler.
        /// </summary>
        public event TOnCheckCompilationNeeded OnCheckCompilationNeeded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnCheckCompilationNeeded(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnCheckCompilationNeeded() == value) set_OnCheckCompilationNeeded(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnSetDoNotCompile get_OnSetDoNotCompile()
        {
            return GetOnSetDoNotCompile();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnSetDoNotCompile([In]TOnSetDoNotCompile Value)
        {
            SetOnSetDoNotCompile(Value);
        }
        
        public event TOnSetDoNotCompile OnSetDoNotCompile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnSetDoNotCompile(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnSetDoNotCompile() == value) set_OnSetDoNotCompile(null);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnGetDoNotCompile get_OnGetDoNotCompile()
        {
            return GetOnGetDoNotCompile();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetDoNotCompile([In]TOnGetDoNotCompile Value)
        {
            SetOnGetDoNotCompile(Value);
        }
        
        /// <summary>
        /// This is the last of the single-slot events. Each of them stores exactly one handler in
        /// FSettings.
        /// </summary>
        public event TOnGetDoNotCompile OnGetDoNotCompile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetDoNotCompile(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnGetDoNotCompile() == value) set_OnGetDoNotCompile(null);
            }
        }
        
        /// <summary>
        /// The name is read through TComponentHelper, not from FSettings. Name and Tag belong to
        /// the component, not to the settings.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }
        
        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }
        
        protected internal virtual void SetName([In][TComponentName]string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }
        
        /// <summary>
        /// This explicit interface member forwards to the protected virtual SetName, so a subclass
        /// that overrides SetName also receives renames made through the interface.
        /// </summary>
        void __n540d45434920155a96117943.SetName(string NewName)
        {
           SetName(NewName);
        }
        public void set_Name([In][TComponentName]string NewName)
        {
            SetName(NewName);
        }
        
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }
        
        /// <summary>
        /// Tag is kept as a variant object through the helper. The component places no rule on its
        /// value.
        /// </summary>
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }
        
        /// <summary>
        /// Published so that Tag can be set in the designer and stored with the form, beside the
        /// settings properties.
        /// </summary>
        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get
            {
                return GetTag();
            }
            [param: Variant]
            set
            {
                SetTag(value);
            }
        }
        
        protected internal void SetTag([Variant]object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }
        
        protected internal void ChangeName([In][TComponentName]string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }
        
        /// <summary>
        /// Lets the helper add extra stored data when the component is streamed. A subclass can
        /// override this to add its own.
        /// </summary>
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        
        /// <summary>
        /// Every explicit interface member below forwards to its protected virtual twin. This keeps
        /// one point for overrides, whichever way the call arrives.
        /// </summary>
        void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
        {
           DefineProperties(Filer);
        }
        /// <summary>
        /// Child enumeration, child owner and child parent are all decided by TComponentHelper.
        /// This component keeps no child list of its own.
        /// </summary>
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root)
        {
           GetChildren(Proc, Root);
        }
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        
        Component __n540d45434920155a96117943.GetChildOwner()
        {
            return GetChildOwner();
        }
        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        
        Component __n540d45434920155a96117943.GetChildParent()
        {
            return GetChildParent();
        }
        /// <summary>
        /// Returns the owner as seen by the persistence interface, using the helper's record of the
        /// owner passed to the constructor.
        /// </summary>
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return GetOwner();
        }
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }
        
        protected internal void HandleDisposed(object Sender, System.EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        /// <summary>
        /// Runs after the component has been read from a stream. The settings values are already in
        /// FSettings by this point, because the property setters write through as they are read.
        /// </summary>
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }
        
        void __n540d45434920155a96117943.Loaded()
        {
           Loaded();
        }
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        
        void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
        {
           Notification(AComponent, Operation);
        }
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        
        void __n540d45434920155a96117943.PaletteCreated()
        {
           PaletteCreated();
        }
        /// <summary>
        /// Streaming in goes through the helper. Each published property it sets ends up in
        /// FSettings by way of the setters above.
        /// </summary>
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }
        
        void __n540d45434920155a96117943.ReadState(TReader Reader)
        {
           ReadState(Reader);
        }
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }
        
        /// <summary>
        /// SetChildren defaults to true for callers that honour DefaultParameterValue, so the
        /// design flag is passed on to children unless the caller says otherwise.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }
        
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        
        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
        {
           SetChildOrder(Child, Order);
        }
        /// <summary>
        /// Updating and Updated bracket a change made by the helper framework, and both forward to
        /// TComponentHelper.
        /// </summary>
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }
        
        void __n540d45434920155a96117943.Updating()
        {
           Updating();
        }
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        
        void __n540d45434920155a96117943.Updated()
        {
           Updated();
        }
        /// <summary>
        /// Rename and insertion checks are delegated to the helper, and any exceptions they raise
        /// pass to the caller unchanged.
        /// </summary>
        protected internal virtual void ValidateRename(Component AComponent, [In]string CurName, [In]string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
        {
           ValidateRename(AComponent, CurName, NewName);
        }
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void __n540d45434920155a96117943.ValidateContainer(Component AComponent)
        {
           ValidateContainer(AComponent);
        }
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void __n540d45434920155a96117943.ValidateInsert(Component AComponent)
        {
           ValidateInsert(AComponent);
        }
        /// <summary>
        /// Streaming out goes through the helper, which reads the published properties. The lists
        /// and scalars are therefore taken from FSettings.
        /// </summary>
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }
        
        void __n540d45434920155a96117943.WriteState(TWriter Writer)
        {
           WriteState(Writer);
        }
        /// <summary>
        /// Public component services below forward unchanged to TComponentHelper with this
        /// component as the subject.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }
        
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }
        
        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }
        
        /// <summary>
        /// The lookup is by name among the components this one owns, and is done by the helper.
        /// </summary>
        public Component FindComponent([In]string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }
        
        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }
        
        public virtual Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }
        
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }
        
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }
        
        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }
        
        public bool IsImplementorOf([In][IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }
        
        public bool ReferenceInterface([In][IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        public static void ChangeComponentName(Component Instance, [In]string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        /// <summary>
        /// AssignTo and Assign use TPersistentHelper. They do not copy FSettings themselves;
        /// UpdateSettings is the member that copies settings state.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
           AssignTo(Dest);
        }
        /// <summary>
        /// Because Assign is virtual, a subclass can take over copying from another object.
        /// </summary>
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }
        
        /// <summary>
        /// Free goes through TObjectHelper. Dispose is where FSettings is released.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// Returns the class reference for this instance as the __na21253d601aa31a4612b438b type
        /// that ag derives from.
        /// </summary>
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// The static class-level queries take an ag class reference as Self instead of an
        /// instance, so they can be called without creating a component.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(ag Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(ag Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(ag Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        
        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(ag Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(ag Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ag Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        
        [TMethodAttribute(4u)]
        public static string MethodName(ag Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        
        /// <summary>
        /// FieldAddress and Dispatch forward name-based field lookup and message dispatch to
        /// TObjectHelper.
        /// </summary>
        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Running the unit's class constructor here means the unit's initialisation is done before
        /// this component type is first used. The ag static constructor triggers this too.
        /// </summary>
        static TWordProcessorModelManagerSettingsComponent()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsComponentUnit.Units.WordProcessorModelManagerSettingsComponentUnit).TypeHandle);
        }
    }
}
