/*
 * Holds a set of view options and event handlers that a form can configure at design time, and
 * copies them onto a TDelfViewOptions object when UpdateOptions is called. Plain options are kept
 * in private fields behind simple properties. Each handler is a single delegate behind a locked
 * get_/set_ pair and an event whose add calls that setter. The QueryOverviewComponent reference is
 * kept in step with free notifications, so the Notification override clears it when that component
 * is removed. Most remaining members forward straight to TComponentHelper, TPersistentHelper or
 * TObjectHelper with this instance, and a nested metaclass builds instances for a given owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DelfViewOptionsUnit;
using QueryOverviewComponentUnit;

namespace CyleDex
{
	[TUnitNameAttribute("CyleDex")]
	public partial class TDelfViewOptionsComponent : System.ComponentModel.Component, Borland.Vcl.IComponent, Borland.Vcl.IPersistent
	{
		/// <summary>
		/// Swaps the referenced component while keeping free notifications paired with the
		/// reference. The old component first stops notifying this instance, and only then is the
		/// new one asked to. Without the first step, a component that is no longer referenced would
		/// still call Notification when it is freed. Without the second, freeing the new component
		/// would leave a stale reference here. Passing null only unregisters the old component.
		/// Passing the same component again removes its notification and then adds it back, so it
		/// ends up registered once more.
		/// </summary>
		internal void SetQueryOverviewComponent([In] TQueryOverviewComponent Value)
		{
			if (FQueryOverviewComponent != null)
			{
				FQueryOverviewComponent.RemoveFreeNotification(this);
			}
			FQueryOverviewComponent = Value;
			if (FQueryOverviewComponent != null)
			{
				FQueryOverviewComponent.FreeNotification(this);
			}
		}
		/// <summary>
		/// Base component handling runs first through the helper. After that, a removal of the held
		/// component clears the reference through the property setter, which calls
		/// RemoveFreeNotification on the departing component before nulling the field. Insert
		/// operations, and removals of any other component, leave the reference unchanged.
		/// </summary>
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
			// When nothing is held, Object.Equals returns false for any non-null AComponent, so
			// nothing is cleared. The comparison uses the component's own Equals only after the
			// reference check fails.
			if (Operation == TOperation.opRemove && Object.Equals(AComponent, FQueryOverviewComponent))
			{
				QueryOverviewComponent = null;
			}
		}
		/// <summary>
		/// The explicit Borland.Vcl interface members in this class each forward to the virtual
		/// method of the same name. A call made through the interface therefore still reaches an
		/// override in a subclass.
		/// </summary>
		void Borland.Vcl.IComponent.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		/// <summary>
		/// The owner registration through the helper runs before any option is set. UseEnter is the
		/// only option given a value here. Starting it at true matches the non-zero default
		/// declared on its property, while the other options declare zero defaults.
		/// </summary>
		public TDelfViewOptionsComponent(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FUseEnter = true;
		}
		/// <summary>
		/// Pushes every option and every handler onto Options, overwriting whatever it held before.
		/// A handler that is null here replaces any handler already on Options with null, so
		/// calling this wipes handlers that were set on Options directly. With a null Options the
		/// first assignment fails before anything is copied.
		/// </summary>
		public void UpdateOptions(TDelfViewOptions Options)
		{
			Options.PrintView = PrintView;
			Options.UseEnter = UseEnter;
			// The same component reference is handed over. If this instance later clears its own
			// reference after a removal notification, only this instance's field changes, not the
			// value already copied into Options.
			Options.QueryOverviewComponent = QueryOverviewComponent;
			Options.Wysiwyg = Wysiwyg;
			Options.ShowBorder = ShowBorder;
			Options.DoNotSelect = DoNotSelect;
			Options.FocusOldModalField = FocusOldModalField;
			Options.FocusDefaultButton = FocusDefaultButton;
			Options.ExtendedSru = ExtendedSru;
			// Event assignment
			Options.set_OnDelfMessageProc(get_OnDelfMessageProc());
			// Each handler is fetched through its own locked getter, one at a time. A handler
			// replaced on another thread between two of these calls can therefore leave Options
			// with a mix of old and new handlers.
			Options.set_OnOkToDeleteEndlessRow(get_OnOkToDeleteEndlessRow());
			Options.set_OnPreProcPage(get_OnPreProcPage());
			Options.set_OnPostProcPage(get_OnPostProcPage());
			Options.set_OnPreSelectPage(get_OnPreSelectPage());
			Options.set_OnPostSelectPage(get_OnPostSelectPage());
			Options.set_OnPreProcessModule(get_OnPreProcessModule());
			Options.set_OnPostProcessModule(get_OnPostProcessModule());
			Options.set_OnProcessField(get_OnProcessField());
			Options.set_OnFocusField(get_OnFocusField());
			Options.set_OnGetAllowedEnclConInputChars(get_OnGetAllowedEnclConInputChars());
			Options.set_OnGetPageTitle(get_OnGetPageTitle());
			Options.set_OnGetEnclosureConnectionStr(get_OnGetEnclosureConnectionStr());
			Options.set_OnSetEnclosureConnectionStr(get_OnSetEnclosureConnectionStr());
			Options.set_OnGetEnclosureStr(get_OnGetEnclosureStr());
			Options.set_OnSetEnclosureStr(get_OnSetEnclosureStr());
			Options.set_OnGetEnclosureDescription(get_OnGetEnclosureDescription());
			Options.set_OnProcessButton(get_OnProcessButton());
			Options.set_OnGetFormReadOnly(get_OnGetFormReadOnly());
			Options.set_OnGetPageLocked(get_OnGetPageLocked());
			Options.set_OnLeftButtonDoubleClicked(get_OnLeftButtonDoubleClicked());
			Options.set_OnRightButtonClicked(get_OnRightButtonClicked());
			Options.set_OnFieldHint(get_OnFieldHint());
			Options.set_OnEndlessHeaderClicked(get_OnEndlessHeaderClicked());
		}
		/// <summary>
		/// The properties from here down to ExtendedSru are plain field wrappers with no validation
		/// or change notification. Changing one has no effect on a TDelfViewOptions object until
		/// UpdateOptions is called again. DefaultValue gives designers the value to compare against
		/// when deciding whether to store a property.
		/// </summary>
		[DefaultValue((Int16)(0)), Browsable(true)]
		public bool PrintView
		{
			get
			{
				bool result;
				result = FPrintView; // function result
				return result;
			}
			set
			{
				FPrintView = value;
			}
		}
		/// <summary>
		/// This is the only option whose declared default is non-zero, which agrees with the
		/// constructor setting FUseEnter to true.
		/// </summary>
		[Browsable(true), DefaultValue((Int16)(-1))]
		public bool UseEnter
		{
			get
			{
				bool result;
				result = FUseEnter; // function result
				return result;
			}
			set
			{
				FUseEnter = value;
			}
		}
		/// <summary>
		/// There is no DefaultValue here. A null reference is the unset state, as set up by the
		/// free-notification handling above.
		/// </summary>
		[Browsable(true)]
		public TQueryOverviewComponent QueryOverviewComponent
		{
			get
			{
				TQueryOverviewComponent result;
				result = FQueryOverviewComponent; // function result
				return result;
			}
			[param: In]
			set
			{
				// The setter must go through SetQueryOverviewComponent. Assigning
				// FQueryOverviewComponent directly would skip the RemoveFreeNotification and
				// FreeNotification pairing, which keeps the reference from outliving the
				// component.
				SetQueryOverviewComponent(value);
			}
		}
		/// <summary>
		/// Unlike most of its siblings, Wysiwyg declares no DefaultValue, so designers have no
		/// stated default to compare it against.
		/// </summary>
		[Browsable(true)]
		public bool Wysiwyg
		{
			get
			{
				bool result;
				result = FWysiwyg; // function result
				return result;
			}
			set
			{
				FWysiwyg = value;
			}
		}
		[DefaultValue((Int16)(0)), Browsable(true)]
		public bool ShowBorder
		{
			get
			{
				bool result;
				result = FShowBorder; // function result
				return result;
			}
			set
			{
				FShowBorder = value;
			}
		}
		[DefaultValue((Int16)(0)), Browsable(true)]
		public bool DoNotSelect
		{
			get
			{
				bool result;
				result = FDoNotSelect; // function result
				return result;
			}
			set
			{
				FDoNotSelect = value;
			}
		}
		[DefaultValue((Int16)(0)), Browsable(true)]
		public bool FocusOldModalField
		{
			get
			{
				bool result;
				result = FFocusOldModalField; // function result
				return result;
			}
			set
			{
				FFocusOldModalField = value;
			}
		}
		[DefaultValue((Int16)(0)), Browsable(true)]
		public bool FocusDefaultButton
		{
			get
			{
				bool result;
				result = FFocusDefaultButton; // function result
				return result;
			}
			set
			{
				FFocusDefaultButton = value;
			}
		}
		/// <summary>
		/// ExtendedSru also declares no DefaultValue, like Wysiwyg.
		/// </summary>
		[Browsable(true)]
		public bool ExtendedSru
		{
			get
			{
				bool result;
				result = FExtendedSru; // function result
				return result;
			}
			set
			{
				FExtendedSru = value;
			}
		}
		/// <summary>
		/// The handler is read under a lock on this instance, so the read is paired with
		/// set_OnDelfMessageProc. Every handler below follows the same getter, setter and event
		/// pattern.
		/// </summary>
		public TDelfMessageProc get_OnDelfMessageProc()
		{
			TDelfMessageProc result;
			lock (this)
			{
				result = FOnDelfMessageProc;
			}
			return result;
		}
		public void set_OnDelfMessageProc(TDelfMessageProc Value)
		{
			lock (this)
			{
				FOnDelfMessageProc = Value;
			}
		}
		public event TDelfMessageProc OnDelfMessageProc
		{
			// Adding a handler replaces the stored one instead of combining with it. Subscribing a
			// second handler with += discards the first, so the event holds at most one handler.
			// The nested lock on this in the setter does not deadlock, because a monitor can be
			// re-entered by the thread that already holds it.
			add
			{
				lock (this)
				{
					set_OnDelfMessageProc(value);
				}
			}
			// Remove leaves the stored handler in place. Unsubscribing does not detach it; only
			// set_OnDelfMessageProc(null) does.
			remove
			{
			}
		}
		/// <summary>
		/// Follows the same locked single-handler pattern as OnDelfMessageProc.
		/// </summary>
		public TOkToDeleteEndlessRow get_OnOkToDeleteEndlessRow()
		{
			TOkToDeleteEndlessRow result;
			lock (this)
			{
				result = FOnOkToDeleteEndlessRow;
			}
			return result;
		}
		public void set_OnOkToDeleteEndlessRow(TOkToDeleteEndlessRow Value)
		{
			lock (this)
			{
				FOnOkToDeleteEndlessRow = Value;
			}
		}
		public event TOkToDeleteEndlessRow OnOkToDeleteEndlessRow
		{
			add
			{
				lock (this)
				{
					set_OnOkToDeleteEndlessRow(value);
				}
			}
			// As with OnDelfMessageProc, the stored handler stays in place after unsubscribing.
			// The only way to clear it is to call set_OnOkToDeleteEndlessRow(null).
			remove
			{
			}
		}
		/// <summary>
		/// OnPreProcPage follows the same single-handler pattern, and so does each handler down to
		/// OnEndlessHeaderClicked. In every one of them, a later add overwrites an earlier one.
		/// </summary>
		public TPreProcPage get_OnPreProcPage()
		{
			TPreProcPage result;
			lock (this)
			{
				result = FOnPreProcPage;
			}
			return result;
		}
		public void set_OnPreProcPage(TPreProcPage Value)
		{
			lock (this)
			{
				FOnPreProcPage = Value;
			}
		}
		public event TPreProcPage OnPreProcPage
		{
			add
			{
				lock (this)
				{
					set_OnPreProcPage(value);
				}
			}
			remove
			{
			}
		}
		public TPostProcPage get_OnPostProcPage()
		{
			TPostProcPage result;
			lock (this)
			{
				result = FOnPostProcPage;
			}
			return result;
		}
		public void set_OnPostProcPage(TPostProcPage Value)
		{
			lock (this)
			{
				FOnPostProcPage = Value;
			}
		}
		public event TPostProcPage OnPostProcPage
		{
			add
			{
				lock (this)
				{
					set_OnPostProcPage(value);
				}
			}
			remove
			{
			}
		}
		public TPreSelectPage get_OnPreSelectPage()
		{
			TPreSelectPage result;
			lock (this)
			{
				result = FOnPreSelectPage;
			}
			return result;
		}
		public void set_OnPreSelectPage(TPreSelectPage Value)
		{
			lock (this)
			{
				FOnPreSelectPage = Value;
			}
		}
		public event TPreSelectPage OnPreSelectPage
		{
			add
			{
				lock (this)
				{
					set_OnPreSelectPage(value);
				}
			}
			remove
			{
			}
		}
		public TPostSelectPage get_OnPostSelectPage()
		{
			TPostSelectPage result;
			lock (this)
			{
				result = FOnPostSelectPage;
			}
			return result;
		}
		public void set_OnPostSelectPage(TPostSelectPage Value)
		{
			lock (this)
			{
				FOnPostSelectPage = Value;
			}
		}
		public event TPostSelectPage OnPostSelectPage
		{
			add
			{
				lock (this)
				{
					set_OnPostSelectPage(value);
				}
			}
			remove
			{
			}
		}
		public TPreProcessModule get_OnPreProcessModule()
		{
			TPreProcessModule result;
			lock (this)
			{
				result = FOnPreProcessModule;
			}
			return result;
		}
		public void set_OnPreProcessModule(TPreProcessModule Value)
		{
			lock (this)
			{
				FOnPreProcessModule = Value;
			}
		}
		public event TPreProcessModule OnPreProcessModule
		{
			add
			{
				lock (this)
				{
					set_OnPreProcessModule(value);
				}
			}
			remove
			{
			}
		}
		public TPostProcessModule get_OnPostProcessModule()
		{
			TPostProcessModule result;
			lock (this)
			{
				result = FOnPostProcessModule;
			}
			return result;
		}
		public void set_OnPostProcessModule(TPostProcessModule Value)
		{
			lock (this)
			{
				FOnPostProcessModule = Value;
			}
		}
		public event TPostProcessModule OnPostProcessModule
		{
			add
			{
				lock (this)
				{
					set_OnPostProcessModule(value);
				}
			}
			remove
			{
			}
		}
		/// <summary>
		/// OnProcessField is one of the handlers copied by UpdateOptions. Changing it here after
		/// that call does not reach the options object until UpdateOptions runs again.
		/// </summary>
		public TProcessField get_OnProcessField()
		{
			TProcessField result;
			lock (this)
			{
				result = FOnProcessField;
			}
			return result;
		}
		public void set_OnProcessField(TProcessField Value)
		{
			lock (this)
			{
				FOnProcessField = Value;
			}
		}
		public event TProcessField OnProcessField
		{
			add
			{
				lock (this)
				{
					set_OnProcessField(value);
				}
			}
			remove
			{
			}
		}
		public TFocusField get_OnFocusField()
		{
			TFocusField result;
			lock (this)
			{
				result = FOnFocusField;
			}
			return result;
		}
		public void set_OnFocusField(TFocusField Value)
		{
			lock (this)
			{
				FOnFocusField = Value;
			}
		}
		public event TFocusField OnFocusField
		{
			add
			{
				lock (this)
				{
					set_OnFocusField(value);
				}
			}
			remove
			{
			}
		}
		public TGetAllowedEnclConInputChars get_OnGetAllowedEnclConInputChars()
		{
			TGetAllowedEnclConInputChars result;
			lock (this)
			{
				result = FOnGetAllowedEnclConInputChars;
			}
			return result;
		}
		public void set_OnGetAllowedEnclConInputChars(TGetAllowedEnclConInputChars Value)
		{
			lock (this)
			{
				FOnGetAllowedEnclConInputChars = Value;
			}
		}
		public event TGetAllowedEnclConInputChars OnGetAllowedEnclConInputChars
		{
			add
			{
				lock (this)
				{
					set_OnGetAllowedEnclConInputChars(value);
				}
			}
			remove
			{
			}
		}
		public TGetPageTitle get_OnGetPageTitle()
		{
			TGetPageTitle result;
			lock (this)
			{
				result = FOnGetPageTitle;
			}
			return result;
		}
		public void set_OnGetPageTitle(TGetPageTitle Value)
		{
			lock (this)
			{
				FOnGetPageTitle = Value;
			}
		}
		public event TGetPageTitle OnGetPageTitle
		{
			add
			{
				lock (this)
				{
					set_OnGetPageTitle(value);
				}
			}
			remove
			{
			}
		}
		/// <summary>
		/// The get and set enclosure connection handlers are stored separately. Assigning one of
		/// them leaves the other unchanged.
		/// </summary>
		public TGetEnclosureConnectionStr get_OnGetEnclosureConnectionStr()
		{
			TGetEnclosureConnectionStr result;
			lock (this)
			{
				result = FOnGetEnclosureConnectionStr;
			}
			return result;
		}
		public void set_OnGetEnclosureConnectionStr(TGetEnclosureConnectionStr Value)
		{
			lock (this)
			{
				FOnGetEnclosureConnectionStr = Value;
			}
		}
		public event TGetEnclosureConnectionStr OnGetEnclosureConnectionStr
		{
			add
			{
				lock (this)
				{
					set_OnGetEnclosureConnectionStr(value);
				}
			}
			remove
			{
			}
		}
		public TSetEnclosureConnectionStr get_OnSetEnclosureConnectionStr()
		{
			TSetEnclosureConnectionStr result;
			lock (this)
			{
				result = FOnSetEnclosureConnectionStr;
			}
			return result;
		}
		public void set_OnSetEnclosureConnectionStr(TSetEnclosureConnectionStr Value)
		{
			lock (this)
			{
				FOnSetEnclosureConnectionStr = Value;
			}
		}
		public event TSetEnclosureConnectionStr OnSetEnclosureConnectionStr
		{
			add
			{
				lock (this)
				{
					set_OnSetEnclosureConnectionStr(value);
				}
			}
			remove
			{
			}
		}
		public TGetEnclosureStr get_OnGetEnclosureStr()
		{
			TGetEnclosureStr result;
			lock (this)
			{
				result = FOnGetEnclosureStr;
			}
			return result;
		}
		public void set_OnGetEnclosureStr(TGetEnclosureStr Value)
		{
			lock (this)
			{
				FOnGetEnclosureStr = Value;
			}
		}
		public event TGetEnclosureStr OnGetEnclosureStr
		{
			add
			{
				lock (this)
				{
					set_OnGetEnclosureStr(value);
				}
			}
			remove
			{
			}
		}
		public TSetEnclosureStr get_OnSetEnclosureStr()
		{
			TSetEnclosureStr result;
			lock (this)
			{
				result = FOnSetEnclosureStr;
			}
			return result;
		}
		public void set_OnSetEnclosureStr(TSetEnclosureStr Value)
		{
			lock (this)
			{
				FOnSetEnclosureStr = Value;
			}
		}
		public event TSetEnclosureStr OnSetEnclosureStr
		{
			add
			{
				lock (this)
				{
					set_OnSetEnclosureStr(value);
				}
			}
			remove
			{
			}
		}
		public TGetEnclosureDescription get_OnGetEnclosureDescription()
		{
			TGetEnclosureDescription result;
			lock (this)
			{
				result = FOnGetEnclosureDescription;
			}
			return result;
		}
		public void set_OnGetEnclosureDescription(TGetEnclosureDescription Value)
		{
			lock (this)
			{
				FOnGetEnclosureDescription = Value;
			}
		}
		public event TGetEnclosureDescription OnGetEnclosureDescription
		{
			add
			{
				lock (this)
				{
					set_OnGetEnclosureDescription(value);
				}
			}
			remove
			{
			}
		}
		public TProcessButton get_OnProcessButton()
		{
			TProcessButton result;
			lock (this)
			{
				result = FOnProcessButton;
			}
			return result;
		}
		public void set_OnProcessButton(TProcessButton Value)
		{
			lock (this)
			{
				FOnProcessButton = Value;
			}
		}
		public event TProcessButton OnProcessButton
		{
			add
			{
				lock (this)
				{
					set_OnProcessButton(value);
				}
			}
			remove
			{
			}
		}
		public TGetFormReadOnly get_OnGetFormReadOnly()
		{
			TGetFormReadOnly result;
			lock (this)
			{
				result = FOnGetFormReadOnly;
			}
			return result;
		}
		public void set_OnGetFormReadOnly(TGetFormReadOnly Value)
		{
			lock (this)
			{
				FOnGetFormReadOnly = Value;
			}
		}
		public event TGetFormReadOnly OnGetFormReadOnly
		{
			add
			{
				lock (this)
				{
					set_OnGetFormReadOnly(value);
				}
			}
			remove
			{
			}
		}
		public TGetPageLocked get_OnGetPageLocked()
		{
			TGetPageLocked result;
			lock (this)
			{
				result = FOnGetPageLocked;
			}
			return result;
		}
		public void set_OnGetPageLocked(TGetPageLocked Value)
		{
			lock (this)
			{
				FOnGetPageLocked = Value;
			}
		}
		public event TGetPageLocked OnGetPageLocked
		{
			add
			{
				lock (this)
				{
					set_OnGetPageLocked(value);
				}
			}
			remove
			{
			}
		}
		/// <summary>
		/// The backing field here is FLeftButtonDoubleClicked, without the On prefix that the other
		/// handler fields carry. Search for that name when tracing this handler.
		/// </summary>
		public TLeftButtonDoubleClicked get_OnLeftButtonDoubleClicked()
		{
			TLeftButtonDoubleClicked result;
			lock (this)
			{
				result = FLeftButtonDoubleClicked;
			}
			return result;
		}
		public void set_OnLeftButtonDoubleClicked(TLeftButtonDoubleClicked Value)
		{
			lock (this)
			{
				FLeftButtonDoubleClicked = Value;
			}
		}
		public event TLeftButtonDoubleClicked OnLeftButtonDoubleClicked
		{
			add
			{
				lock (this)
				{
					set_OnLeftButtonDoubleClicked(value);
				}
			}
			remove
			{
			}
		}
		public TRightButtonClicked get_OnRightButtonClicked()
		{
			TRightButtonClicked result;
			lock (this)
			{
				result = FOnRightButtonClicked;
			}
			return result;
		}
		public void set_OnRightButtonClicked(TRightButtonClicked Value)
		{
			lock (this)
			{
				FOnRightButtonClicked = Value;
			}
		}
		public event TRightButtonClicked OnRightButtonClicked
		{
			add
			{
				lock (this)
				{
					set_OnRightButtonClicked(value);
				}
			}
			remove
			{
			}
		}
		public TFieldHint get_OnFieldHint()
		{
			TFieldHint result;
			lock (this)
			{
				result = FOnFieldHint;
			}
			return result;
		}
		public void set_OnFieldHint(TFieldHint Value)
		{
			lock (this)
			{
				FOnFieldHint = Value;
			}
		}
		public event TFieldHint OnFieldHint
		{
			add
			{
				lock (this)
				{
					set_OnFieldHint(value);
				}
			}
			remove
			{
			}
		}
		public TEndlessHeaderClicked get_OnEndlessHeaderClicked()
		{
			TEndlessHeaderClicked result;
			lock (this)
			{
				result = FOnEndlessHeaderClicked;
			}
			return result;
		}
		public void set_OnEndlessHeaderClicked(TEndlessHeaderClicked Value)
		{
			lock (this)
			{
				FOnEndlessHeaderClicked = Value;
			}
		}
		public event TEndlessHeaderClicked OnEndlessHeaderClicked
		{
			add
			{
				lock (this)
				{
					set_OnEndlessHeaderClicked(value);
				}
			}
			remove
			{
			}
		}
		/// <summary>
		/// The name is not stored in a field of this class. Both reading and writing Name go
		/// through TComponentHelper with this instance, so the helper's copy is the one that
		/// counts.
		/// </summary>
		[return: TComponentName]
		protected internal string GetName()
		{
			string result;
			result = TComponentHelper.GetName(this); // function result
			return result;
		}
		[TComponentName]
		public string Name
		{
			get
			{
				string result;
				result = GetName(); // function result
				return result;
			}
			[param: In, TComponentName]
			set
			{
				SetName(value);
			}
		}
		/// <summary>
		/// SetName is virtual. A subclass can therefore intercept renames, and the explicit
		/// IComponent.SetName below still reaches that override.
		/// </summary>
		protected internal virtual void SetName([In, TComponentName] string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		void Borland.Vcl.IComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		/// <summary>
		/// The stored test for Name is decided entirely by the helper for this instance.
		/// </summary>
		public bool stored_Name()
		{
			bool result;
			result = TComponentHelper.stored_Name(this); // function result
			return result;
		}
		/// <summary>
		/// Tag is an object-typed Variant that the helper keeps for this instance. This code passes
		/// any value, including null, through unchanged in both directions.
		/// </summary>
		[return: Variant]
		protected internal object GetTag()
		{
			object result;
			result = TComponentHelper.GetTag(this); // function result
			return result;
		}
		[Browsable(true), Variant]
		public object Tag
		{
			[return: Variant]
			get
			{
				object result;
				result = GetTag(); // function result
				return result;
			}
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}
		protected internal void SetTag([Variant] object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		/// <summary>
		/// ChangeName calls the helper's ChangeName and does not go through the virtual SetName. An
		/// override of SetName is therefore not reached by this path.
		/// </summary>
		protected internal void ChangeName([In, TComponentName] string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		/// <summary>
		/// Streaming support is left entirely to the helper. None of the option fields or handlers
		/// above are named here.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		void Borland.Vcl.IPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.IComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			System.ComponentModel.Component result;
			result = TComponentHelper.GetChildOwner(this); // function result
			return result;
		}
		System.ComponentModel.Component Borland.Vcl.IComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			System.ComponentModel.Component result;
			result = TComponentHelper.GetChildParent(this); // function result
			return result;
		}
		System.ComponentModel.Component Borland.Vcl.IComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		/// <summary>
		/// The return type is MarshalByRefObject because that is what IPersistent.GetOwner
		/// declares. The explicit implementation below returns this method's result unchanged.
		/// </summary>
		protected internal virtual MarshalByRefObject GetOwner()
		{
			MarshalByRefObject result;
			result = TComponentHelper.GetOwner(this); // function result
			return result;
		}
		MarshalByRefObject Borland.Vcl.IPersistent.GetOwner()
		{
			return this.GetOwner();
		}
		protected internal TComponentSite GetSiteObject()
		{
			TComponentSite result;
			result = TComponentHelper.GetSiteObject(this); // function result
			return result;
		}
		/// <summary>
		/// The signature matches System.EventHandler, so this method can be attached to a Disposed
		/// event. It only hands the sender and arguments to the helper together with this instance.
		/// </summary>
		protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		void Borland.Vcl.IComponent.Loaded()
		{
			this.Loaded();
		}
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.IComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.IComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		/// <summary>
		/// DefaultParameterValue records true as the default for SetChildren, for callers that
		/// honour that attribute.
		/// </summary>
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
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
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.IComponent.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		void Borland.Vcl.IComponent.Updating()
		{
			this.Updating();
		}
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		void Borland.Vcl.IComponent.Updated()
		{
			this.Updated();
		}
		/// <summary>
		/// ValidateRename, ValidateContainer and ValidateInsert are virtual. A subclass can add its
		/// own checks around the helper's checks.
		/// </summary>
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void Borland.Vcl.IComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.IComponent.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.IComponent.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.IComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		/// <summary>
		/// DestroyComponents and Destroying act on this instance's owned components and state
		/// through the helper. This class adds no work of its own to either step.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			bool result;
			result = TComponentHelper.ExecuteAction(this, Action); // function result
			return result;
		}
		public System.ComponentModel.Component FindComponent([In] string AName)
		{
			System.ComponentModel.Component result;
			result = TComponentHelper.FindComponent(this, AName); // function result
			return result;
		}
		/// <summary>
		/// This is the counterpart of the call made on QueryOverviewComponent in
		/// SetQueryOverviewComponent. Here another component asks to be told through its own
		/// Notification when this one is freed.
		/// </summary>
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		/// <summary>
		/// A public GetEnumerator lets foreach iterate this component directly, using the helper's
		/// TComponentEnumerator.
		/// </summary>
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			System.ComponentModel.Component result;
			result = TComponentHelper.GetParentComponent(this); // function result
			return result;
		}
		public virtual string GetNamePath()
		{
			string result;
			result = TComponentHelper.GetNamePath(this); // function result
			return result;
		}
		public virtual bool HasParent()
		{
			bool result;
			result = TComponentHelper.HasParent(this); // function result
			return result;
		}
		/// <summary>
		/// InsertComponent and RemoveComponent change which components this instance owns.
		/// FindComponent and the enumerator above both look through those owned components.
		/// </summary>
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		public virtual bool UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			bool result;
			result = TComponentHelper.UpdateAction(this, Action); // function result
			return result;
		}
		public bool IsImplementorOf([In, IInterface] object I)
		{
			bool result;
			result = TComponentHelper.IsImplementorOf(this, I); // function result
			return result;
		}
		public bool ReferenceInterface([In, IInterface] object I, TOperation Operation)
		{
			bool result;
			result = TComponentHelper.ReferenceInterface(this, I, Operation); // function result
			return result;
		}
		/// <summary>
		/// Unlike the instance methods, these two statics act on the Instance passed in rather than
		/// on this. They can be called for any component.
		/// </summary>
		public static void ChangeComponentName(System.ComponentModel.Component Instance, [In] string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		/// <summary>
		/// AssignTo and Assign do not touch the option fields or handlers directly. Any copying
		/// they perform is done by TPersistentHelper. UpdateOptions is the path in this class that
		/// copies options out.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		public virtual IDesignerNotify GetRootDesigner()
		{
			IDesignerNotify result;
			result = TPersistentHelper.GetRootDesigner(this); // function result
			return result;
		}
		/// <summary>
		/// Free forwards to TObjectHelper with this instance. No option or handler state is cleared
		/// here first.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TObjectClass))]
		public TObjectClass ClassType()
		{
			TObjectClass result;
			result = (TObjectClass)TObjectHelper.ClassType(this); // function result
			return result;
		}
		/// <summary>
		/// The class-level queries below take the metaclass as an explicit Self argument instead of
		/// using this. They are called with a MetaTDelfViewOptionsComponent rather than with an
		/// instance.
		/// </summary>
		[TMethod(4)]
		public static string ClassName(MetaTDelfViewOptionsComponent Self)
		{
			string result;
			result = TObjectHelper.ClassName(Self); // function result
			return result;
		}
		[TMethod(4)]
		public static bool ClassNameIs(MetaTDelfViewOptionsComponent Self, [In] string Name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs(Self, Name); // function result
			return result;
		}
		[TMethod(4)]
		[return: TAliasType(typeof(TObjectClass))]
		public static TObjectClass ClassParent(MetaTDelfViewOptionsComponent Self)
		{
			TObjectClass result;
			result = (TObjectClass)TObjectHelper.ClassParent(Self); // function result
			return result;
		}
		[TMethod(4)]
		public static Type ClassInfo(MetaTDelfViewOptionsComponent Self)
		{
			Type result;
			result = TObjectHelper.ClassInfo(Self); // function result
			return result;
		}
		[TMethod(4)]
		public static bool InheritsFrom(MetaTDelfViewOptionsComponent Self, TObjectClass AClass)
		{
			bool result;
			result = TObjectHelper.InheritsFrom(Self, AClass); // function result
			return result;
		}
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTDelfViewOptionsComponent Self, [In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress(Self, AName); // function result
			return result;
		}
		[TMethod(4)]
		public static string MethodName(MetaTDelfViewOptionsComponent Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = TObjectHelper.MethodName(Self, ACode); // function result
			return result;
		}
		/// <summary>
		/// FieldAddress and Dispatch work on this instance through TObjectHelper. The name or
		/// message is passed through untouched.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, AName); // function result
			return result;
		}
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the static constructor of CyleDex.Units.CyleDex to run before this type is used,
		/// so whatever that unit sets up is ready first. RunClassConstructor runs a given static
		/// constructor at most once, so repeating the call is harmless.
		/// </summary>
		static TDelfViewOptionsComponent()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyleDex.Units.CyleDex).TypeHandle);
		}
		[ComVisible(false), CLSCompliant(false)]
		public partial class MetaTDelfViewOptionsComponent : TObjectClass
		{
			/// <summary>
			/// The type handle ties this metaclass to TDelfViewOptionsComponent, so a Create
			/// made through the metaclass builds the right type.
			/// </summary>
			public MetaTDelfViewOptionsComponent()
			{
				FInstanceTypeHandle = typeof(TDelfViewOptionsComponent).TypeHandle;
			}
			/// <summary>
			/// The singleton Instance is assigned before the outer class is forced to initialise.
			/// That in turn runs the unit's class constructor, so creating the metaclass starts the
			/// whole initialisation chain in that order.
			/// </summary>
			static MetaTDelfViewOptionsComponent()
			{
				Instance = new MetaTDelfViewOptionsComponent();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDelfViewOptionsComponent).TypeHandle);
			}
			/// <summary>
			/// Each call builds a new component, which registers with AOwner through the
			/// constructor. The result is typed as object, so callers must cast it to use the
			/// component's members.
			/// </summary>
			public virtual object Create(System.ComponentModel.Component AOwner)
			{
				object result;
				result = (new TDelfViewOptionsComponent(AOwner)); // function result
				return result;
			}
			/// <summary>
			/// Registration updates are handed to the helper with this metaclass and the given
			/// class and program identifiers. The Register flag chooses the direction.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	}
}
