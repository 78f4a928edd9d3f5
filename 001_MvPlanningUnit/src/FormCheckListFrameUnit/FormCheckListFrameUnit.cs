/*
 * Builds a panel of generated check boxes, one per form-type child of a navigation tree item, and
 * writes each box's clicked state back to that item's ManuallyChecked value. Init must run first.
 * It stores the item and the storage unit, empties the grid panel and FormObjList, and has
 * AddItemsToFormList_CheckListBox create the boxes, recording each box name with its item in
 * FormObjList. FormList_GridPanelClick later finds the clicked box in that list by name.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;

namespace FormCheckListFrameUnit
{
	[TUnitName("FormCheckListFrameUnit")]
	public partial class TFormCheckList_Frame : TFrame
	{
		/// <summary>
		/// Maps the sender's Checked state to vsOn or vsOff on each FormObjList entry whose stored
		/// name equals the box name. Names are unique after one Init, so at most one entry matches,
		/// but the loop still scans the whole list.
		/// </summary>
		public void FormList_GridPanelClick(object Sender)
		{
			// Clicks are ignored while Init runs. Setting Checked on a new box can raise OnClick
			// before the user has touched it, which would overwrite ManuallyChecked with the
			// stored visibility.
			if (Sender != null && this.initializing == false)
			{
				int i = default(int);
				// EndIndex is raised to Count so the do-while stops after the last index; with an
				// empty list it is -1 and the body is skipped.
				int EndIndex = FormObjList.Count - 1;
				i = 0;
				if (EndIndex >= i)
				{
					EndIndex++;
					do
					{
						if (string.CompareOrdinal(((TItemCheckBoxList)FormObjList[i]).ChkBName, ((TCheckBox)Sender).Name) == 0)
						{
							((TItemCheckBoxList)FormObjList[i]).Item.ManuallyChecked = ((TCheckBox)Sender).Checked ? MvNavigationTreeUnit.TVisible.vsOn : MvNavigationTreeUnit.TVisible.vsOff;
						}
						i++;
					}
					while (!(i == EndIndex));
				}
			}
		}
		/// <summary>
		/// Adds a box only for itForm or itActiveForms children. Documentation-dependent items are
		/// skipped unless the storage unit enables that documentation. Returns true if at least one
		/// box was added.
		/// </summary>
		internal bool AddItemsToFormList_CheckListBox()
		{
			TCheckBox aCheckBox = default(TCheckBox);
			MvNavigationTreeUnit.TItemMd lItemMd = default(MvNavigationTreeUnit.TItemMd);
			int i = default(int);
			int EndIndex = default(int);
			bool IsAdded = false;
			aCheckBox = null;
			if (this.FItemMd != null && this.FItemMd.ModelCount() > 0)
			{
				int StartIndex = 0;
				EndIndex = this.FItemMd.ModelCount() - 1;
				i = StartIndex;
				if (EndIndex >= i)
				{
					EndIndex++;
					do
					{
						// When the child is not a TItemMd, logs its type name and address just
						// before the cast below relies on it.
						LogNetUnit.TLog.MsgIf(LogNetUnit.TLog.ev.bmb, "{BEAAD9B5-4972-4321-ACD7-4FE60A3F9897}", LogNetUnit.TLogLevel.ll0, (this.FItemMd.GetModel(i) is MvNavigationTreeUnit.TItemMd) == false, LogNetUnit.TLogType.lmtException, ("&&&&&" + this.FItemMd.GetModel(i).GetType().Name + " %%% " + this.FItemMd.GetModel(i).GetAddress().GetAsString() + " --- "));
						lItemMd = ((MvNavigationTreeUnit.TItemMd)this.FItemMd.GetModel(i));
						if (lItemMd != null)
						{
							switch (lItemMd.ItemType)
							{
								case MvNavigationTreeUnit.TItemType.itForm:
								case MvNavigationTreeUnit.TItemType.itActiveForms:
								{
									if (lItemMd.AptaDocumentationDependent == false || AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentation(this.FAppStorageUnit))
									{
										aCheckBox = new TCheckBox(FormList_GridPanel);
										aCheckBox.Parent = FormList_GridPanel;
										// The suffix is the model index plus one, not a running
										// count, so skipped children leave gaps: forms at indexes
										// 0 and 2 give GeneratedFormCheckBox1 and
										// GeneratedFormCheckBox3.
										aCheckBox.Name = "GeneratedFormCheckBox" + SysUtils.IntToStr(i + 1);
										aCheckBox.OnClick = FormList_GridPanelClick;
										aCheckBox.Caption = AuditBasicUnit.TAuditBasic.RinseTextFromShortCut(lItemMd.Caption, true);
										aCheckBox.Checked = lItemMd.GetVisible(this.FAppStorageUnit);
										aCheckBox.Font.Name = "Arial";
										aCheckBox.Font.Height = -11;
										aCheckBox.Font.Style = 0;
										aCheckBox.Align = TAlign.alLeft;
										aCheckBox.Width = 489;
										// A box is editable only when the file is not shared and
										// the user has not locked it; Init applies the same rule
										// to the whole panel.
										aCheckBox.Enabled = (((this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).AccessManager.FileShared() == false && (this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).UserHasLockedFile == false)) ? true : false;
										FormList_GridPanel.ControlCollection.AddControl(aCheckBox, -1, -1);
										TItemCheckBoxList lItemCheckBoxList = new TItemCheckBoxList();
										lItemCheckBoxList.ChkBName = aCheckBox.Name;
										lItemCheckBoxList.Item = lItemMd;
										FormObjList.Add(lItemCheckBoxList);
										IsAdded = true;
									}
									break;
								}
							}
						}
						i++;
					}
					while (!(i == EndIndex));
				}
				// Height is rows times the last box's height plus 10, so 4 rows of 17 give 78; it
				// is unchanged when no box was created.
				if (aCheckBox != null) FormList_GridPanel.Height = FormList_GridPanel.RowCollection.Count * aCheckBox.Height + 10;
			}
			return IsAdded;
		}
		public bool Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd aItemMd)
		{
			// Set before the panel is rebuilt and cleared only at the end, so clicks raised in
			// between are not recorded.
			this.initializing = true;
			bool MayHaveForms = true;
			this.FItemMd = aItemMd;
			this.FAppStorageUnit = AppStorageUnit;
			this.ParentBackground = true;
			this.ParentColor = true;
			this.FormCheckListPanel.ParentBackground = true;
			this.FormCheckListPanel.ParentColor = true;
			// Clears the panel's controls and FormObjList before they are filled again.
			FormList_GridPanel.ControlCollection.Clear();
			FormObjList.Clear();
			MayHaveForms = AddItemsToFormList_CheckListBox();
			// The frame and its parent are sized to end at the bottom of the grid panel.
			this.Height = FormList_GridPanel.Height + FormList_GridPanel.Top;
			if (this.Parent != null) this.Parent.Height = this.Height;
			this.Align = TAlign.alClient;
			// The `as` cast means the storage unit passed to Init must be a TAuditStorageUnit.
			FormCheckListPanel.Enabled = (((this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).AccessManager.FileShared() == false && (this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).UserHasLockedFile == false)) ? true : false;
			this.initializing = false;
			return MayHaveForms;
		}
		/// <summary>
		/// With a windowed owner, the frame takes the owner's bounds, becomes its child and is
		/// shown; otherwise it stays unparented.
		/// </summary>
		public TFormCheckList_Frame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FormObjList = new TItemCheckBoxList();
			this.FAOwner = AOwner;
			if (AOwner != null && AOwner is TWinControl)
			{
				this.BoundsRect = (AOwner as TWinControl).BoundsRect;
				this.Parent = AOwner as TWinControl;
				this.Visible = true;
			}
		}
		/// <summary>
		/// Disposed_ makes repeated calls harmless; the list is freed after the inherited teardown.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				base.Destroy();
				FormObjList.Free();
				Disposed_ = true;
			}
		}
		internal MvNavigationTreeUnit.TItemMd FItemMd;
		internal System.ComponentModel.Component FAOwner;
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Holds box-name and tree-item pairs, one per generated box, and is rebuilt by each Init.
		/// </summary>
		internal TObjectList FormObjList;
		internal bool initializing;
		public TPanel FormCheckListPanel;
		public TLabel Label6;
		public Borland.Vcl.TShape Shape5;
		public TGridPanel FormList_GridPanel;
		static TFormCheckList_Frame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
		}
	}
	
	[TUnitName("FormCheckListFrameUnit")]
	public partial class TItemCheckBoxList : TObjectList
	{
		public string ChkBName;
		public MvNavigationTreeUnit.TItemMd Item;
		static TItemCheckBoxList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
		}
		public TItemCheckBoxList() : base()
		{
		}
		public TItemCheckBoxList(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}
	}
}
