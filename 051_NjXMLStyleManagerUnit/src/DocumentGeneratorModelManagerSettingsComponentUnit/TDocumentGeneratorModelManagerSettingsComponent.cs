/*
 * Exposes a document generator model manager settings object as a component: scalar options are
 * properties, and callbacks are events. The component stores no option values of its own. Every
 * property, event accessor and internal Get/Set method reads or writes the settings object held in
 * FSettings, which the constructor creates and Dispose frees. UpdateSettings copies the current
 * options and handlers from that object into another settings instance. The public get_/set_
 * methods and event add/remove accessors take a lock on the component, but the internal methods
 * and the browsable properties do not.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using JavaInterfaceTypesUnit;
namespace DocumentGeneratorModelManagerSettingsComponentUnit
{
	[TUnitName("DocumentGeneratorModelManagerSettingsComponentUnit")]
	public partial class TDocumentGeneratorModelManagerSettingsComponent : System.ComponentModel.Component
	{
		/// <summary>
		/// Reads the value straight from FSettings, so the result is whatever FSettings holds at
		/// the time, including changes made to FSettings directly rather than through this
		/// component.
		/// </summary>
		internal TInterfacesUsed GetInterfacesUsed()
		{
			return FSettings.InterfacesUsed;
		}
		/// <summary>
		/// Writes through to FSettings with no check. The value is not cached here, so a later read
		/// returns whatever FSettings holds.
		/// </summary>
		internal void SetInterfacesUsed(TInterfacesUsed Value)
		{
			FSettings.InterfacesUsed = Value;
		}
		/// <summary>
		/// Returns the handler currently held by FSettings, or whatever FSettings returns when none
		/// has been set. This is the unlocked path that get_OnGetInterfacesUsed wraps.
		/// </summary>
		internal global::DocumentGeneratorModelManagerSettingsUnit.TGetInterfacesUsed GetOnGetInterfacesUsed()
		{
			return FSettings.get_OnGetInterfacesUsed();
		}
		internal void SetOnGetInterfacesUsed(global::DocumentGeneratorModelManagerSettingsUnit.TGetInterfacesUsed Value)
		{
			FSettings.set_OnGetInterfacesUsed(Value);
		}
		/// <summary>
		/// Each handler has a Get and a Set method that forward to the matching get_/set_ pair on
		/// FSettings. The order in which the pairs are declared makes no difference.
		/// </summary>
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnGetExternalGroupSettings GetOnGetExternalGroupSettings()
		{
			return FSettings.get_OnGetExternalGroupSettings();
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnGetImportGroupSettings GetOnGetImportGroupSettings()
		{
			return FSettings.get_OnGetImportGroupSettings();
		}
		internal void SetOnGetExternalGroupSettings(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetExternalGroupSettings Value)
		{
			FSettings.set_OnGetExternalGroupSettings(Value);
		}
		internal void SetOnGetImportGroupSettings(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetImportGroupSettings Value)
		{
			FSettings.set_OnGetImportGroupSettings(Value);
		}
		/// <summary>
		/// Replaces the template paths handler on FSettings. Only one handler is held per slot, so
		/// the previous one is no longer reachable through this component.
		/// </summary>
		internal void SetOnGetTemplatePaths(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplatePaths Value)
		{
			FSettings.set_OnGetTemplatePaths(Value);
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplatePaths GetOnGetTemplatePaths()
		{
			return FSettings.get_OnGetTemplatePaths();
		}
		internal void SetOnGetTemplateDgdFile(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplateDgdFile Value)
		{
			FSettings.set_OnGetTemplateDgdFile(Value);
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplateDgdFile GetOnGetTemplateDgdFile()
		{
			return FSettings.get_OnGetTemplateDgdFile();
		}
		internal void SetOnHasTemplateDgdFile(global::DocumentGeneratorModelManagerSettingsUnit.TOnHasTemplateDgdFile Value)
		{
			FSettings.set_OnHasTemplateDgdFile(Value);
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnHasTemplateDgdFile GetOnHasTemplateDgdFile()
		{
			return FSettings.get_OnHasTemplateDgdFile();
		}
		/// <summary>
		/// The boolean options SystemTemplate, ExtendedEdit, UseTextLogo and UseSumFieldAddress use
		/// plain properties on FSettings rather than get_/set_ methods.
		/// </summary>
		internal bool GetSystemTemplate()
		{
			return FSettings.SystemTemplate;
		}
		internal void SetSystemTemplate(bool Value)
		{
			FSettings.SystemTemplate = Value;
		}
		internal bool GetExtendedEdit()
		{
			return FSettings.ExtendedEdit;
		}
		internal void SetExtendedEdit(bool Value)
		{
			FSettings.ExtendedEdit = Value;
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnOkToWriteDgdModel GetOnOkToWrite()
		{
			return FSettings.get_OnOkToWrite();
		}
		internal void SetOnOkToWrite(global::DocumentGeneratorModelManagerSettingsUnit.TOnOkToWriteDgdModel Value)
		{
			FSettings.set_OnOkToWrite(Value);
		}
		/// <summary>
		/// The names here differ from the slots they serve: GetPostCompileEvent and
		/// GetPreCompileEvent read the OnPostCompileEvent and OnPreCompileEvent slots on FSettings,
		/// and the public accessors further down call them under those slot names.
		/// </summary>
		internal global::DocumentGeneratorModelManagerSettingsUnit.TPostCompileEvent GetPostCompileEvent()
		{
			return FSettings.get_OnPostCompileEvent();
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TPreCompileEvent GetPreCompileEvent()
		{
			return FSettings.get_OnPreCompileEvent();
		}
		internal void SetPostCompileEvent(global::DocumentGeneratorModelManagerSettingsUnit.TPostCompileEvent Value)
		{
			FSettings.set_OnPostCompileEvent(Value);
		}
		internal void SetPreCompileEvent(global::DocumentGeneratorModelManagerSettingsUnit.TPreCompileEvent Value)
		{
			FSettings.set_OnPreCompileEvent(Value);
		}
		/// <summary>
		/// Despite the name, this returns the handler stored in the OnGetDataProvider slot, not a
		/// provider object. get_OnGetDataProvider calls it.
		/// </summary>
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDataProvider GetDataProvider()
		{
			return FSettings.get_OnGetDataProvider();
		}
		/// <summary>
		/// Stores the handler in the OnGetDataProvider slot of FSettings. The matching public
		/// setter is set_OnGetDataProvider.
		/// </summary>
		internal void SetDataProvider(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDataProvider Value)
		{
			FSettings.set_OnGetDataProvider(Value);
		}
		internal bool GetUseTextLogo()
		{
			return FSettings.UseTextLogo;
		}
		internal void SetUseTextLogo(bool Value)
		{
			FSettings.UseTextLogo = Value;
		}
		/// <summary>
		/// Forwards the OnGetDelfRootId handler slot of FSettings, which is copied in
		/// UpdateSettings like the other slots.
		/// </summary>
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDelfRootId GetOnGetDelfRootId()
		{
			return FSettings.get_OnGetDelfRootId();
		}
		internal void SetOnGetDelfRootId(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDelfRootId Value)
		{
			FSettings.set_OnGetDelfRootId(Value);
		}
		internal bool GetUseSumFieldAddress()
		{
			return FSettings.UseSumFieldAddress;
		}
		internal void SetUseSumFieldAddress(bool Value)
		{
			FSettings.UseSumFieldAddress = Value;
		}
		/// <summary>
		/// The created and deleted notifications are two separate slots with different delegate
		/// types. Setting one leaves the other unchanged.
		/// </summary>
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelCreated GetOnModelCreated()
		{
			return FSettings.get_OnModelCreated();
		}
		internal global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelDeleted GetOnModelDeleted()
		{
			return FSettings.get_OnModelDeleted();
		}
		internal void SetOnModelCreated(global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelCreated Value)
		{
			FSettings.set_OnModelCreated(Value);
		}
		internal void SetOnModelDeleted(global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelDeleted Value)
		{
			FSettings.set_OnModelDeleted(Value);
		}
		/// <summary>
		/// Builds the component with an optional owner and then creates its own settings object.
		/// That object starts with whatever defaults its constructor gives.
		/// </summary>
		public TDocumentGeneratorModelManagerSettingsComponent(System.ComponentModel.Component AOwner)
		{
			// Runs before FSettings is assigned, so anything this call triggers must not read a
			// property or event of this component; at that point FSettings is still null.
			TComponentHelper.Create(this, AOwner);
			// From here on every accessor depends on this object. No code in this class assigns it
			// again or checks it for null.
			FSettings = new global::DocumentGeneratorModelManagerSettingsUnit.TDocumentGeneratorModelManagerSettings();
		}
		/// <summary>
		/// Disposed_ makes a second call do nothing. The first call frees FSettings and then
		/// disposes the base component.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// Frees the settings object first, so handlers and values held in it are released
				// before the base disposal runs.
				FSettings.Free();
				base.Dispose();
				// Set only after both steps finish. If Free or base.Dispose throws, the flag stays
				// false and a later call tries the whole sequence again.
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Pushes this component's five option values and thirteen handler slots into Destination,
		/// overwriting whatever Destination held, including slots left null here. A null
		/// Destination throws on the first assignment before anything is copied.
		/// </summary>
		public void UpdateSettings(global::DocumentGeneratorModelManagerSettingsUnit.TDocumentGeneratorModelManagerSettings Destination)
		{
			// Reads through the public properties and get_ methods, which take their values from
			// FSettings. Destination ends up matching FSettings for every slot copied here.
			Destination.InterfacesUsed = InterfacesUsed;
			// Handlers are copied by reference, so after the call both settings objects pass the
			// same delegate instances to their set_ methods.
			Destination.set_OnGetInterfacesUsed(get_OnGetInterfacesUsed());
			Destination.SystemTemplate = SystemTemplate;
			Destination.ExtendedEdit = ExtendedEdit;
			Destination.set_OnGetImportGroupSettings(get_OnGetImportGroupSettings());
			Destination.set_OnGetExternalGroupSettings(get_OnGetExternalGroupSettings());
			Destination.set_OnGetTemplatePaths(get_OnGetTemplatePaths());
			Destination.set_OnGetTemplateDgdFile(get_OnGetTemplateDgdFile());
			Destination.set_OnHasTemplateDgdFile(get_OnHasTemplateDgdFile());
			Destination.set_OnPreCompileEvent(get_OnPreCompileEvent());
			Destination.set_OnPostCompileEvent(get_OnPostCompileEvent());
			Destination.set_OnGetDataProvider(get_OnGetDataProvider());
			// The two display and address flags are copied after the compile and data provider
			// handlers. The order carries no dependency, because each assignment touches a
			// separate slot.
			Destination.UseTextLogo = UseTextLogo;
			Destination.UseSumFieldAddress = UseSumFieldAddress;
			Destination.set_OnGetDelfRootId(get_OnGetDelfRootId());
			// The write-permission and model lifecycle handlers are copied last. The order does
			// not matter, because no copied value depends on another.
			Destination.set_OnOkToWrite(get_OnOkToWrite());
			Destination.set_OnModelCreated(get_OnModelCreated());
			Destination.set_OnModelDeleted(get_OnModelDeleted());
		}

		/// <summary>
		/// Browsable(true) lets designer property grids show this option. The event slots below
		/// carry no such attribute.
		/// </summary>
		[Browsable( true )]
		public TInterfacesUsed InterfacesUsed { get { return GetInterfacesUsed(); } set { SetInterfacesUsed( value ); } }
		[Browsable( true )]
		public bool SystemTemplate { get { return GetSystemTemplate(); } set { SetSystemTemplate( value ); } }
		[Browsable( true )]
		public bool ExtendedEdit { get { return GetExtendedEdit(); } set { SetExtendedEdit( value ); } }

		/// <summary>
		/// Synchronized locks on this component instance, so concurrent get_/set_ calls on one
		/// component are serialized with each other. Calls to the internal methods are not covered.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TGetInterfacesUsed get_OnGetInterfacesUsed() { return GetOnGetInterfacesUsed(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetInterfacesUsed(global::DocumentGeneratorModelManagerSettingsUnit.TGetInterfacesUsed Value) { SetOnGetInterfacesUsed( Value ); }
		/// <summary>
		/// This event holds one handler, not a multicast list, because add and remove map onto the
		/// single OnGetInterfacesUsed slot of FSettings.
		/// </summary>
		public event global::DocumentGeneratorModelManagerSettingsUnit.TGetInterfacesUsed OnGetInterfacesUsed
		{
			// Adding replaces any existing handler. For example, after adding A and then B, only B
			// is stored, and A is no longer called.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetInterfacesUsed( value ); }
			// Clears the slot only if the given handler equals the stored one. With B stored,
			// removing A leaves B in place, and removing B sets the slot to null.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetInterfacesUsed() == value) set_OnGetInterfacesUsed( null ); }
		}

		/// <summary>
		/// Import group settings slot, with the same replace-on-add, clear-on-matching-remove
		/// behaviour as the other events.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnGetImportGroupSettings get_OnGetImportGroupSettings() { return GetOnGetImportGroupSettings(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetImportGroupSettings(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetImportGroupSettings Value) { SetOnGetImportGroupSettings( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnGetImportGroupSettings OnGetImportGroupSettings
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetImportGroupSettings( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetImportGroupSettings() == value) set_OnGetImportGroupSettings( null ); }
		}

		/// <summary>
		/// External group settings slot, kept separate from the import group slot above. Setting
		/// one does not affect the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnGetExternalGroupSettings get_OnGetExternalGroupSettings() { return GetOnGetExternalGroupSettings(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetExternalGroupSettings(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetExternalGroupSettings Value) { SetOnGetExternalGroupSettings( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnGetExternalGroupSettings OnGetExternalGroupSettings
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetExternalGroupSettings( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetExternalGroupSettings() == value) set_OnGetExternalGroupSettings( null ); }
		}

		/// <summary>
		/// Template paths slot. A second add replaces the first handler instead of chaining it.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplatePaths get_OnGetTemplatePaths() { return GetOnGetTemplatePaths(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetTemplatePaths(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplatePaths Value) { SetOnGetTemplatePaths( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplatePaths OnGetTemplatePaths
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetTemplatePaths( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetTemplatePaths() == value) set_OnGetTemplatePaths( null ); }
		}

		/// <summary>
		/// Template dgd file slot, forwarded to the matching OnGetTemplateDgdFile slot of
		/// FSettings.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplateDgdFile get_OnGetTemplateDgdFile() { return GetOnGetTemplateDgdFile(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetTemplateDgdFile(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplateDgdFile Value) { SetOnGetTemplateDgdFile( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnGetTemplateDgdFile OnGetTemplateDgdFile
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetTemplateDgdFile( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetTemplateDgdFile() == value) set_OnGetTemplateDgdFile( null ); }
		}

		/// <summary>
		/// The has-template-dgd-file slot is separate from the get-file slot above, so each must be
		/// wired on its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnHasTemplateDgdFile get_OnHasTemplateDgdFile() { return GetOnHasTemplateDgdFile(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnHasTemplateDgdFile(global::DocumentGeneratorModelManagerSettingsUnit.TOnHasTemplateDgdFile Value) { SetOnHasTemplateDgdFile( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnHasTemplateDgdFile OnHasTemplateDgdFile
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnHasTemplateDgdFile( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnHasTemplateDgdFile() == value) set_OnHasTemplateDgdFile( null ); }
		}

		/// <summary>
		/// Reads through GetPreCompileEvent, which forwards to the OnPreCompileEvent slot of
		/// FSettings.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TPreCompileEvent get_OnPreCompileEvent() { return GetPreCompileEvent(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPreCompileEvent(global::DocumentGeneratorModelManagerSettingsUnit.TPreCompileEvent Value) { SetPreCompileEvent( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TPreCompileEvent OnPreCompileEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnPreCompileEvent( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnPreCompileEvent() == value) set_OnPreCompileEvent( null ); }
		}

		/// <summary>
		/// Reads through GetPostCompileEvent, which forwards to the OnPostCompileEvent slot of
		/// FSettings.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TPostCompileEvent get_OnPostCompileEvent() { return GetPostCompileEvent(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPostCompileEvent(global::DocumentGeneratorModelManagerSettingsUnit.TPostCompileEvent Value) { SetPostCompileEvent( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TPostCompileEvent OnPostCompileEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnPostCompileEvent( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnPostCompileEvent() == value) set_OnPostCompileEvent( null ); }
		}

		/// <summary>
		/// Reads through GetDataProvider, which returns the handler, not a provider.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDataProvider get_OnGetDataProvider() { return GetDataProvider(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetDataProvider(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDataProvider Value) { SetDataProvider( Value ); }
		/// <summary>
		/// Adding a second data provider handler silently replaces the first.
		/// </summary>
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDataProvider OnGetDataProvider
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetDataProvider( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetDataProvider() == value) set_OnGetDataProvider( null ); }
		}

		/// <summary>
		/// Browsable flag backed by FSettings.UseTextLogo, read and written without the lock the
		/// event accessors take.
		/// </summary>
		[Browsable( true )]
		public bool UseTextLogo { get { return GetUseTextLogo(); } set { SetUseTextLogo( value ); } }

		/// <summary>
		/// Delf root id slot. The locked public accessors wrap the unlocked internal pair declared
		/// earlier.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDelfRootId get_OnGetDelfRootId() { return GetOnGetDelfRootId(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetDelfRootId(global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDelfRootId Value) { SetOnGetDelfRootId( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnGetDelfRootId OnGetDelfRootId
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnGetDelfRootId( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnGetDelfRootId() == value) set_OnGetDelfRootId( null ); }
		}

		/// <summary>
		/// Browsable flag backed by FSettings.UseSumFieldAddress. Like the other properties, it is
		/// unlocked.
		/// </summary>
		[Browsable( true )]
		public bool UseSumFieldAddress { get { return GetUseSumFieldAddress(); } set { SetUseSumFieldAddress( value ); } }

		/// <summary>
		/// Write-permission slot, typed TOnOkToWriteDgdModel. Only one handler can answer it at a
		/// time.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnOkToWriteDgdModel get_OnOkToWrite() { return GetOnOkToWrite(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnOkToWrite(global::DocumentGeneratorModelManagerSettingsUnit.TOnOkToWriteDgdModel Value) { SetOnOkToWrite( Value ); }
		/// <summary>
		/// Removing a handler other than the stored one leaves the stored handler unchanged.
		/// </summary>
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnOkToWriteDgdModel OnOkToWrite
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnOkToWrite( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnOkToWrite() == value) set_OnOkToWrite( null ); }
		}

		/// <summary>
		/// Model created slot. It is copied by UpdateSettings together with the deleted slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelCreated get_OnModelCreated() { return GetOnModelCreated(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModelCreated(global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelCreated Value) { SetOnModelCreated( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelCreated OnModelCreated
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnModelCreated( value ); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnModelCreated() == value) set_OnModelCreated( null ); }
		}

		/// <summary>
		/// Model deleted slot, kept separate from the created slot.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelDeleted get_OnModelDeleted() { return GetOnModelDeleted(); }
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModelDeleted(global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelDeleted Value) { SetOnModelDeleted( Value ); }
		public event global::DocumentGeneratorModelManagerSettingsUnit.TOnDgdModelDeleted OnModelDeleted
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnModelDeleted( value ); }
			// Compares by delegate equality, so an equal delegate built separately from the same
			// method and target also clears the slot.
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if (get_OnModelDeleted() == value) set_OnModelDeleted( null ); }
		}
	}
}
