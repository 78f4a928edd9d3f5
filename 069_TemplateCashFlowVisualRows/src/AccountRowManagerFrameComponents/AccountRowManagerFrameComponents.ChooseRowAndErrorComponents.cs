/*
 * Wraps two frames in windowed controls so they can be placed on forms and configured like
 * ordinary components. Each constructor creates its frame with the component as owner and passes
 * both to the shared InitFrame routine. After that, every property and public method forwards
 * straight to the frame through FFrame, and the component keeps no state of its own. The accessors
 * use FFrame without a null check, so a property touched before the frame exists would fail. Align
 * and Anchors are redeclared only to carry their own attributes, and they read and write the
 * inherited properties.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl;

namespace AccountRowManagerFrameComponents
{
	// -------------------------------
	// TChooseRowManagerRowComponent
	// -------------------------------
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TChooseRowManagerRowComponent : TWinControl
	{
		// GetShowRowKinds
		// SetShowRowKinds
		// GetMultiSelection
		// SetMultiSelection
		// GetOnValidateSelection
		// SetOnValidateSelection

		internal ChooseRowManagerRowFrameUnit.TChooseRowManagerRowFrame FFrame;
		/// <summary>
		/// There is no backing field here, so the frame is the only place these settings live, and
		/// a value written to the frame directly is what comes back.
		/// </summary>
		internal AccountRowManagerTypes.TChooseRowKinds GetShowRowKinds()	// line: 58
		{
			return FFrame.ShowRowKinds;
		}	// GetShowRowKinds

		internal void SetShowRowKinds([In] AccountRowManagerTypes.TChooseRowKinds Value)	// line: 63
		{
			FFrame.ShowRowKinds = Value;
		}	// SetShowRowKinds

		internal AccountRowManagerTypes.TChooseRowMultiSelection GetMultiSelection()	// line: 68
		{
			return FFrame.MultiSelection;
		}	// GetMultiSelection

		internal void SetMultiSelection(AccountRowManagerTypes.TChooseRowMultiSelection Value)	// line: 73
		{
			FFrame.MultiSelection = Value;
		}	// SetMultiSelection

		internal ChooseRowManagerRowFrameUnit.TValidateSelectionEvent GetOnValidateSelection()	// line: 78
		{
			return FFrame.get_OnValidateSelection();
		}	// GetOnValidateSelection

		internal void SetOnValidateSelection([In] ChooseRowManagerRowFrameUnit.TValidateSelectionEvent Value)	// line: 83
		{
			FFrame.set_OnValidateSelection(Value);
		}	// SetOnValidateSelection

		/// <summary>
		/// The frame is created before ShowRowKinds is assigned, because that setter goes through
		/// FFrame and would fail on a null field. The default shows sum, round, split and
		/// split-account rows, but the choose form overwrites it with its own options right after
		/// construction.
		/// </summary>
		public TChooseRowManagerRowComponent(Component aOwner)
			: base(aOwner)	// line: 41
		{
			FFrame = new ChooseRowManagerRowFrameUnit.TChooseRowManagerRowFrame(this);
			Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
			ShowRowKinds = AccountRowManagerTypes.TChooseRowKinds.rkSumRow | AccountRowManagerTypes.TChooseRowKinds.rkRoundRow | AccountRowManagerTypes.TChooseRowKinds.rkSplitRow | AccountRowManagerTypes.TChooseRowKinds.rkSplitAccountRow;
		}	// Create

		// ------------
		public void SetRowManager(CustomVisualRows.TCustomVisualRowManager aRowManager)	// line: 46
		{
			FFrame.SetRowManager(aRowManager);
		}	// SetRowManager

		/// <summary>
		/// The choose form uses the boolean result to decide which tab opens first.
		/// </summary>
		public bool SetSelectedRows(TStringList Rows)	// line: 51
		{
			return FFrame.SetSelectedRows(Rows);
		}	// SetSelectedRows

		/// <summary>
		/// The choose form clears Rows once and then calls this for each tab in turn.
		/// </summary>
		public void GetSelectedRows(TStringList Rows)	// line: 56
		{
			FFrame.GetSelectedRows(Rows);
		}	// GetSelectedRows

		public void FocusFirstSelectedRow()	// line: 61
		{
			FFrame.FocusFirstSelectedRow();
		}	// FocusFirstSelectedRow

		/// <summary>
		/// Redeclared with new only so the designer attributes can be attached; reads and writes go
		/// to the inherited property.
		/// </summary>
		[Browsable(true), DefaultValue((short)0)]
		public new TAlign Align	// line: 64
		{
			// Align
			// set_Align
			get { return base.Align; }
			set { base.Align = value; }
		}

		public new TAnchors Anchors	// line: 65
		{
			// get_Anchors
			// set_Anchors
			// stored_Anchors
			get { return base.Anchors; }
			set { base.Anchors = value; }
		}
		/// <summary>
		/// Returns the inherited stored_Anchors result, so the redeclared Anchors keeps the base
		/// rule for whether it is streamed.
		/// </summary>
		public new bool stored_Anchors()	// line: 66
		{
			return base.stored_Anchors();
		}

		[Browsable(true)]
		public AccountRowManagerTypes.TChooseRowKinds ShowRowKinds	// line: 77
		{
			get { return GetShowRowKinds(); }
			set { SetShowRowKinds(value); }
		}
		[Browsable(true)]
		public AccountRowManagerTypes.TChooseRowMultiSelection MultiSelection	// line: 84
		{
			get { return GetMultiSelection(); }
			set { SetMultiSelection(value); }
		}
		/// <summary>
		/// The getter and the setter lock on the component instance while they forward to the
		/// frame.
		/// </summary>
		public ChooseRowManagerRowFrameUnit.TValidateSelectionEvent get_OnValidateSelection()
		{
			lock(this) { return GetOnValidateSelection(); }
		}
		public void set_OnValidateSelection([In] ChooseRowManagerRowFrameUnit.TValidateSelectionEvent Value)
		{
			lock(this) { SetOnValidateSelection(Value); }
		}
		/// <summary>
		/// Each add replaces the frame's single handler instead of chaining onto it.
		/// </summary>
		public event ChooseRowManagerRowFrameUnit.TValidateSelectionEvent OnValidateSelection	// line: 90
		{
			add { set_OnValidateSelection(value); }
			remove { }
		}
	}
	// ------------------
	// TAttributeErrorComponent
	// ------------------
	[TUnitName("AccountRowManagerFrameComponents")]
	public class TAttributeErrorComponent : TWinControl
	{
		// GetRowManager
		// SetRowManager
		// GetExcludeAttributes
		// GetIncludeAttributes
		// GetIncludeDuplicateAccounts
		// SetIncludeDuplicateAccounts

		internal AttributeErrorFrameUnit.TAttributeErrorFrame FFrame;
		internal CustomVisualRows.TCustomVisualRowManager GetRowManager()	// line: 116
		{
			return FFrame.RowManager;
		}	// GetRowManager

		internal void SetRowManager([In] CustomVisualRows.TCustomVisualRowManager Value)	// line: 121
		{
			FFrame.RowManager = Value;
		}	// SetRowManager

		internal TStringList GetExcludeAttributes()	// line: 126
		{
			return FFrame.ExcludeAttributes;
		}	// GetExcludeAttributes

		internal TStringList GetIncludeAttributes()	// line: 131
		{
			return FFrame.IncludeAttributes;
		}	// GetIncludeAttributes

		internal bool GetIncludeDuplicateAccounts()	// line: 136
		{
			return FFrame.IncludeDuplicateAccounts;
		}	// GetIncludeDuplicateAccounts

		internal void SetIncludeDuplicateAccounts([In] bool Value)	// line: 141
		{
			FFrame.IncludeDuplicateAccounts = Value;
		}	// SetIncludeDuplicateAccounts

		/// <summary>
		/// Adds csAcceptsControls so other controls can be placed on the component. The frame is
		/// then created and initialised as in the choose component, but no defaults are set here.
		/// </summary>
		public TAttributeErrorComponent(Component aOwner)
			: base(aOwner)	// line: 86
		{
			ControlStyle |= TControlStyle.csAcceptsControls;
			FFrame = new AttributeErrorFrameUnit.TAttributeErrorFrame(this);
			Units.AccountRowManagerFrameComponents.InitFrame(this, FFrame);
		}	// Create

		// ------------
		public void UpdateList()	// line: 91
		{
			FFrame.UpdateList();
		}	// UpdateList

		public AccountRowManagerDragObjectUnit.TAccountRowManagerDragObject GetDragDropObject()	// line: 96
		{
			return FFrame.GetDragDropObject();
		}	// GetDragDropObject

		[Browsable(false)]
		public CustomVisualRows.TCustomVisualRowManager RowManager	// line: 103
		{
			get { return GetRowManager(); }
			set { SetRowManager(value); }
		}
		/// <summary>
		/// Only a getter is exposed, so the list itself cannot be replaced through the component.
		/// </summary>
		[Browsable(false)]
		public TStringList IncludeAttributes	// line: 110
		{
			get { return GetIncludeAttributes(); }
		}
		[Browsable(false)]
		public TStringList ExcludeAttributes	// line: 116
		{
			get { return GetExcludeAttributes(); }
		}
		/// <summary>
		/// Reads and writes the frame's flag. Until this is set, the frame's own starting value
		/// applies.
		/// </summary>
		[DefaultValue((short)(-1)), Browsable(true)]
		public bool IncludeDuplicateAccounts	// line: 123
		{
			get { return GetIncludeDuplicateAccounts(); }
			set { SetIncludeDuplicateAccounts(value); }
		}
		[Browsable(true), DefaultValue((short)0)]
		public new TAlign Align	// line: 147
		{
			// Align
			// set_Align
			get { return base.Align; }
			set { base.Align = value; }
		}

		public new TAnchors Anchors	// line: 148
		{
			// get_Anchors
			// set_Anchors
			// stored_Anchors
			get { return base.Anchors; }
			set { base.Anchors = value; }
		}
		public new bool stored_Anchors()	// line: 149
		{
			return base.stored_Anchors();
		}
	}
}
