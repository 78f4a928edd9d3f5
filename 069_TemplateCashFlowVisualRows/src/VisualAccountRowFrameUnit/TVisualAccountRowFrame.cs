/*
 * Shows an editor frame for the attributes of a selected account visual row. Selecting a row
 * copies the attributes of that row's interval owner into a private list, and the embedded
 * RowAttributesFrame edits that list. The list's OnNotify handler answers requests for the row
 * manager and the data row. SaveChanges sends the edited copy to the data row manager's
 * ModifyAccountAttributes only when the attributes frame reports a change. CancelChanges rebuilds
 * the copy from the row, which drops any edits.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace VisualAccountRowFrameUnit
{
	[Borland.Delphi.TUnitNameAttribute("VisualAccountRowFrameUnit")]
	public partial class TVisualAccountRowFrame : Borland.Vcl.TFrame, RowFrameFactoryUnit.IRowFrame
	{
		public Borland.Vcl.TLabel CaptionLabel;
		public Borland.Vcl.TLabel Label2;
		public RowAttributesFrameUnit.TRowAttributesFrame RowAttributesFrame;
		internal CustomVisualRows.TCustomVisualRow FSelectedRow;
		/// <summary>
		/// A working copy that the frame owns: it is created in the constructor, refilled by Init
		/// and freed in Destroy.
		/// </summary>
		internal RowAttributeUnit.TRowAttributeList FRowAttributesCopy;
		
		internal void Init()
		{
			if (FSelectedRow != null)
			{
				CaptionLabel.Caption = FSelectedRow.Caption;
				// The selected row must be a TVisualAccountRow; its interval owner's instance
				// supplies the attributes that are copied below.
				AccountRowIntervalUnit.TRowAccountInterval ac = (AccountRowIntervalUnit.TRowAccountInterval) (((AccountVisualRows.TVisualAccountRow) FSelectedRow).RowAccountList.GetRowAccountIntervalOwner().GetInstance());
				// Releases the frame's previous model before the copy is refilled and handed to it
				// again.
				RowAttributesFrame.FreeModel();
				FRowAttributesCopy.Assign(ac.RowAttributes, AccountRowManagerTypes.TRowAttributeKinds.rakRow | AccountRowManagerTypes.TRowAttributeKinds.rakInterval | AccountRowManagerTypes.TRowAttributeKinds.rakAccount | AccountRowManagerTypes.TRowAttributeKinds.rakSum);
				RowAttributesFrame.Init(FRowAttributesCopy, FSelectedRow.RowManager.Language, FSelectedRow);
				// Label2 is shown only when the attributes frame has something visible.
				Label2.Visible = RowAttributesFrame.AnythingVisible();
			}
			else
			{
				CaptionLabel.Caption = "";
				RowAttributesFrame.FreeModel();
			}
		}
		
		/// <summary>
		/// Returns 0 for every command, and commands other than the two handled leave Data
		/// unchanged. For racGetDataRow, the handler walks up through Parent until it reaches a
		/// TCustomVisualDataRow and returns that row's DataRow. If there is no such ancestor, Data
		/// ends up null.
		/// </summary>
		internal int RowAttributeNotifier([System.Runtime.InteropServices.In] RowAttributeUnit.IRowAttribute Sender, RowAttributeUnit.TRowAttributeCommand Command, ref object Data)
		{
			int Result = 0;
			switch (Command)
			{
				case RowAttributeUnit.TRowAttributeCommand.racGetRowManager:
					Data = FSelectedRow.RowManager.DataRowManager;
					break;
				case RowAttributeUnit.TRowAttributeCommand.racGetDataRow:
					Data = FSelectedRow;
					while ((Data != null) && !(Data is CustomVisualRows.TCustomVisualDataRow))
						Data = ((CustomVisualRows.TCustomVisualRow) Data).Parent;
					if (Data != null)
						Data = ((CustomVisualRows.TCustomVisualDataRow) Data).DataRow;
					break;
			}
			return Result;
		}
		
		public TVisualAccountRowFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.FRowAttributesCopy = new RowAttributeUnit.TRowAttributeList();
			// The notifier needs FSelectedRow, so attribute requests only get answers after
			// SelectRow has set a row.
			this.FRowAttributesCopy.OnNotify += this.RowAttributeNotifier;
			this.RowAttributesFrame.TabStop = false;
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				RowAttributesFrame.FreeModel();
				object AttributesCopy = FRowAttributesCopy; Borland.Vcl.Units.SysUtils.FreeAndNil(ref AttributesCopy); FRowAttributesCopy = (RowAttributeUnit.TRowAttributeList) AttributesCopy;

				base.Destroy();
				Disposed_ = true;
			}
		}

		public Borland.Vcl.TCustomFrame GetInstance()
		{
			return this;
		}
		
		public void SelectRow(CustomVisualRows.TCustomVisualRow aRow, [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string aChartOfAccountsId)
		{
			FSelectedRow = aRow;
			Init();
		}
		
		/// <summary>
		/// Does nothing when no row is selected or the attributes frame reports no change.
		/// </summary>
		public void SaveChanges()
		{
			if ((FSelectedRow != null) && IsChanged())
			{
				AccountRows.TDataRowManager arm = (AccountRows.TDataRowManager) (((AccountVisualRows.TVisualRowManager) FSelectedRow.RowManager).DataRowManager);
				arm.ModifyAccountAttributes(((AccountVisualRows.TVisualAccountRow) FSelectedRow).RowAccount.AccountId, ((AccountVisualRows.TVisualAccountRow) FSelectedRow).RowAccountList, FRowAttributesCopy);
			}
		}
		
		public void CancelChanges()
		{
			Init();
		}
		
		public bool IsChanged()
		{
			return RowAttributesFrame.IsChanged();
		}
		static TVisualAccountRowFrame()
		{
		  RuntimeHelpers.RunClassConstructor(typeof(VisualAccountRowFrameUnit.Units.VisualAccountRowFrameUnit).TypeHandle);
		}
	}
}
