/*
 * Holds the optional callbacks and flags that a document generator model manager consults. Each Do
 * method calls one delegate field and falls back to a fixed default when that field is unassigned:
 * null for group settings, an empty string for paths and template files, false for the template
 * check, true for write permission, and an exception for the root id. Every event here holds at
 * most one handler, because add replaces the stored delegate and remove clears it only on an exact
 * match. The get_/set_ accessors are synchronized on the instance, while the Do methods read the
 * fields directly, outside that lock.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi; 
using JavaInterfaceTypesUnit;
using DataProviderInterfaceUnit;
using DocumentGeneratorModelUnit;
using DocumentGeneratorTypes;
namespace DocumentGeneratorModelManagerSettingsUnit
{
	[Borland.Delphi.TUnitName("DocumentGeneratorModelManagerSettingsUnit")]
	public class TDocumentGeneratorModelManagerSettings
	{
		internal TOnGetExternalGroupSettings FOnGetExternalGroupSettings;
		internal TOnGetImportGroupSettings FOnGetImportGroupSettings;
		/// <summary>
		/// Backing value for the InterfacesUsed property; DoGetInterfacesUsed does not read or
		/// write it, since it works only on the caller's ref argument.
		/// </summary>
		internal TInterfacesUsed FInterfacesUsed;
		internal TGetInterfacesUsed FOnGetInterfacesUsed;
		internal TOnGetTemplatePaths FOnGetTemplatePaths;
		internal TOnGetTemplateDgdFile FOnGetTemplateDgdFile;
		internal TOnHasTemplateDgdFile FOnHasTemplateDgdFile;
		internal TPreCompileEvent FOnPreCompileEvent;
		internal TPostCompileEvent FOnPostCompileEvent;
		internal TOnGetDataProvider FOnGetDataProvider;
		/// <summary>
		/// Set explicitly in the constructor; FUseSumFieldAddress, FExtendedEdit and
		/// FSystemTemplate keep the bool default of false.
		/// </summary>
		internal bool FUseTextLogo;
		internal bool FUseSumFieldAddress;
		/// <summary>
		/// The one callback treated as mandatory: DoOnGetDelfRootId throws instead of returning a
		/// default when this is null.
		/// </summary>
		internal TOnGetDelfRootId FOnGetDelfRootId;
		internal TOnOkToWriteDgdModel FOnOkToWrite;
		internal TOnDgdModelCreated FOnModelCreated;
		internal TOnDgdModelDeleted FOnModelDeleted;
		internal bool FExtendedEdit;
		internal bool FSystemTemplate;
		public TDocumentGeneratorModelManagerSettings():base()
		{
			FUseTextLogo = false;
		}
		
        
        
		/// <summary>
		/// Returns null when no handler is assigned, so callers must accept a null settings object
		/// as well as whatever the handler returns.
		/// </summary>
		public IImportGroupSettings DoGetImportGroupSettings(TDocumentGeneratorModel Model, string FileName)
		{
			IImportGroupSettings result = default(IImportGroupSettings);
			if( FOnGetImportGroupSettings != null)
			{
				result = FOnGetImportGroupSettings(Model, FileName);
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Same shape as DoGetImportGroupSettings, keyed by an address string instead of a file
		/// name; yields null when unassigned.
		/// </summary>
		public IExternalGroupSettings DoGetExternalGroupSettings(TDocumentGeneratorModel Model, string Address)
		{
			IExternalGroupSettings result = default(IExternalGroupSettings);
			if( FOnGetExternalGroupSettings != null)
			{
				result = FOnGetExternalGroupSettings(Model, Address);
			}
			else
			{
				result = null;
			}
			return result;
		}
        
		/// <summary>
		/// The handler can rewrite aInterfacesUsed through ref. With no handler the caller's value
		/// comes back untouched, so a caller that pre-fills it gets that same value as the result.
		/// </summary>
		public void DoGetInterfacesUsed(TDocumentGeneratorModel Model, ref TInterfacesUsed aInterfacesUsed)
		{
			if( FOnGetInterfacesUsed != null)
			{
				FOnGetInterfacesUsed(Model, ref aInterfacesUsed);
			}
		}

		/// <summary>
		/// Returns an empty string when unassigned; a null returned by an assigned handler is
		/// passed through as is.
		/// </summary>
		public string DoOnGetTemplatePaths()
		{
			string result = "";
			if( FOnGetTemplatePaths != null)
			{
				result = FOnGetTemplatePaths();
			}
			else
			{
				result = "";
			}
			return result;
		}
		
		/// <summary>
		/// DeleteDgdFile is an in/out flag for the handler to set. With no handler it keeps
		/// whatever the caller passed, and the result is an empty string.
		/// </summary>
		public string DoGetTemplateDgdFile(TDocumentGeneratorModel aModel, ref bool DeleteDgdFile)
		{
			string result = "";
			if( FOnGetTemplateDgdFile != null)
			{
				result = FOnGetTemplateDgdFile(aModel, ref DeleteDgdFile);
			}
			else
			{
				result = "";
			}
			return result;
		}
		
		/// <summary>
		/// Defaults to false, meaning no template file is reported unless a handler says otherwise.
		/// </summary>
		public bool DoHasTemplateDgdFile(TDocumentGeneratorModel aModel)
		{
			bool result = false;
			if( FOnHasTemplateDgdFile != null)
			{
				result = FOnHasTemplateDgdFile(aModel);
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// A null or empty EventName suppresses the call even when a handler is assigned, so the
		/// handler only ever sees a non-empty name.
		/// </summary>
		public void DoPreCompileEvent(TDocumentGeneratorModel Model , [In]string EventName)
		{
			if( !string.IsNullOrEmpty(EventName) )
			{
				if( FOnPreCompileEvent != null)
				{
					FOnPreCompileEvent(Model, EventName);
				}
			}
		}
		
		
		/// <summary>
		/// Same guard as DoPreCompileEvent: no call for a null or empty EventName or an unassigned
		/// handler.
		/// </summary>
		public void DoPostCompileEvent(TDocumentGeneratorModel Model , [In]string EventName)
		{
			if( !string.IsNullOrEmpty(EventName) )
			{
				if( FOnPostCompileEvent != null)
				{
					FOnPostCompileEvent(Model, EventName);
				}
			}
		}

		/// <summary>
		/// Returns nothing; any effect comes from the handler acting on the model or the provider
		/// passed in.
		/// </summary>
		public void DoGetDataProvider(TDocumentGeneratorModel Model, [In]IDataProvider DataProvider)
		{
			if( FOnGetDataProvider != null)
			{
				FOnGetDataProvider(Model, DataProvider);
			}
		}
		
		/// <summary>
		/// No default is possible here: an unassigned handler raises a plain System.Exception, so
		/// the 0 initial value is never returned from that branch.
		/// </summary>
		public int DoOnGetDelfRootId(TDocumentGeneratorModel aModel)
		{
			int result = 0;
			if( FOnGetDelfRootId != null)
			{
				result = FOnGetDelfRootId(aModel);
			}
			else
			{
				throw new Exception("Error OnGetDelfRootId is not assigned in "
					+"TDocumentGeneratorModelManagerSettings.DoOnGetDelfRootId");
			}
			return result;
		}

		/// <summary>
		/// Defaults to true, so writing is permitted unless a handler is assigned and returns
		/// false.
		/// </summary>
		public bool DoOnOkToWrite(TDocumentGeneratorModel aModel)
		{
			bool result = false;
			if( FOnOkToWrite != null)
			{
				result = FOnOkToWrite(aModel);
			}
			else
			{
				result = true;
			}
			return result;
		}
		
        /// <summary>
        /// Notification only; nothing happens without a handler.
        /// </summary>
        public void DoOnModelCreated(TDocumentGeneratorModel aModel)
        {
            if( FOnModelCreated != null)
            {
                FOnModelCreated(aModel);
            }
        }
		
		/// <summary>
		/// Passes two integer ids rather than a model object, so the handler gets no model instance
		/// for the deleted item.
		/// </summary>
		public void DoOnModelDeleted(int StorageUnitId, int Identifier)
		{
			if( FOnModelDeleted != null)
			{
				FOnModelDeleted(StorageUnitId, Identifier);
			}
		}
		/// <summary>
		/// Plain storage; Browsable(false) hides it from a designer property grid.
		/// </summary>
		[Browsable(false)]
		public TInterfacesUsed InterfacesUsed {
			get {
				 return FInterfacesUsed;
			}
			set {
				FInterfacesUsed = value;
			}
		}
		/// <summary>
		/// Stored flag only; no method in this class reads it.
		/// </summary>
		[Browsable(false)]
		public bool SystemTemplate {
			get {
				return FSystemTemplate;
			}
			set {
				FSystemTemplate = value;
			}
		}
		/// <summary>
		/// Stored flag only, like SystemTemplate.
		/// </summary>
		[Browsable(false)]
		public bool ExtendedEdit {
			get {
				return FExtendedEdit;
			}
			set {
				FExtendedEdit = value;
			}
		}
		/// <summary>
		/// Synchronized on an instance method locks on this object, so these accessors and the
		/// event add/remove blocks serialize against each other.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetInterfacesUsed get_OnGetInterfacesUsed()
		{
			return FOnGetInterfacesUsed;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetInterfacesUsed(TGetInterfacesUsed Value)
		{
			FOnGetInterfacesUsed = Value;
		}
		/// <summary>
		/// Add replaces rather than combines. For example, after add A then add B only B is called.
		/// Removing A then does nothing because the field holds B, and removing B sets it to null.
		/// </summary>
		[Browsable(false)]
		public event TGetInterfacesUsed OnGetInterfacesUsed {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetInterfacesUsed(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetInterfacesUsed == value) set_OnGetInterfacesUsed(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetImportGroupSettings get_OnGetImportGroupSettings()
		{
			return FOnGetImportGroupSettings;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetImportGroupSettings(TOnGetImportGroupSettings Value)
		{
			FOnGetImportGroupSettings = Value;
		}
		/// <summary>
		/// Single-slot like the other events; clearing it makes DoGetImportGroupSettings return
		/// null again.
		/// </summary>
		[Browsable(false)]
		public event TOnGetImportGroupSettings OnGetImportGroupSettings {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetImportGroupSettings(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetImportGroupSettings == value) set_OnGetImportGroupSettings(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetExternalGroupSettings get_OnGetExternalGroupSettings()
		{
			return FOnGetExternalGroupSettings;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetExternalGroupSettings(TOnGetExternalGroupSettings Value)
		{
			FOnGetExternalGroupSettings = Value;
		}
		/// <summary>
		/// Clearing this handler makes DoGetExternalGroupSettings fall back to null.
		/// </summary>
		[Browsable(false)]
		public event TOnGetExternalGroupSettings OnGetExternalGroupSettings {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetExternalGroupSettings(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetExternalGroupSettings == value) set_OnGetExternalGroupSettings(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetTemplatePaths get_OnGetTemplatePaths()
		{
			return FOnGetTemplatePaths;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetTemplatePaths(TOnGetTemplatePaths Value)
		{
			FOnGetTemplatePaths = Value;
		}
		/// <summary>
		/// Clearing this handler makes DoOnGetTemplatePaths return an empty string.
		/// </summary>
		[Browsable(false)]
		public event TOnGetTemplatePaths OnGetTemplatePaths {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetTemplatePaths(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetTemplatePaths == value) set_OnGetTemplatePaths(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetTemplateDgdFile get_OnGetTemplateDgdFile()
		{
			return FOnGetTemplateDgdFile;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetTemplateDgdFile(TOnGetTemplateDgdFile Value)
		{
			FOnGetTemplateDgdFile = Value;
		}
		/// <summary>
		/// A second add silently drops the first handler, which then no longer sets DeleteDgdFile.
		/// </summary>
		[Browsable(false)]
		public event TOnGetTemplateDgdFile OnGetTemplateDgdFile {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetTemplateDgdFile(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetTemplateDgdFile == value) set_OnGetTemplateDgdFile(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnHasTemplateDgdFile get_OnHasTemplateDgdFile()
		{
			return FOnHasTemplateDgdFile;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnHasTemplateDgdFile(TOnHasTemplateDgdFile Value)
		{
			FOnHasTemplateDgdFile = Value;
		}
		/// <summary>
		/// Clearing this handler makes DoHasTemplateDgdFile report false.
		/// </summary>
		[Browsable(false)]
		public event TOnHasTemplateDgdFile OnHasTemplateDgdFile {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnHasTemplateDgdFile(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnHasTemplateDgdFile == value) set_OnHasTemplateDgdFile(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TPreCompileEvent get_OnPreCompileEvent()
		{
			return FOnPreCompileEvent;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPreCompileEvent(TPreCompileEvent Value)
		{
			FOnPreCompileEvent = Value;
		}
		/// <summary>
		/// Even with a handler attached, DoPreCompileEvent calls it only for a non-empty event
		/// name.
		/// </summary>
		[Browsable(false)]
		public event TPreCompileEvent OnPreCompileEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnPreCompileEvent(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnPreCompileEvent == value) set_OnPreCompileEvent(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TPostCompileEvent get_OnPostCompileEvent()
		{
			return FOnPostCompileEvent;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPostCompileEvent(TPostCompileEvent Value)
		{
			FOnPostCompileEvent = Value;
		}
		/// <summary>
		/// Mirrors OnPreCompileEvent with the same empty-name guard in DoPostCompileEvent.
		/// </summary>
		[Browsable(false)]
		public event TPostCompileEvent OnPostCompileEvent {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnPostCompileEvent(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnPostCompileEvent == value) set_OnPostCompileEvent(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetDataProvider get_OnGetDataProvider()
		{
			return FOnGetDataProvider;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetDataProvider(TOnGetDataProvider Value)
		{
			FOnGetDataProvider = Value;
		}
		/// <summary>
		/// One handler at a time receives the model and provider from DoGetDataProvider.
		/// </summary>
		[Browsable(false)]
		public event TOnGetDataProvider OnGetDataProvider {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetDataProvider(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetDataProvider == value) set_OnGetDataProvider(null);
			}
		}
		/// <summary>
		/// Stored flag, initialised to false in the constructor and not read by this class.
		/// </summary>
		[Browsable(false)]
		public Boolean UseTextLogo {
			get {
				 return FUseTextLogo;
			}
			set {
				FUseTextLogo = value;
			}
		}
		/// <summary>
		/// Stored flag, default false, not read by this class.
		/// </summary>
		[Browsable(false)]
		public Boolean UseSumFieldAddress {
			get {
				 return FUseSumFieldAddress;
			}
			set {
				FUseSumFieldAddress = value;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetDelfRootId get_OnGetDelfRootId()
		{
			return FOnGetDelfRootId;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetDelfRootId(TOnGetDelfRootId Value)
		{
			FOnGetDelfRootId = Value;
		}
		/// <summary>
		/// Removing the matching handler puts DoOnGetDelfRootId back into its throwing state.
		/// </summary>
		[Browsable(false)]
		public event TOnGetDelfRootId OnGetDelfRootId {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnGetDelfRootId(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnGetDelfRootId == value) set_OnGetDelfRootId(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnOkToWriteDgdModel get_OnOkToWrite()
		{
			return FOnOkToWrite;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnOkToWrite(TOnOkToWriteDgdModel Value)
		{
			FOnOkToWrite = Value;
		}
		/// <summary>
		/// Removing the matching handler reverts DoOnOkToWrite to always returning true.
		/// </summary>
		[Browsable(false)]
		public event TOnOkToWriteDgdModel OnOkToWrite {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnOkToWrite(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnOkToWrite == value) set_OnOkToWrite(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnDgdModelCreated get_OnModelCreated()
		{
			return FOnModelCreated;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModelCreated(TOnDgdModelCreated Value)
		{
			FOnModelCreated = Value;
		}
		/// <summary>
		/// Only the last added handler is notified by DoOnModelCreated.
		/// </summary>
		[Browsable(false)]
		public event TOnDgdModelCreated OnModelCreated {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnModelCreated(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnModelCreated == value) set_OnModelCreated(null);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnDgdModelDeleted get_OnModelDeleted()
		{
			return FOnModelDeleted;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnModelDeleted(TOnDgdModelDeleted Value)
		{
			FOnModelDeleted = Value;
		}
		/// <summary>
		/// Remove compares against the stored delegate, so removing a handler that was already
		/// replaced leaves the current one in place.
		/// </summary>
		[Browsable(false)]
		public event TOnDgdModelDeleted OnModelDeleted {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				set_OnModelDeleted(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if( FOnModelDeleted == value) set_OnModelDeleted(null);
			}
		}
	}
}
