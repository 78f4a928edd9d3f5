/*
 * Wraps one TFileStorageOptions object in a component so that its file dialog settings and its
 * event handlers show up as designer properties and events, and then copies them into another
 * options object through UpdateOptions. A setting reaches FOptions through a property and an
 * internal Get/Set method. A handler takes a longer path: an event, then a synchronized get_/set_
 * method, then the same kind of internal accessor. Every other member forwards component,
 * persistence and class-query work to the Borland.Vcl and Borland.Delphi helper classes, passing
 * this (or the metaclass object) as the first argument. FOptions is created in each constructor
 * and freed in Dispose.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using FileStorageUnit;
namespace FileStorageOptionsComponentUnit
{
	[Borland.Delphi.TUnitName("FileStorageOptionsComponentUnit")]
	public partial class TFileStorageOptionsComponent : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IPersistent, Borland.Vcl.IComponent
	{
		/// <summary>
		/// Single store for every setting and handler this component exposes. Each constructor
		/// creates it, Dispose frees it, and UpdateOptions copies from it into a caller's options
		/// object.
		/// </summary>
		internal FileStorageUnit.TFileStorageOptions FOptions;
		/// <summary>
		/// Starts false and is set after the first Dispose has freed FOptions, so later Dispose
		/// calls skip the whole body.
		/// </summary>
		private bool Disposed_;
		/// <summary>
		/// The internal accessors are the only members that read or write FOptions. The public
		/// properties and the get_/set_ handler methods all route through them, so a change in how
		/// a value is kept belongs here and nowhere else.
		/// </summary>
		internal System.String GetDialogFileFilter()
		{
			return FOptions.DialogFileFilter;
		}
		
		internal void SetDialogFileFilter( System.String Value)
		{
			FOptions.DialogFileFilter = Value;
		}

		internal System.String GetDefaultFileExtention()
		{
			return FOptions.DefaultFileExtention;
		}

		internal void SetDefaultFileExtention( System.String Value)
		{
			FOptions.DefaultFileExtention = Value;
		}

		/// <summary>
		/// The two MRU flags are plain booleans passed straight to FOptions, with no check or
		/// conversion in between.
		/// </summary>
		internal bool GetAddToMRUOnSave()
		{
			return FOptions.AddToMRUOnSave;
		}

		internal void SetAddToMRUOnSave( bool Value)
		{
			FOptions.AddToMRUOnSave = Value;
		}

		internal bool GetAddToMRUOnOpen()
		{
			return FOptions.AddToMRUOnOpen;
		}

		internal void SetAddToMRUOnOpen( bool Value)
		{
			FOptions.AddToMRUOnOpen = Value;
		}

		/// <summary>
		/// Handler accessors pass the delegate through to the options object's own get_/set_
		/// methods as given, null included, so whatever rules FOptions applies to handlers apply
		/// unchanged.
		/// </summary>
		internal FileStorageUnit.TOnOkToWriteEvent GetOnOkToWrite()
		{
			return FOptions.get_OnOkToWrite();
		}
		
		internal void SetOnOkToWrite( FileStorageUnit.TOnOkToWriteEvent Value)
		{
			FOptions.set_OnOkToWrite(Value);
		}
		
		internal FileStorageUnit.TOnInitFileNameEvent GetOnInitFileName()
		{
			return FOptions.get_OnInitFileName();
		}
		
		internal void SetOnInitFileName( FileStorageUnit.TOnInitFileNameEvent Value)
		{
			FOptions.set_OnInitFileName(Value);
		}
		
		internal FileStorageUnit.TOnInitMetaDataEvent GetOnInitMetaData()
		{
			return FOptions.get_OnInitMetaData();
		}
		
		internal void SetOnInitMetaData( FileStorageUnit.TOnInitMetaDataEvent Value)
		{
			FOptions.set_OnInitMetaData(Value);
		}
		
		/// <summary>
		/// OnPreSave and OnPostSave share the TOnPrePostSaveEvent delegate type, yet each goes to
		/// its own setter on FOptions, so the same method can be attached to both and is kept
		/// twice.
		/// </summary>
		internal FileStorageUnit.TOnPrePostSaveEvent GetOnPreSave()
		{
			return FOptions.get_OnPreSave();
		}
		
		internal void SetOnPreSave( FileStorageUnit.TOnPrePostSaveEvent Value)
		{
			FOptions.set_OnPreSave(Value);
		}
		
		internal FileStorageUnit.TOnPrePostSaveEvent GetOnPostSave()
		{
			return FOptions.get_OnPostSave();
		}
		
		internal void SetOnPostSave( FileStorageUnit.TOnPrePostSaveEvent Value)
		{
			FOptions.set_OnPostSave(Value);
		}
		
		internal FileStorageUnit.TOnValidateEvent GetOnValidate()
		{
			return FOptions.get_OnValidate();
		}
		
		internal void SetOnValidate( FileStorageUnit.TOnValidateEvent Value)
		{
			FOptions.set_OnValidate(Value);
		}
		
		internal FileStorageUnit.TOnKeepOldValuesEvent GetOnKeepOldValues()
		{
			return FOptions.get_OnKeepOldValues();
		}
		
		internal void SetOnKeepOldValues( FileStorageUnit.TOnKeepOldValuesEvent Value)
		{
			FOptions.set_OnKeepOldValues(Value);
		}
		
		internal FileStorageUnit.TOnOkToOverwriteEvent GetOnOkToOverwrite()
		{
			return FOptions.get_OnOkToOverwrite();
		}
		
		internal void SetOnOkToOverwrite( FileStorageUnit.TOnOkToOverwriteEvent Value)
		{
			FOptions.set_OnOkToOverwrite(Value);
		}
		
		internal FileStorageUnit.TOnPreOpenEvent GetOnPreOpen()
		{
			return FOptions.get_OnPreOpen();
		}
		
		internal void SetOnPreOpen( FileStorageUnit.TOnPreOpenEvent Value)
		{
			FOptions.set_OnPreOpen(Value);
		}
		
		internal FileStorageUnit.TOnPostOpenEvent GetOnPostOpen()
		{
			return FOptions.get_OnPostOpen();
		}
		
		internal void SetOnPostOpen( FileStorageUnit.TOnPostOpenEvent Value)
		{
			FOptions.set_OnPostOpen(Value);
		}
		
		internal FileStorageUnit.TOnPreReadEvent GetOnPreRead()
		{
			return FOptions.get_OnPreRead();
		}
		
		internal void SetOnPreRead( FileStorageUnit.TOnPreReadEvent Value)
		{
			FOptions.set_OnPreRead(Value);
		}
		
		internal FileStorageUnit.TOnPostReadEvent GetOnPostRead()
		{
			return FOptions.get_OnPostRead();
		}
		
		internal void SetOnPostRead( FileStorageUnit.TOnPostReadEvent Value)
		{
			FOptions.set_OnPostRead(Value);
		}
		
		internal FileStorageUnit.TOnUseExtPathComposeEvent GetOnUseExtPathCompose()
		{
			return FOptions.get_OnUseExtPathCompose();
		}
		
		/// <summary>
		/// The parameter carries InAttribute, and the value still goes to set_OnUseExtPathCompose
		/// unchanged.
		/// </summary>
		internal void SetOnUseExtPathCompose([System.Runtime.InteropServices.InAttribute()] FileStorageUnit.TOnUseExtPathComposeEvent Value)
		{
			FOptions.set_OnUseExtPathCompose(Value);
		}

		internal FileStorageUnit.TOnPostPathEvent GetOnPostPath()
		{
			return FOptions.get_OnPostPath();
		}
		
		internal void SetOnPostPath([System.Runtime.InteropServices.InAttribute()] FileStorageUnit.TOnPostPathEvent Value)
		{
			FOptions.set_OnPostPath(Value);
		}

		/// <summary>
		/// Calls Assign on the target Options with FOptions as the source, so the caller's object
		/// takes the values held here. A null Options throws NullReferenceException before anything
		/// is copied. Example: set DialogFileFilter on this component, pass a storage's options
		/// object to this method, and that object then reports the same filter.
		/// </summary>
		public void UpdateOptions( FileStorageUnit.TFileStorageOptions Options)
		{
			Options.Assign(FOptions);
		}

		/// <summary>
		/// Creates the options store but does not call TComponentHelper.Create, so no owner is
		/// registered. The owner overload is the one that links the component to a container.
		/// </summary>
		public TFileStorageOptionsComponent(): base()
		{
			FOptions = new FileStorageUnit.TFileStorageOptions();
		}

		/// <summary>
		/// Calls TComponentHelper.Create with AOwner first and only then creates FOptions. Both
		/// constructors leave FOptions as a fresh options object.
		/// </summary>
		public TFileStorageOptionsComponent( System.ComponentModel.Component AOwner)
		{
			Borland.Vcl.TComponentHelper.Create(this, AOwner);
			FOptions = new FileStorageUnit.TFileStorageOptions();
		}

        /// <summary>
        /// Frees FOptions first, then runs the base Component disposal, and only then sets
        /// Disposed_. A second call finds the flag set and does nothing. The class lists
        /// IDisposable itself, so calls made through that interface reach this method.
        /// </summary>
        public virtual void Dispose()
        {
          if (!Disposed_)
          {
          FOptions.Free();
          base.Dispose();
          Disposed_ = true;
        }
        }

        /// <summary>
        /// Browsable(true) lists these four settings in the designer's property grid. Each getter
        /// and setter goes through the internal accessor for the member of FOptions with the same
        /// name.
        /// </summary>
        [Browsable(true)]
        public System.String DialogFileFilter
        {
	        get { return GetDialogFileFilter(); }
            set { SetDialogFileFilter(value); }
        }

        [Browsable(true)]
        public System.String DefaultFileExtention
        {
	        get { return GetDefaultFileExtention(); }
            set { SetDefaultFileExtention(value); }
        }

        [Browsable(true)]
        public bool AddToMRUOnSave
        {
	        get { return GetAddToMRUOnSave(); }
            set { SetAddToMRUOnSave(value); }
        }

        [Browsable(true)]
        public bool AddToMRUOnOpen
        {
	        get { return GetAddToMRUOnOpen(); }
            set { SetAddToMRUOnOpen(value); }
        }

        /// <summary>
        /// Synchronized takes a lock on this instance for the whole call, so the get_ and set_
        /// methods of every handler on one component run one at a time with respect to each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnOkToWriteEvent get_OnOkToWrite()
        {
            return GetOnOkToWrite();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOkToWrite( FileStorageUnit.TOnOkToWriteEvent Value)
        {
            SetOnOkToWrite(Value);
        }

        /// <summary>
        /// add hands the new handler to set_OnOkToWrite, so the stored handler is whatever that
        /// setter keeps. remove has an empty body, so unsubscribing with -= calls nothing and
        /// FOptions keeps its handler. Example: subscribe A, then write -= A; get_OnOkToWrite still
        /// returns what the add stored.
        /// </summary>
        public event FileStorageUnit.TOnOkToWriteEvent OnOkToWrite
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnOkToWrite(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnInitFileNameEvent get_OnInitFileName()
        {
            return GetOnInitFileName();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInitFileName( FileStorageUnit.TOnInitFileNameEvent Value)
        {
            SetOnInitFileName(Value);
        }

        /// <summary>
        /// Same shape as OnOkToWrite: a synchronized add forwards to set_OnInitFileName, and remove
        /// changes nothing.
        /// </summary>
        public event FileStorageUnit.TOnInitFileNameEvent OnInitFileName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnInitFileName(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnInitMetaDataEvent get_OnInitMetaData()
        {
            return GetOnInitMetaData();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnInitMetaData( FileStorageUnit.TOnInitMetaDataEvent Value)
        {
            SetOnInitMetaData(Value);
        }

        /// <summary>
        /// Metadata initialization handler, stored in FOptions through set_OnInitMetaData;
        /// unsubscribing has no effect, as with the other events here.
        /// </summary>
        public event FileStorageUnit.TOnInitMetaDataEvent OnInitMetaData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnInitMetaData(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPrePostSaveEvent get_OnPreSave()
        {
            return GetOnPreSave();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreSave( FileStorageUnit.TOnPrePostSaveEvent Value)
        {
            SetOnPreSave(Value);
        }

        public event FileStorageUnit.TOnPrePostSaveEvent OnPreSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPreSave(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPrePostSaveEvent get_OnPostSave()
        {
            return GetOnPostSave();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostSave( FileStorageUnit.TOnPrePostSaveEvent Value)
        {
            SetOnPostSave(Value);
        }

        public event FileStorageUnit.TOnPrePostSaveEvent OnPostSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPostSave(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnValidateEvent get_OnValidate()
        {
            return GetOnValidate();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnValidate( FileStorageUnit.TOnValidateEvent Value)
        {
            SetOnValidate(Value);
        }

        /// <summary>
        /// The validation handler follows the same add-only pattern, so a caller who needs to
        /// change it subscribes the replacement, which goes to set_OnValidate.
        /// </summary>
        public event FileStorageUnit.TOnValidateEvent OnValidate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnValidate(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnKeepOldValuesEvent get_OnKeepOldValues()
        {
            return GetOnKeepOldValues();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnKeepOldValues( FileStorageUnit.TOnKeepOldValuesEvent Value)
        {
            SetOnKeepOldValues(Value);
        }

        public event FileStorageUnit.TOnKeepOldValuesEvent OnKeepOldValues
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnKeepOldValues(value); }
            remove { }
        }

        /// <summary>
        /// The public names for this handler carry an Event suffix (get_OnOkToOverwriteEvent,
        /// set_OnOkToOverwriteEvent, OnOkToOverwriteEvent), while the internal pair is
        /// GetOnOkToOverwrite/SetOnOkToOverwrite. Code that binds by name must use the suffixed
        /// public form.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnOkToOverwriteEvent get_OnOkToOverwriteEvent()
        {
            return GetOnOkToOverwrite();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOkToOverwriteEvent( FileStorageUnit.TOnOkToOverwriteEvent Value)
        {
            SetOnOkToOverwrite(Value);
        }

        public event FileStorageUnit.TOnOkToOverwriteEvent OnOkToOverwriteEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnOkToOverwriteEvent(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPreOpenEvent get_OnPreOpen()
        {
            return GetOnPreOpen();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreOpen( FileStorageUnit.TOnPreOpenEvent Value)
        {
            SetOnPreOpen(Value);
        }

        /// <summary>
        /// The open handlers come in a pre/post pair with separate delegate types, TOnPreOpenEvent
        /// and TOnPostOpenEvent, each kept in its own slot of FOptions.
        /// </summary>
        public event FileStorageUnit.TOnPreOpenEvent OnPreOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPreOpen(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPostOpenEvent get_OnPostOpen()
        {
            return GetOnPostOpen();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostOpen( FileStorageUnit.TOnPostOpenEvent Value)
        {
            SetOnPostOpen(Value);
        }

        public event FileStorageUnit.TOnPostOpenEvent OnPostOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPostOpen(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPreReadEvent get_OnPreRead()
        {
            return GetOnPreRead();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPreRead( FileStorageUnit.TOnPreReadEvent Value)
        {
            SetOnPreRead(Value);
        }

        /// <summary>
        /// The read handlers likewise form a pre/post pair with distinct delegate types, each
        /// passed on by its own synchronized setter.
        /// </summary>
        public event FileStorageUnit.TOnPreReadEvent OnPreRead
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPreRead(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPostReadEvent get_OnPostRead()
        {
            return GetOnPostRead();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostRead( FileStorageUnit.TOnPostReadEvent Value)
        {
            SetOnPostRead(Value);
        }

        public event FileStorageUnit.TOnPostReadEvent OnPostRead
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPostRead(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnUseExtPathComposeEvent get_OnUseExtPathCompose()
        {
            return GetOnUseExtPathCompose();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUseExtPathCompose([System.Runtime.InteropServices.InAttribute()] FileStorageUnit.TOnUseExtPathComposeEvent Value)
        {
            SetOnUseExtPathCompose(Value);
        }

        /// <summary>
        /// The path handlers repeat the add-only pattern. Their set_ methods mark Value with
        /// InAttribute, and the value is passed through unchanged.
        /// </summary>
        public event FileStorageUnit.TOnUseExtPathComposeEvent OnUseExtPathCompose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnUseExtPathCompose(value); }
            remove { }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public FileStorageUnit.TOnPostPathEvent get_OnPostPath()
        {
            return GetOnPostPath();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostPath([System.Runtime.InteropServices.InAttribute()] FileStorageUnit.TOnPostPathEvent Value)
        {
            SetOnPostPath(Value);
        }

        public event FileStorageUnit.TOnPostPathEvent OnPostPath
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnPostPath(value); }
            remove { }
        }


        /// <summary>
        /// Name is held by TComponentHelper for this instance rather than in a field here. GetName
        /// and get_Name both read it from the helper.
        /// </summary>
        [return : Borland.Vcl.TComponentName()]
        protected internal string GetName()
        {
            return Borland.Vcl.TComponentHelper.GetName(this);
        }


        [return : Borland.Vcl.TComponentName()]
        public string get_Name()
        {
            return GetName();
        }
        
        /// <summary>
        /// Virtual so that a subclass can change renaming. The explicit IComponent.SetName and the
        /// public set_Name both call this method, so an override applies on every path a rename
        /// takes.
        /// </summary>
        protected internal virtual void SetName([System.Runtime.InteropServices.InAttribute(), Borland.Vcl.TComponentName()] System.String NewName)
        {
            Borland.Vcl.TComponentHelper.SetName(this, NewName);
        }
        
        void Borland.Vcl.IComponent.SetName(System.String NewName)
        {
           SetName(NewName);
        }
        
        public void set_Name([System.Runtime.InteropServices.InAttribute(), Borland.Vcl.TComponentName()] System.String NewName)
        {
           SetName(NewName);
        }

        public System.Boolean stored_Name()
        {
            return Borland.Vcl.TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// Tag lives in TComponentHelper, not in a field of this class. The Tag property below
        /// reads and writes it only through GetTag and SetTag.
        /// </summary>
        [return:Borland.Vcl.VariantAttribute()]
        protected internal object GetTag()
        {
           return Borland.Vcl.TComponentHelper.GetTag(this);
        }

        [Borland.Vcl.VariantAttribute()]
        [Browsable(true)]
        public object Tag
        {
            [return:Borland.Vcl.VariantAttribute()]
            get
            {
               return this.GetTag();;
            }
            
            [param:Borland.Vcl.VariantAttribute()]
            set
            {
               this.SetTag(value);;
            }
        }

        protected internal void SetTag([Borland.Vcl.VariantAttribute()] object Value)
        {
            Borland.Vcl.TComponentHelper.SetTag(this, Value);
        }
        
        /// <summary>
        /// Goes straight to TComponentHelper.ChangeName and is not virtual, so an override of
        /// SetName does not affect renames made through this method.
        /// </summary>
        protected internal void ChangeName([System.Runtime.InteropServices.InAttribute(), Borland.Vcl.TComponentName()] System.String NewName)
        {
           Borland.Vcl.TComponentHelper.ChangeName(this, NewName);
        }
        
        /// <summary>
        /// Pattern for the hooks that follow: a protected virtual method forwards to
        /// TComponentHelper, and an explicit IPersistent or IComponent implementation calls that
        /// virtual method. Overriding the virtual method in a subclass therefore also changes what
        /// the interface call does.
        /// </summary>
        protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
        {
           Borland.Vcl.TComponentHelper.DefineProperties(this, Filer);
        }
        
        void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer)
        {
           DefineProperties(Filer);
        }
        
        /// <summary>
        /// The child enumeration hooks GetChildren, GetChildOwner and GetChildParent each hand this
        /// and their arguments to the helper and return its result unchanged.
        /// </summary>
        protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
           Borland.Vcl.TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        void Borland.Vcl.IComponent.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
           GetChildren(Proc,Root);
        }
        
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
           return Borland.Vcl.TComponentHelper.GetChildOwner(this);
        }
        
        System.ComponentModel.Component Borland.Vcl.IComponent.GetChildOwner()
        {
           return GetChildOwner();
        }
        
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
           return Borland.Vcl.TComponentHelper.GetChildParent(this);
        }
        
        System.ComponentModel.Component Borland.Vcl.IComponent.GetChildParent()
        {
           return GetChildParent();
        }

        protected internal virtual System.MarshalByRefObject GetOwner()
        {
           return Borland.Vcl.TComponentHelper.GetOwner(this);
        }
        
        System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
        {
           return GetOwner();
        }
        
        /// <summary>
        /// Has no interface counterpart and is not virtual; it returns the helper's site object for
        /// this instance.
        /// </summary>
        protected internal Borland.Vcl.TComponentSite GetSiteObject()
        {
           return Borland.Vcl.TComponentHelper.GetSiteObject(this);
        }
        
        /// <summary>
        /// Its signature matches System.EventHandler, so it can be attached directly to a Disposed
        /// event, and it forwards sender and arguments to the helper.
        /// </summary>
        protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
        {
           Borland.Vcl.TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        /// <summary>
        /// The lifecycle hooks Loaded, Notification, PaletteCreated, ReadState, Updating, Updated
        /// and WriteState are all overridable through the virtual-plus-explicit-interface pairing.
        /// </summary>
        protected internal virtual void Loaded()
        {
           Borland.Vcl.TComponentHelper.Loaded(this);
        }
        
        void Borland.Vcl.IComponent.Loaded()
        {
           Loaded();
        }
        
        protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
           Borland.Vcl.TComponentHelper.Notification(this, AComponent, Operation);
        }
        
        void Borland.Vcl.IComponent.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
        {
           Notification(AComponent,Operation);
        }
        
        protected internal virtual void PaletteCreated()
        {
           Borland.Vcl.TComponentHelper.PaletteCreated(this);
        }
        
        void Borland.Vcl.IComponent.PaletteCreated()
        {
           PaletteCreated();
        }
        
        protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
        {
           Borland.Vcl.TComponentHelper.ReadState(this, Reader);
        }
        
        void Borland.Vcl.IComponent.ReadState(Borland.Vcl.TReader Reader)
        {
           ReadState(Reader);
        }
        
        /// <summary>
        /// These state setters are not virtual and have no interface counterpart, so subclasses
        /// cannot change them. Each passes its flag to TComponentHelper for this instance.
        /// </summary>
        protected internal void SetAncestor(System.Boolean Value)
        {
           Borland.Vcl.TComponentHelper.SetAncestor(this, Value);
        }
        
        /// <summary>
        /// SetChildren carries a recorded default of true and is passed to the helper alongside
        /// Value.
        /// </summary>
        protected internal void SetDesigning(System.Boolean Value, [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)] System.Boolean SetChildren)
        {
           Borland.Vcl.TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        protected internal void SetInline(System.Boolean Value)
        {
           Borland.Vcl.TComponentHelper.SetInline(this, Value);
        }
        
        protected internal void SetDesignInstance(System.Boolean Value)
        {
           Borland.Vcl.TComponentHelper.SetDesignInstance(this, Value);
        }
        
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
        {
           Borland.Vcl.TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void Borland.Vcl.IComponent.SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
        {
           SetChildOrder(Child,Order);
        }
        
        protected internal virtual void Updating()
        {
           Borland.Vcl.TComponentHelper.Updating(this);
        }
        
        void Borland.Vcl.IComponent.Updating()
        {
           Updating();
        }
        
        protected internal virtual void Updated()
        {
           Borland.Vcl.TComponentHelper.Updated(this);
        }
        
        void Borland.Vcl.IComponent.Updated()
        {
           Updated();
        }
        
        /// <summary>
        /// The validation hooks ValidateRename, ValidateContainer and ValidateInsert pass their
        /// arguments to the helper untouched, so any rejection or exception comes from there.
        /// </summary>
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.InAttribute()] System.String CurName, [System.Runtime.InteropServices.InAttribute()] System.String NewName)
        {
           Borland.Vcl.TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void Borland.Vcl.IComponent.ValidateRename(System.ComponentModel.Component AComponent, System.String CurName, System.String NewName)
        {
           ValidateRename(AComponent,CurName,NewName);
        }
        
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
           Borland.Vcl.TComponentHelper.ValidateContainer(this, AComponent);
        }
        
        void Borland.Vcl.IComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
           ValidateContainer(AComponent);
        }
        
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
           Borland.Vcl.TComponentHelper.ValidateInsert(this, AComponent);
        }
        
        void Borland.Vcl.IComponent.ValidateInsert(System.ComponentModel.Component AComponent)
        {
           ValidateInsert(AComponent);
        }
        
        protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
        {
           Borland.Vcl.TComponentHelper.WriteState(this, Writer);
        }
        
        void Borland.Vcl.IComponent.WriteState(Borland.Vcl.TWriter Writer)
        {
           WriteState(Writer);
        }
        
        /// <summary>
        /// The public component API from here on forwards to TComponentHelper with this as the
        /// first argument, so ownership, lookup by name and free notifications follow the helper's
        /// rules.
        /// </summary>
        public void DestroyComponents()
        {
           Borland.Vcl.TComponentHelper.DestroyComponents(this);
        }
        
        public void Destroying()
        {
           Borland.Vcl.TComponentHelper.Destroying(this);
        }
        
        public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
        {
           return Borland.Vcl.TComponentHelper.ExecuteAction(this, Action);
        }
        
        public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.InAttribute()] System.String AName)
        {
           return Borland.Vcl.TComponentHelper.FindComponent(this, AName);
        }
        
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
           Borland.Vcl.TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
           Borland.Vcl.TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        /// <summary>
        /// A public GetEnumerator is what C# foreach looks for, so foreach over this component
        /// iterates whatever TComponentEnumerator yields.
        /// </summary>
        public Borland.Vcl.TComponentEnumerator GetEnumerator()
        {
           return Borland.Vcl.TComponentHelper.GetEnumerator(this);
        }
        
        public virtual System.ComponentModel.Component GetParentComponent()
        {
           return Borland.Vcl.TComponentHelper.GetParentComponent(this);
        }
        
        public virtual System.String GetNamePath()
        {
           return Borland.Vcl.TComponentHelper.GetNamePath(this);
        }
        
        public virtual System.Boolean HasParent()
        {
           return Borland.Vcl.TComponentHelper.HasParent(this);
        }
        
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
           Borland.Vcl.TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
           Borland.Vcl.TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
        {
           Borland.Vcl.TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent( System.Boolean IsSubComponent)
        {
           Borland.Vcl.TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
        {
           return Borland.Vcl.TComponentHelper.UpdateAction(this, Action);
        }
        
        public bool IsImplementorOf([System.Runtime.InteropServices.InAttribute(), Borland.Delphi.IInterface()] object I)
        {
           return Borland.Vcl.TComponentHelper.IsImplementorOf(this, I);
        }
        
        public System.Boolean ReferenceInterface([System.Runtime.InteropServices.InAttribute(), Borland.Delphi.IInterface()] object I, Borland.Vcl.TOperation Operation)
        {
           return Borland.Vcl.TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        /// <summary>
        /// These static helpers act on the Instance they are given, not on this component, and can
        /// be called without one.
        /// </summary>
        public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.InAttribute()] System.String NewName)
        {
           Borland.Vcl.TComponentHelper.ChangeComponentName(Instance,NewName);
        }
        
        public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
        {
           Borland.Vcl.TComponentHelper.SetComponentParent(Instance,Parent);
        }

        /// <summary>
        /// Assign and AssignTo hand only this and the other object to TPersistentHelper and never
        /// pass FOptions. Copying option values is done by UpdateOptions.
        /// </summary>
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
        }
        
        void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
        {
           AssignTo(Dest);
        }
        
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            Borland.Vcl.TPersistentHelper.Assign(this, Source);
        }
        
        public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
        {
            return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
        public Borland.Delphi.TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Class-level queries take the metaclass object Self instead of an instance and forward it
        /// to TObjectHelper. Each carries the same TMethod attribute value.
        /// </summary>
        [Borland.Delphi.TMethod((uint)(4))]
        public static System.String ClassName( TFileStorageOptionsComponentClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
        [Borland.Delphi.TMethod((uint)(4))]
        public static System.Boolean ClassNameIs( TFileStorageOptionsComponentClass Self, [System.Runtime.InteropServices.InAttribute()] System.String Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self,Name);
        }
        
        [Borland.Delphi.TMethod((uint)(4))]
        [return:Borland.Delphi.TAliasType(typeof(Borland.Delphi.TClass))]
        public static Borland.Delphi.TClass ClassParent( TFileStorageOptionsComponentClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [Borland.Delphi.TMethod((uint)(4))]
        public static System.Type ClassInfo( TFileStorageOptionsComponentClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethod((uint)(4))]
        public static System.Boolean InheritsFrom( TFileStorageOptionsComponentClass Self, Borland.Delphi.TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self,AClass);
        }
        
        [Borland.Delphi.TMethod((uint)(4))]
        public static System.Reflection.MemberInfo MethodAddress( TFileStorageOptionsComponentClass Self, [System.Runtime.InteropServices.InAttribute()] System.String AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self,AName);
        }
        
        [Borland.Delphi.TMethod((uint)(4))]
        public static System.String MethodName( TFileStorageOptionsComponentClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self,ACode);
        }

        public object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName)
        {
           return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by reference, so if the helper replaces it, the caller sees the new
        /// object afterwards.
        /// </summary>
        public void Dispatch(ref System.Object Message)
        {
           Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the unit class's static constructor to run when this type is first used, and the
        /// unit class does the same for this type. The runtime does not restart a static
        /// constructor already running on the same thread, so the pair does not loop.
        /// </summary>
        static TFileStorageOptionsComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageOptionsComponentUnit.Units.FileStorageOptionsComponentUnit).TypeHandle);
        }

	   [System.Runtime.InteropServices.ComVisible(false)]
	   [System.CLSCompliant(false)]
	   public partial class TFileStorageOptionsComponentClass : Borland.Delphi.__na21253d601aa31a4612b438b
       {
			/// <summary>
			/// Records this component's type handle in FInstanceTypeHandle, which ties each
			/// metaclass object to TFileStorageOptionsComponent.
			/// </summary>
			public TFileStorageOptionsComponentClass()
			{
				FInstanceTypeHandle = typeof(TFileStorageOptionsComponent).TypeHandle;
			}
			
			/// <summary>
			/// Stores a new metaclass object in Instance, then forces the component's static
			/// constructor, which in turn runs the unit class's. Touching the metaclass type
			/// therefore starts all three static constructors.
			/// </summary>
			static TFileStorageOptionsComponentClass()
			{
                Instance = new TFileStorageOptionsComponent.TFileStorageOptionsComponentClass();
                RuntimeHelpers.RunClassConstructor(typeof(TFileStorageOptionsComponent).TypeHandle);
			}
			
			/// <summary>
			/// Factory methods let code that holds only the metaclass build a component. Create()
			/// uses the parameterless constructor with no owner, and Create(AOwner) uses the owner
			/// constructor. Both return object, so callers cast the result.
			/// </summary>
			public virtual object Create()
            {
                return new TFileStorageOptionsComponent();;
            }

			public virtual object Create( System.ComponentModel.Component AOwner)
            {
                return new TFileStorageOptionsComponent(AOwner);;
            }

			/// <summary>
			/// Forwards Register, ClassID and ProgID unchanged to TComponentHelper.UpdateRegistry,
			/// with the metaclass object as the target.
			/// </summary>
			protected internal virtual void UpdateRegistry(System.Boolean Register, [System.Runtime.InteropServices.InAttribute()] System.String ClassID, [System.Runtime.InteropServices.InAttribute()] System.String ProgID)
			{
			    Borland.Vcl.TComponentHelper.UpdateRegistry(this,Register,ClassID,ProgID);
			}
		}
	}
}
