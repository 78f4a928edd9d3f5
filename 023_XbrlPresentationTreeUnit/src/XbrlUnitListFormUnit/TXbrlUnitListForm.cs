/*
 * Modal dialog that lists XBRL units by id and measure, with buttons to add, edit and delete.
 * Execute passes in a unit list and the list of all types through Init and shows the form. Every
 * button works directly on that list and then rebuilds the list view with FillList, so row i of
 * the view always stands for unit i of FUnitList. The types list is only passed on to the unit
 * editor.
 */
namespace XbrlUnitListFormUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi.Compatibility;
	using Borland.Vcl;
	using XbrlUnitUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlUnitListFormUnit")]
	public class TXbrlUnitListForm : Borland.Vcl.TForm
	{
		public Borland.Vcl.TButton AddButton;
		public Borland.Vcl.TButton EditButton;
		public TListView ListView;
		public Borland.Vcl.TButton DeleteButton;
		public Borland.Vcl.TBevel Bevel1;
		public Borland.Vcl.TButton CloseButton;
		internal TXbrlUnitList FUnitList;
		internal TStringList FAlltypes;
		static TXbrlUnitListForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlUnitListFormUnit.Units.XbrlUnitListFormUnit).TypeHandle);
		}

		public TXbrlUnitListForm(Component AOwner) : 
			base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TXbrlUnitListForm(Component AOwner, [DefaultParameterValueAttribute(0)] int Dummy, [In()] [DefaultParameterValueAttribute((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Reserved) : 
			base(AOwner, Dummy, Reserved)
		{
		}

		public void AddButtonClick(object Sender)
		{
			// Starts with an empty id and measure. On OK the unit list takes the new unit; on
			// cancel it is freed here so it does not leak.
			TXbrlUnit newUnit = new TXbrlUnit("", "");
			if (XbrlUnitFormUnit.TXbrlUnitForm.Execute(newUnit, FAlltypes))
			{
				FUnitList.Add(newUnit);
				FillList();
			}
			else
			{
				newUnit.Free();
			}
		}

		public void EditButtonClick(object Sender)
		{
			int idx = ListView.ItemIndex;
			// The unit is edited in place. A cancel in the unit dialog leaves it unchanged and
			// skips the refresh.
			if ((idx >= 0) && (idx < FUnitList.Count) && XbrlUnitFormUnit.TXbrlUnitForm.Execute(FUnitList[idx], FAlltypes))
			{
				FillList();
			}
		}

		public void DeleteButtonClick(object Sender)
		{
			int idx = ListView.ItemIndex;
			// ItemIndex is -1 when nothing is selected, and then nothing is deleted.
			if ((idx >= 0) && (idx < FUnitList.Count))
			{
				FUnitList.Delete(idx);
				FillList();
			}
		}

		internal void Init(TXbrlUnitList aUnitList, TStringList aAlltypes)
		{
			FUnitList = aUnitList;
			FAlltypes = aAlltypes;
			FillList();
		}

		internal void FillList()
		{
			// BeginUpdate, with EndUpdate in the finally block, suppresses repainting during the
			// rebuild and always turns it back on.
			ListView.Items.BeginUpdate();
			try
			{
				ListView.Items.Clear();
				{
					int lastIndex = FUnitList.Count - 1;
					for (int i = 0; i <= lastIndex; i += 1)
					{
						TListItem item = ListView.Items.Add();
						item.Caption = FUnitList[i].Id;
						item.SubItems.Add(FUnitList[i].Measure);
					}
				}
			}
			finally
			{
				ListView.Items.EndUpdate();
			}
		}

		static public void Execute(TXbrlUnitList aUnitList, TStringList aAlltypes)
		{
			var frm = new TXbrlUnitListForm(null);
			try
			{
				frm.Init(aUnitList, aAlltypes);
				// The dialog result is ignored, because the button handlers have already changed
				// aUnitList.
				frm.ShowModal();
			}
			finally
			{
				frm.Free();
			}
		}
	}
}
