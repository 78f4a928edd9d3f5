/*
 * Shows the attributes of one visual row as a single-row grid whose columns are built at run time
 * from an attribute list. Init frees any earlier model and stores the list, language and row.
 * BuildModel then adds one column and one editor control per shown attribute through the Create*Md
 * helpers. Cell values are not stored: each column's value model calls back into
 * GetRowAttributeEvent and its setter, which find the attribute by the index encoded at the end of
 * the column's address. Controls are tracked in FRowAttributeCtrlList so FreeModel can remove the
 * columns and free them; IsChanged reports edits and button clicks.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvEndlessControlUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using RowAttributeUnit;
using CustomVisualRows;
namespace RowAttributesFrameUnit
{
	[TUnitName("RowAttributesFrameUnit")]
	public partial class TRowAttributesFrame : TFrame
	{
		/// <summary>
		/// Builds the column id that the index is later parsed back from; e.g. address "grid" and
		/// index 3 give "grid_3".
		/// </summary>
		internal static string MakeColAddress(string aAddress, int aIndex)
		{
			return aAddress + "_" + SysUtils.IntToStr(aIndex);
		}
		
		/// <summary>
		/// Makes a string column whose value model holds no data of its own: reads and writes go to
		/// GetEvent and SetEvent. The editor is owned by the endless control's owner and parented
		/// to it, and it is bound by the address endless/column-id. It is added to CtrlList when
		/// one is given, so the caller can free it along with its column.
		/// </summary>
		public static TColMd CreateStrMd(int aIndex, string ColumnCaption, int ColumnWidth, TMvEndless Endless, TList CtrlList, TGetStrValueEvent GetEvent, TSetStrValueEvent SetEvent)
		{
			string EndlessColId;
			TColMd result = default(TColMd);
			TStrMvEdit Ctrl = default(TStrMvEdit);
			EndlessColId = MakeColAddress(Endless.Address, aIndex);
			result = new TColMd(EndlessColId, new TStrMd("", ""));
			(((object) result.DefaultValue as TStrMd)).OnVirtualGetData += GetEvent;
			(((object) result.DefaultValue as TStrMd)).OnVirtualSetData += SetEvent;
			Ctrl = new TStrMvEdit(TComponentHelper.get_Owner(Endless));
			Ctrl.Parent = Endless;
			Ctrl.Address = Endless.Address + "/" + EndlessColId;
			Endless.Columns.Add(new TMvEndlessColumn(ColumnCaption, TAlignment.taLeftJustify, Ctrl, ColumnWidth));
			if (CtrlList != null)
				CtrlList.Add(Ctrl);
			return result;
		}
		
		/// <summary>
		/// Same pattern as CreateStrMd, with a boolean value model and a check box editor.
		/// </summary>
		public static TColMd CreateBoolMd(int aIndex, string ColumnCaption, int ColumnWidth, TMvEndless Endless, TList CtrlList, TGetBoolValueEvent GetEvent, TSetBoolValueEvent SetEvent)
		{
			string EndlessColId;
			TColMd result = default(TColMd);
			TMvCheckBox Ctrl = default(TMvCheckBox);
			EndlessColId = MakeColAddress(Endless.Address, aIndex);
			result = new TColMd(EndlessColId, new TBoolMd("", ""));
			(((object) result.DefaultValue as TBoolMd)).OnVirtualGetData += GetEvent;
			(((object) result.DefaultValue as TBoolMd)).OnVirtualSetData += SetEvent;
			Ctrl = new TMvCheckBox(TComponentHelper.get_Owner(Endless));
			Ctrl.Parent = Endless;
			Ctrl.Address = Endless.Address + "/" + EndlessColId;
			Endless.Columns.Add(new TMvEndlessColumn(ColumnCaption, TAlignment.taLeftJustify, Ctrl, ColumnWidth));
			if (CtrlList != null)
				CtrlList.Add(Ctrl);
			return result;
		}
		
		/// <summary>
		/// As CreateStrMd, but the editor is a drop-down list limited to the entries copied from
		/// ListValues.
		/// </summary>
		public static TColMd CreateListMd(int aIndex, string ColumnCaption, int ColumnWidth, TStrings ListValues, TMvEndless Endless, TList CtrlList, TGetStrValueEvent GetEvent, TSetStrValueEvent SetEvent)
		{
			string EndlessColId;
			TColMd result = default(TColMd);
			TStrMvComboBox Ctrl = default(TStrMvComboBox);
			EndlessColId = MakeColAddress(Endless.Address, aIndex);
			result = new TColMd(EndlessColId, new TStrMd("", ""));
			(((object) result.DefaultValue as TStrMd)).OnVirtualGetData += GetEvent;
			(((object) result.DefaultValue as TStrMd)).OnVirtualSetData += SetEvent;
			Ctrl = new TStrMvComboBox(TComponentHelper.get_Owner(Endless));
			Ctrl.Parent = Endless;
			Ctrl.Style = TComboBoxStyle.csDropDownList;
			Ctrl.Address = Endless.Address + "/" + EndlessColId;
			Ctrl.Items.Assign(ListValues);
			Endless.Columns.Add(new TMvEndlessColumn(ColumnCaption, TAlignment.taLeftJustify, Ctrl, ColumnWidth));
			if (CtrlList != null)
				CtrlList.Add(Ctrl);
			return result;
		}
		
		/// <summary>
		/// Here the column model gets no value events and the button gets no address; the attribute
		/// index travels on EndlessColumnIndex, which ButtonClickEvent reads back.
		/// </summary>
		public static TColMd CreateButtonMd(int aIndex, string ColumnCaption, int ColumnWidth, TMvEndless Endless, TList CtrlList, TNotifyEvent ClickEvent)
		{
			string EndlessColId;
			TColMd result = default(TColMd);
			TMvButton Ctrl = default(TMvButton);
			EndlessColId = MakeColAddress(Endless.Address, aIndex);
			result = new TColMd(EndlessColId, new TBoolMd("", ""));
			Ctrl = new TMvButton(TComponentHelper.get_Owner(Endless));
			Ctrl.EndlessColumnIndex = aIndex;
			Ctrl.OnClick = ClickEvent;
			Ctrl.Parent = Endless;
			Endless.Columns.Add(new TMvEndlessColumn(ColumnCaption, TAlignment.taLeftJustify, Ctrl, ColumnWidth));
			if (CtrlList != null)
				CtrlList.Add(Ctrl);
			return result;
		}

		/// <summary>
		/// As CreateStrMd, with a picker whose button raises ClickEvent with the cell's value
		/// model.
		/// </summary>
		public static TColMd CreateButtonWithTextMd(int aIndex, string ColumnCaption, int ColumnWidth, TMvEndless Endless, TList CtrlList, TMvStrPickerBtnClick ClickEvent, TGetStrValueEvent GetEvent, TSetStrValueEvent SetEvent)
		{
			string EndlessColId;
			TColMd result = default(TColMd);
			TMvStrPicker Ctrl = default(TMvStrPicker);
			EndlessColId = MakeColAddress(Endless.Address, aIndex);
			result = new TColMd(EndlessColId, new TStrMd("", ""));
			(((object) result.DefaultValue as TStrMd)).OnVirtualGetData += GetEvent;
			(((object) result.DefaultValue as TStrMd)).OnVirtualSetData += SetEvent;
			Ctrl = new TMvStrPicker(TComponentHelper.get_Owner(Endless));
			Ctrl.Parent = Endless;
			Ctrl.OnBtnClick += ClickEvent;
			Ctrl.Address = Endless.Address + "/" + EndlessColId;
			Endless.Columns.Add(new TMvEndlessColumn(ColumnCaption, TAlignment.taLeftJustify, Ctrl, ColumnWidth));
			if (CtrlList != null)
				CtrlList.Add(Ctrl);
			return result;
		}
		
		/// <summary>
		/// Finds the last '_' by walking back from the end, then parses what follows. Example:
		/// "grid_12" has length 7; the loop stops at result 5, just past the '_', and RightStr
		/// takes 7 - 5 = 2 characters, "12", giving 12. An address with no '_' raises.
		/// </summary>
		public static int GetVirtualColumnIndex(TColMd Md)
		{
			int result = 0;
			string Str = null;
			Str = Md.GetAddress().GetAsString();
			result = (Str != null) ? Str.Length : 0;
			while ((result > 0 && Str[result - 1] != '_'))
				result--;
			if (result > 0)
				result = SysUtils.StrToInt(StrUtils.RightStr(Str, ((Str != null) ? Str.Length : 0) - result));
			else
				throw new Exception("TRowAttributesFrame.GetVirtualColumnIndex: Could not find _");
			return result;
		}
		internal TRowAttributeList FRowAttributes;
		/// <summary>
		/// Editor controls created for the current model; FreeModel deletes one trailing endless
		/// column per entry.
		/// </summary>
		internal TList FRowAttributeCtrlList;
		internal string FLanguage;
		internal TCustomVisualRow FCurrentRow;
		public TMvEndless RowAttributeMvEndless;
		public TModelManager ModelManager;
		public TView View;
		/// <summary>
		/// Set by button clicks, which reach the row without writing a model value; reset whenever
		/// a model is built.
		/// </summary>
		internal bool FIsChanged;
		
		public TRowAttributesFrame(Component AOwner) : base(AOwner)
		{
			FRowAttributeCtrlList = new TList();
		}
		
		/// <summary>
		/// FreeModel has to run before the list is freed because it walks that list; Disposed_
		/// keeps a second call from freeing again.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FreeModel();
				FRowAttributeCtrlList.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		
		public void Init(TRowAttributeList aRowAttributes, string aLanguage, TCustomVisualRow aCurrentRow)
			{
				FreeModel();
				this.FCurrentRow = aCurrentRow;
				this.FRowAttributes = aRowAttributes;
				this.FLanguage = aLanguage;
				BuildModel();
			}
		
		/// <summary>
		/// Does nothing when no model is set. Otherwise the model is detached first, then columns
		/// are deleted from the end, one per tracked control, which relies on the attribute columns
		/// being the last ones in the endless control.
		/// </summary>
		public void FreeModel()
			{
				if (ModelManager.Model != null)
				{
					ModelManager.Model = null;
					for (int I = FRowAttributeCtrlList.Count - 1; I >= 0; --I)
					{
						RowAttributeMvEndless.Columns.Delete(RowAttributeMvEndless.Columns.Count - 1);
						TObjectHelper.Free(FRowAttributeCtrlList[I]);
					}
					FRowAttributeCtrlList.Clear();
					// FRowAttributes is cleared here, so Init frees the old model before the
					// fields are set.
					FRowAttributes = null;
				}
			}
		
		internal void BuildModel()
			{
				TMd Md = null;
				TGridMd GridMd = null;
				int column = 0;
				// When reached from Init the model is already null, so this call does nothing and
				// the fields just set are kept.
				FreeModel();
				if (FRowAttributes != null)
				{
					Md = new TMd("base");
					GridMd = new TGridMd("row-attributes");
					for (column = 0; column <= FRowAttributes.Count - 1; column++)
					{
						IRowAttribute RowAttrib = FRowAttributes[column];
						// Attributes with zero width or hidden by the row manager get no column,
						// and radkNothing adds none either, so grid column positions can differ
						// from list positions; that is why each column carries its list index in
						// its address.
						if ((RowAttrib.GetColumnWidth() > 0) && (FCurrentRow.RowManager.IsAttributeVisible(RowAttrib.GetId())))
						{
							switch (RowAttrib.GetDataKind())
							{
								case TRowAttributeDataKind.radkNothing:
									break;
								case TRowAttributeDataKind.radkString:
									GridMd.AddModel(CreateStrMd(column, RowAttrib.GetColumnCaption(FLanguage), RowAttrib.GetColumnWidth(), RowAttributeMvEndless, FRowAttributeCtrlList, new TGetStrValueEvent(GetRowAttributeEvent), new TSetStrValueEvent(SetRowAttributeEvent)), true);
									break;
								case TRowAttributeDataKind.radkBoolean:
									GridMd.AddModel(CreateBoolMd(column, RowAttrib.GetColumnCaption(FLanguage), RowAttrib.GetColumnWidth(), RowAttributeMvEndless, FRowAttributeCtrlList, new TGetBoolValueEvent(GetRowAttributeEvent), new TSetBoolValueEvent(SetRowAttributeEvent)), true);
									break;
								case TRowAttributeDataKind.radkListSelect:
									GridMd.AddModel(CreateListMd(column, RowAttrib.GetColumnCaption(FLanguage), RowAttrib.GetColumnWidth(), RowAttrib.GetListValues(FLanguage), RowAttributeMvEndless, FRowAttributeCtrlList, new TGetStrValueEvent(GetRowAttributeEvent), new TSetStrValueEvent(SetRowAttributeEvent)), true);
									break;
								case TRowAttributeDataKind.radkButton:
									GridMd.AddModel(CreateButtonMd(column, RowAttrib.GetColumnCaption(FLanguage), RowAttrib.GetColumnWidth(), RowAttributeMvEndless, FRowAttributeCtrlList, new TNotifyEvent(ButtonClickEvent)), true);
									break;
								case TRowAttributeDataKind.radkButtonWithText:
									GridMd.AddModel(CreateButtonWithTextMd(column, RowAttrib.GetColumnCaption(FLanguage), RowAttrib.GetColumnWidth(), RowAttributeMvEndless, FRowAttributeCtrlList, new TMvStrPickerBtnClick(ButtonWithTextEvent), new TGetStrValueEvent(GetRowAttributeEvent), new TSetStrValueEvent(SetRowAttributeEvent)), true);
									break;
							}
						}
					}
					Md.AddModel(GridMd, true);
					// A single row holds the current row's values. Each column's first child gets
					// the attribute list as VirtualData; the get handlers return "" or false while
					// it is null.
					if (GridMd.ModelCount() > 0)
					{
						GridMd.AddRow();
						for (column = 0; column <= GridMd.ModelCount() - 1; column++)
							((TFldMd)(object)(GridMd.GetModel(column).GetModel(0))).VirtualData = FRowAttributes;
						RowAttributeMvEndless.Visible = true;
					}
					else
						RowAttributeMvEndless.Visible = false;
					ModelManager.Model = Md;
					// Both change flags are reset after the model is assigned, so building it does
					// not count as an edit.
					ModelManager.Changed = false;
					FIsChanged = false;
				}
			}
		
		/// <summary>
		/// Md.Owner is the column model, whose address gives the attribute's list index; the value
		/// is read for the frame's language and current row and converted to a string.
		/// </summary>
		protected internal string GetRowAttributeEvent(TStrMd Md)
		{
			string result;
			int Index = 0;
			if (Md.VirtualData != null)
			{
				Index = GetVirtualColumnIndex((TColMd)Md.Owner);
				result = Convert.ToString(((TRowAttributeList)Md.VirtualData)[Index].GetValue(FLanguage, FCurrentRow));
			}
			else
				result = "";
			return result;
		}
		
		/// <summary>
		/// Boolean counterpart; the attribute value is converted with Convert.ToBoolean.
		/// </summary>
		protected internal bool GetRowAttributeEvent(TBoolMd Md)
		{
			bool result;
			int Index = 0;
			if (Md.VirtualData != null)
			{
				Index = GetVirtualColumnIndex((TColMd)Md.Owner);
				result = Convert.ToBoolean(((TRowAttributeList)Md.VirtualData)[Index].GetValue(FLanguage, FCurrentRow));
			}
			else
				result = false;
			return result;
		}
		
		/// <summary>
		/// The index comes from the button rather than from an address, and equals the list index
		/// set in CreateButtonMd. The click acts on the row directly, so FIsChanged records it.
		/// </summary>
		protected internal void ButtonClickEvent(object Sender)
		{
			int Index = ((TMvButton)Sender).EndlessColumnIndex;
			IRowAttribute RowAttrib = FRowAttributes[Index];
			RowAttrib.ButtonClicked(FCurrentRow);
			FIsChanged = true;
		}

		/// <summary>
		/// After the click the attribute value is read again and written to the cell, so the picker
		/// shows the new text.
		/// </summary>
		protected internal void ButtonWithTextEvent(object Sender, TStrMd Md)
		{
			int Index = GetVirtualColumnIndex((TColMd)Md.Owner);
			IRowAttribute RowAttrib = FRowAttributes[Index];
			RowAttrib.ButtonClicked(FCurrentRow);
			Md.Value = Convert.ToString(RowAttrib.GetValue(FLanguage, FCurrentRow));
			FIsChanged = true;
		}
		
		public bool AnythingVisible()
			{
				return RowAttributeMvEndless.Visible;
			}
		
		
		/// <summary>
		/// True after a button click or any model edit since the last BuildModel.
		/// </summary>
		public bool IsChanged()
			{
				return FIsChanged || ModelManager.Changed;
			}
	}
}
