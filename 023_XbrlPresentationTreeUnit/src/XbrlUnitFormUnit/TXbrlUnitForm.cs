/*
 * Modal dialog that edits one XBRL unit: its id, measure, namespace and the set of element types
 * it applies to. Execute creates the form, loads the unit through Init and shows it modally. The
 * fields are copied back through GetData only when the user confirms with OK, so a cancelled
 * dialog leaves the unit unchanged.
 */
namespace XbrlUnitFormUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi.Compatibility;
	using Borland.Vcl;
	using XbrlUnitUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlUnitFormUnit")]
	public class TXbrlUnitForm : Borland.Vcl.TForm
	{
		public TEdit IdEdit;
		public TEdit MeasureEdit;
		public TLabel Label1;
		public TLabel Label2;
		public Borland.Vcl.TButton OkButton;
		public TButton CancelButton;
		public TEdit NameSpaceEdit;
		public TLabel Label3;
		public TCheckListBox TypesCheckListBox;
		public TLabel Label4;
		static TXbrlUnitForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlUnitFormUnit.Units.XbrlUnitFormUnit).TypeHandle);
		}

		public TXbrlUnitForm(Component AOwner) : 
			base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TXbrlUnitForm(Component AOwner, [DefaultParameterValueAttribute(0)] int Dummy, [In()] [DefaultParameterValueAttribute((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Reserved) : 
			base(AOwner, Dummy, Reserved)
		{
		}

		internal void Init(TXbrlUnit aUnit, TStringList aAlltypes)
		{
			// The check list shows every known type. In the loop below, a type is checked when it
			// appears in the unit's ForTypes.
			TypesCheckListBox.Items.Assign(aAlltypes);
			IdEdit.Text = aUnit.Id;
			MeasureEdit.Text = aUnit.Measure;
			NameSpaceEdit.Text = aUnit.NameSpace;
			{
				int lastIndex = TypesCheckListBox.Items.Count - 1;
				for (int i = 0; i <= lastIndex; i += 1)
				{
					TypesCheckListBox.set_Checked(i, (aUnit.ForTypes.IndexOf(TypesCheckListBox.Items.get_Strings(i)) != -1));
				}
			}
		}

		internal void GetData(TXbrlUnit aUnit)
		{
			aUnit.Id = IdEdit.Text;
			aUnit.Measure = MeasureEdit.Text;
			aUnit.NameSpace = NameSpaceEdit.Text;
			// ForTypes is rebuilt from the checked items, in list order. Entries that were not
			// among the shown types are dropped.
			aUnit.ForTypes.Clear();
			{
				int lastIndex = TypesCheckListBox.Items.Count - 1;
				for (int i = 0; i <= lastIndex; i += 1)
				{
					if (TypesCheckListBox.get_Checked(i))
					{
						aUnit.ForTypes.Add(TypesCheckListBox.Items.get_Strings(i));
					}
				}
			}
		}

		public static bool Execute(TXbrlUnit aUnit, TStringList aAlltypes)
		{
			bool result;
			// The form has no owner, so it is freed explicitly in the finally block, even if Init
			// or ShowModal raises.
			TXbrlUnitForm frm = new TXbrlUnitForm(null);
			try
			{
				frm.Init(aUnit, aAlltypes);
				result = frm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (result)
				{
					frm.GetData(aUnit);
				}
			}
			finally
			{
				frm.Free();
			}
			return result;
		}
	}
}
