/*
 * Stores Norwegian post codes as a row attribute and provides the two dialogs used to edit them.
 * TPostKodeRowAttribute keeps one "file name=code" pair per structured-info file in FPostKode, or
 * sets FUseParentPostKode to take the code from the parent instead. It supplies the id, caption,
 * comparison string, XML output and metadata for the row framework. When the attribute's button is
 * clicked, it reads the file names from the metadata stored under the pkk1 id. Template row
 * managers get TSelectPostKodeInTemplateForm, which shows a grid over all files. Other managers
 * get TSelectPostKodeForm for the single file that matches the kind. Both dialogs change their
 * inputs only when closed with OK.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountRowManagerTypes;
using RowAttributeUnit;
using AccountRowManagerXml;
using AccountRows;
using CustomDataRows;
using CustomVisualRows;
using CustomTemplateRows;
using PostKodeRowAttributeUnit;
using SelectPostKodeInTemplateFormUnit;
using SelectPostKodeFormUnit;

namespace PostKodeRowAttributeUnit
{
	[TUnitName("PostKodeRowAttributeUnit")]
	public partial class TPostKodeRowAttribute : TCustomRowAttribute, IDisposable
	{
		/// <summary>
		/// Selects the code column, the metadata file name, the id and the caption; only pkk1 and
		/// pkk2 are handled, and GetId, GetDescription and GetColumnCaption throw for any other
		/// kind.
		/// </summary>
		internal TPostKodeKind FPostKind;
		/// <summary>
		/// Each line is a "file name=code" pair, with the file name as the key.
		/// </summary>
		internal TStringList FPostKode = default(TStringList);
		internal bool FUseParentPostKode;
		protected internal bool Disposed_;
		/// <summary>
		/// Disposed_ guards the free, so a second Dispose call does nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FPostKode.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Works like a 1-based substring with clamping: CopyString("abcdef", 3, 2) takes
		/// Substring(2, Min(2, 4)) and returns "cd". A null string, an Index past the end or a
		/// Count of zero or less returns "". An Index below 1 is treated as 1.
		/// </summary>
		private static string CopyString(string S, int Index, int Count)
		{
			if (S == null)
			{
				return "";
			}
			if (Index < 1)
			{
				Index = 1;
			}
			if ((Index > S.Length) || (Count <= 0))
			{
				return "";
			}
			return S.Substring(Index - 1, System.Math.Min(Count, S.Length - Index + 1));
		}

		/// <summary>
		/// Deletes every pair whose key does not match, ignoring case, the bare file name of some
		/// entry in FileNames. It can also add a copy of a pair for the year in CopyToYear.
		/// </summary>
		internal void ValidatePostKodes(TStringList FileNames)
		{
			bool Found;
			bool Appended = false;
			// Walking backwards lets Delete(i) run without shifting entries that have not been
			// visited yet.
			for (int i = FPostKode.Count - 1; i >= 0; i--)
			{
				string Name = FPostKode.get_Names(i);
				Found = false;
				for (int j = 0; j < FileNames.Count; j++)
				{
					Found = SysUtils.AnsiSameText(SysUtils.ExtractFileName(FileNames.get_Strings(j)), Name);
					if (Found)
					{
						break;
					}
				}
				if (!Found)
				{
					FPostKode.Delete(i);
				}
				// Characters 9 to 12 of the key are treated as a year. With CopyToYear "2021", the
				// key "abcdefgh2020.txt" matches because 2021 - 1 = 2020. CopyToYear must parse as
				// an integer here.
				if (!string.IsNullOrEmpty(Units.PostKodeRowAttributeUnit.CopyToYear))
				{
					if (System.String.Equals(CopyString(Name, 9, 4), SysUtils.IntToStr(SysUtils.StrToInt(Units.PostKodeRowAttributeUnit.CopyToYear) - 1)))
					{
						string CurrentID = FPostKode.get_Values(Name);
						if (!string.IsNullOrEmpty(CurrentID))
						{
							// Replaces the four year characters and keeps the tail from character
							// 13: "abcdefgh" + "2021" + ".txt" gives "abcdefgh2021.txt".
							string NewName = System.String.Concat(CopyString(Name, 1, 8), Units.PostKodeRowAttributeUnit.CopyToYear, CopyString(Name, 13, (Name?.Length ?? 0) - 12));
							// The new key is added only if it appears, ignoring case, somewhere in
							// FileNames.CommaText, and only if that exact pair is not already
							// present.
							if (SysUtils.AnsiPos(SysUtils.AnsiUpperCase(NewName), SysUtils.AnsiUpperCase(FileNames.CommaText)) > 0)
							{
								if (FPostKode.IndexOf(System.String.Concat(NewName, "=", CurrentID)) == -1)
								{
									FPostKode.Append(System.String.Concat(NewName, "=", CurrentID));
									Appended = true;
								}
							}
						}
					}
				}
			}
			// Sorting after the appends keeps the list ordered the same way
			// GetEqualString expects.
			if (Appended)
			{
				FPostKode.Sort();
			}
		}

		/// <summary>
		/// UseParent defaults to true, so a new attribute inherits the parent's code until
		/// SetPostKode receives a non-empty value.
		/// </summary>
		public TPostKodeRowAttribute(TRowAttributeKind aKind, TPostKodeKind aPostKind, [DefaultParameterValue(true)] bool UseParent) : base(aKind)
		{
			FPostKind = aPostKind;
			FPostKode = new TStringList();
			FUseParentPostKode = UseParent;
		}

		[Browsable(false)]
		public bool UseParentPostKode
		{
			get
			{
				return FUseParentPostKode;
			}
		}

		[Browsable(false)]
		public TPostKodeKind PostKind
		{
			get
			{
				return FPostKind;
			}
		}

		[Browsable(false)]
		public TStringList PostKode
		{
			get
			{
				return FPostKode;
			}
		}

		/// <summary>
		/// Returns "" when the list is empty or FileName is empty. Otherwise it returns the code
		/// stored under that file name.
		/// </summary>
		public string GetPostKode([DefaultParameterValue("")] string FileName)
		{
			string result = "";
			if (FPostKode.Count > 0)
			{
				if (!string.IsNullOrEmpty(FileName))
				{
					result = FPostKode.get_Values(FileName);
				}
			}
			return result;
		}

		/// <summary>
		/// A non-empty Value always clears the inherit flag, even if FileName is empty and nothing
		/// is stored. An empty Value leaves the flag as it is.
		/// </summary>
		public void SetPostKode(string Value, [DefaultParameterValue("")] string FileName)
		{
			if (!string.IsNullOrEmpty(Value))
			{
				FUseParentPostKode = false;
			}
			if (!string.IsNullOrEmpty(FileName))
			{
				FPostKode.set_Values(FileName, Value);
			}
		}

		/// <summary>
		/// Each kind has its own fixed id. The pkk1 id is also the key under which GetValue and
		/// ButtonClicked look up the shared metadata.
		/// </summary>
		public override string GetId()
		{
			string result;
			switch (FPostKind)
			{
				case TPostKodeKind.pkk1:
					{
						result = "{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}";
						break;
					}
				case TPostKodeKind.pkk2:
					{
						result = "{181FB356-71B6-44C0-8BAF-5A257668C3F4}";
						break;
					}
				default:
					{
						throw new System.Exception("TPostKodeRowAttribute.GetId: Invalid kind.");
					}
			}
			return result;
		}

		public override string GetDescription()
		{
			string result;
			switch (FPostKind)
			{
				case TPostKodeKind.pkk1:
					{
						result = "Postkode 1 for Norway";
						break;
					}
				case TPostKodeKind.pkk2:
					{
						result = "Postkode 2 for Norway";
						break;
					}
				default:
					{
						throw new System.Exception("TPostKodeRowAttribute.GetDescription: Invalid kind.");
					}
			}
			return result;
		}

		public override TRowAttributeOptions GetOptions()
		{
			TRowAttributeOptions result = TRowAttributeOptions.raoRow | TRowAttributeOptions.raoShowInColumns; // caoCompareMask | caoCopyMask | caoSaveMask: not among the declared options
			return result;
		}

		/// <summary>
		/// An inheriting attribute with a known Kind gives "P$" and ignores its list. Otherwise the
		/// result is the kind digit, "$", and the sorted pairs: a pkk2 attribute holding b=5 and
		/// a=3 gives "2$a=3,b=5".
		/// </summary>
		public override string GetEqualString()
		{
			string result = default(string);
			if ((Kind != TRowAttributeKind.rakUnknown) && (FUseParentPostKode))
			{
				result = "P$";
			}
			else
			{
				switch (FPostKind)
				{
					case TPostKodeKind.pkk1:
						{
							result = "1";
							break;
						}
					case TPostKodeKind.pkk2:
						{
							result = "2";
							break;
						}
				}
				// Sorting changes FPostKode itself, so the list order stays changed after this
				// call.
				FPostKode.Sort();
				result = System.String.Concat(result, "$", FPostKode.CommaText);
			}
			return result;
		}

		/// <summary>
		/// Assign copies the pairs into the new attribute's own list, so editing one list later
		/// does not affect the other.
		/// </summary>
		public override IRowAttribute CreateCopy()
		{
			IRowAttribute result;
			result = new TPostKodeRowAttribute(Kind, FPostKind, FUseParentPostKode);
			((TPostKodeRowAttribute) result.GetInstance()).FPostKode.Assign(FPostKode);
			return result;
		}

		/// <summary>
		/// Requires the same runtime type and the same FKind. FPostKind is not compared.
		/// </summary>
		public override bool Equal(IRowAttribute CompareInfo)
		{
			bool result = false;
			if (CompareInfo.GetInstance() is TPostKodeRowAttribute)
			{
				TPostKodeRowAttribute Temp = (TPostKodeRowAttribute) CompareInfo.GetInstance();
				if (Temp.FKind == FKind)
				{
					// For a known Kind the inherit flags must match. If both attributes inherit,
					// they are equal without looking at their lists.
					if (Kind != TRowAttributeKind.rakUnknown)
					{
						result = FUseParentPostKode == Temp.FUseParentPostKode;
						if ((!result) || (FUseParentPostKode))
						{
							return result;
						}
					}
					// Pairs are matched by key, not by position: {a=1,b=2} equals {b=2,a=1}, while
					// lists of different sizes are never equal.
					result = Temp.FPostKode.Count == FPostKode.Count;
					for (int i = 0; ((result) && (i < FPostKode.Count)); i++)
					{
						string Name = FPostKode.get_Names(i);
						result = System.String.Equals(FPostKode.get_Values(Name), Temp.FPostKode.get_Values(Name));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Inside a TDataRowManager the attribute is a list selection. With any other manager, or
		/// with none, it is a button with text.
		/// </summary>
		public override TRowAttributeDataKind GetDataKind()
		{
			TRowAttributeDataKind result;
			if (GetRowManager() != null)
			{
				if (GetRowManager() is TDataRowManager)
				{
					result = TRowAttributeDataKind.radkListSelect; // rakGetMetaData: not among the declared kinds
					return result;
				}
			}
			result = TRowAttributeDataKind.radkButtonWithText; // rakCustomData: not among the declared kinds
			return result;
		}

		/// <summary>
		/// Starts from the base value and replaces it only inside a TDataRowManager. An inheriting
		/// attribute with a known Kind shows the '*' character. Otherwise it shows the code stored
		/// under the file name for its kind, taken from the pkk1 metadata.
		/// </summary>
		[return: Variant]
		public override object GetValue(string aLanguage, object aRow)
		{
			var TempRowAttributesMetaData = default(IRowAttributeMetaData);
			var Kode1AndKode2Walues = default(TPostKodeRowAttributeMetaData);
			object result = base.GetValue(aLanguage, aRow);
			if (GetRowManager() != null)
			{
				var RowManager = (TCustomDataRowManager) GetRowManager();
				if (RowManager is TDataRowManager)
				{
					if ((Kind != TRowAttributeKind.rakUnknown) && (FUseParentPostKode))
					{
						result = '*';
						return result;
					}
					TempRowAttributesMetaData = ((TDataRowManager) RowManager).RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"];
					if (TempRowAttributesMetaData != null)
					{
						Kode1AndKode2Walues = (TPostKodeRowAttributeMetaData) TempRowAttributesMetaData.GetInstance();
						switch (FPostKind)
						{
							case TPostKodeKind.pkk1:
								{
									result = FPostKode.get_Values(Kode1AndKode2Walues.PostKode1FileName);
									break;
								}
							case TPostKodeKind.pkk2:
								{
									result = FPostKode.get_Values(Kode1AndKode2Walues.PostKode2FileName);
									break;
								}
						}
					}
				}
			}
			return result;
		}

		public override int GetColumnWidth()
		{
			return 60;
		}

		public override string GetColumnCaption(string aLanguage)
		{
			string result;
			switch (FPostKind)
			{
				case TPostKodeKind.pkk1:
					{
						result = "Postkode 1";
						break;
					}
				case TPostKodeKind.pkk2:
					{
						result = "Postkode 2";
						break;
					}
				default:
					{
						throw new System.Exception("TPostKodeRowAttribute.GetColumnCaption: Invalid kind.");
					}
			}
			return result;
		}

		/// <summary>
		/// Static helper that takes the instance as Self. The inherit flag is passed by ref, so the
		/// dialog writes it straight into the field. A cancelled dialog leaves PostKode as it was
		/// read, so writing it back stores the same value.
		/// </summary>
		private static void EditPostKode(TPostKodeRowAttribute Self, string FileName)
		{
			string PostKode = Self.FPostKode.get_Values(FileName);
			SelectPostKodeFormUnit.TSelectPostKodeForm.ShowDlg(FileName, ref PostKode, Self.FPostKind, !(Self.Kind == TRowAttributeKind.rakUnknown), ref Self.FUseParentPostKode);
			Self.FPostKode.set_Values(FileName, PostKode);
		}

		/// <summary>
		/// Row must be a TCustomVisualRow. Nothing happens if Row is null or no pkk1 metadata is
		/// registered. The checkbox for inheriting from the parent is shown only when Kind is not
		/// rakUnknown.
		/// </summary>
		public override void ButtonClicked(object Row)
		{
			TCustomDataRowManager DataRowManager = default(TCustomDataRowManager);
			IRowAttributeMetaData TempRowAttributesMetaData = default(IRowAttributeMetaData);
			TPostKodeRowAttributeMetaData Kode1AndKode2Walues = default(TPostKodeRowAttributeMetaData);
			if (Row != null)
			{
				DataRowManager = ((TCustomVisualRow) Row).RowManager.DataRowManager;
				TempRowAttributesMetaData = DataRowManager.RowAttributesMetaData["{C760D13F-783B-4AAE-84F9-DFE3ACF63F8A}"];
				if (TempRowAttributesMetaData != null)
				{
					Kode1AndKode2Walues = (TPostKodeRowAttributeMetaData) TempRowAttributesMetaData.GetInstance();
					if (DataRowManager is TCustomTemplateDataRowManager)
					{
						// The grid dialog edits FPostKode in place, over every file listed in the
						// metadata.
						SelectPostKodeInTemplateFormUnit.TSelectPostKodeInTemplateForm.ShowDlg(Kode1AndKode2Walues.FStructuredInfoNames, FPostKode, FPostKind, !(Kind == TRowAttributeKind.rakUnknown), ref FUseParentPostKode);
					}
					else
					{
						TPostKodeKind TempForLiteral2 = FPostKind;
						switch (TempForLiteral2)
						{
							case TPostKodeKind.pkk1:
								{
									EditPostKode(this, Kode1AndKode2Walues.PostKode1FileName);
									break;
								}
							case TPostKodeKind.pkk2:
								{
									EditPostKode(this, Kode1AndKode2Walues.PostKode2FileName);
									break;
								}
						}
					}
				}
			}
		}

		/// <summary>
		/// An inheriting attribute with a known Kind writes only an "or" node with value '1' and no
		/// codes. Otherwise it writes a "kode" node with one "k" child per raw "file=code" line. A
		/// rakUnknown attribute always writes its list.
		/// </summary>
		public override void WriteData(IXMLRowAttributeType XMLNode, TDataRowManagerStates State)
		{
			if (Kind != TRowAttributeKind.rakUnknown)
			{
				if (FUseParentPostKode)
				{
					XMLNode.AddChild("or", -1).SetNodeValue('1');
					return;
				}
			}
			IXMLNode NewNode = XMLNode.AddChild("kode", -1);
			for (int Counter = 0; Counter < FPostKode.Count; Counter++)
			{
				NewNode.AddChild("k", -1).SetNodeValue(FPostKode.get_Strings(Counter));
			}
		}

		/// <summary>
		/// Only a pkk1 attribute with Counter 0 returns an action: the shared edit action of the
		/// constructor singleton. It also stores a non-null row manager on that singleton; a null
		/// one keeps the manager stored earlier. Every other combination returns null.
		/// </summary>
		public override TAction GetTemplateMenuAction(object aRowManager, int Counter)
		{
			TAction result;
			if (FPostKind == TPostKodeKind.pkk1)
			{
				if (Counter == 0)
				{
					result = TPostKodeRowAttributeConstructor.GetInstance(TPostKodeRowAttributeConstructor.b.Instance).FEditPostKodeAction;
					if (aRowManager != null)
					{
						TPostKodeRowAttributeConstructor.GetInstance(TPostKodeRowAttributeConstructor.b.Instance).FTemplateRowManager = (TCustomTemplateDataRowManager) aRowManager;
					}
					return result;
				}
			}
			result = null;
			return result;
		}

		/// <summary>
		/// Only pkk1 creates metadata. This matches GetValue and ButtonClicked, which look up the
		/// file names only under the pkk1 id.
		/// </summary>
		public override IRowAttributeMetaData NewMetaData()
		{
			IRowAttributeMetaData result;
			if (FPostKind == TPostKodeKind.pkk1)
			{
				result = new TPostKodeRowAttributeMetaData();
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// For pkk1 the metadata is read with the current row manager, which must be a
		/// TCustomDataRowManager. pkk2 returns null.
		/// </summary>
		public override IRowAttributeMetaData ReadMetaData(IXMLAttributeMetaData aMetaData)
		{
			IRowAttributeMetaData result;
			if (FPostKind == TPostKodeKind.pkk1)
			{
				result = new TPostKodeRowAttributeMetaData();
				((TPostKodeRowAttributeMetaData) result.GetInstance()).ReadMetaData(aMetaData, (TCustomDataRowManager) GetRowManager());
			}
			else
			{
				result = null;
			}
			return result;
		}
		/// <summary>
		/// Runs the unit's class constructor first, so unit-level values such as CopyToYear are set
		/// up before this type is used.
		/// </summary>
		static TPostKodeRowAttribute()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PostKodeRowAttributeUnit).TypeHandle);
		}
	}
}
namespace SelectPostKodeInTemplateFormUnit
{
	[TUnitName("SelectPostKodeInTemplateFormUnit")]
	public class TSelectPostKodeInTemplateForm : TForm
	{
		public TStringGrid StringGrid;
		public TButton SelectButton;
		public TButton OkButton;
		public TButton CancelButton;
		public TCheckBox UseOwnerCheckBox;
		public TButton NoSelectButton;
		/// <summary>
		/// Grid row r shows FFileNames[r - 1]; row 0 is the header.
		/// </summary>
		internal TStringList FFileNames;
		internal string FFieldName;
		/// <summary>
		/// Index of the column that FindColumnRowindex searches for the current code: 1 for pkk1
		/// and 2 for pkk2.
		/// </summary>
		internal int FFieldColumn;
		/// <summary>
		/// Opens the model for the selected file and positions the list on the row holding the
		/// current code, or on row 0 if there is none. The finally block closes the model even if
		/// the list dialog throws. A selection writes the kind's field into the Postkode cell.
		/// </summary>
		public void SelectButtonClick(object Sender)
		{
			if (StringGrid.Row > 0)
			{
				StructuredInfoUnit.TStructuredInfo SI = StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel(FFileNames.get_Strings(StringGrid.Row - 1), null, true);
				try
				{
					string[] Headers = {"postnavn", FFieldName};
					int[] ColumnSizes = {80, 20};
					int FoundRow;
					string Value = StringGrid.get_Cells(1, StringGrid.Row);
					if (!string.IsNullOrEmpty(Value))
					{
						FoundRow = SI.FindColumnRowindex(Value, FFieldColumn);
					}
					else
					{
						FoundRow = 0;
					}
					var TempRow = StructuredInfoListviewFormUnit.TStructuredInfoForm.ShowDlg(SI, FoundRow, Headers, ColumnSizes, "", "", "Choose postkode", false);
					if (TempRow != null)
					{
						StringGrid.set_Cells(1, StringGrid.Row, TempRow.GetFormatedValue(FFieldName));
					}
				}
				finally
				{
					StructuredInfoUnit.TStructuredInfoManager.GetInstance().CloseModel(SI, false);
				}
			}
		}

		/// <summary>
		/// While the parent's code is used, both the select and the clear buttons are disabled.
		/// Init calls this to match the buttons to the starting state.
		/// </summary>
		public void UseOwnerCheckBoxClick(object Sender)
		{
			SelectButton.Enabled = !UseOwnerCheckBox.Checked;
			NoSelectButton.Enabled = !UseOwnerCheckBox.Checked;
		}

		/// <summary>
		/// Clears the code on the selected row; the header row is never changed.
		/// </summary>
		public void NoSelectButtonClick(object Sender)
		{
			if (StringGrid.Row > 0)
			{
				StringGrid.set_Cells(1, StringGrid.Row, "");
			}
		}

		/// <summary>
		/// Hiding the checkbox moves the grid up to the checkbox's top and makes it taller by the
		/// same amount. With grid Top 40 and checkbox Top 10, the grid becomes 30 taller and moves
		/// to Top 10.
		/// </summary>
		internal void Init(TStringList aFileNames, TStringList aPostKode, TPostKodeKind aKind, bool ShowCheckBox, bool CheckboxValue)
		{
			if (!ShowCheckBox)
			{
				UseOwnerCheckBox.Visible = false;
				StringGrid.Height = StringGrid.Height + (StringGrid.Top - UseOwnerCheckBox.Top);
				StringGrid.Top = UseOwnerCheckBox.Top;
			}
			// The checkbox can only start checked when it is shown.
			UseOwnerCheckBox.Checked = CheckboxValue && ShowCheckBox;
			UseOwnerCheckBoxClick(null);
			switch (aKind)
			{
				case PostKodeRowAttributeUnit.TPostKodeKind.pkk1:
					{
						FFieldName = "postkode1";
						FFieldColumn = 1;
						break;
					}
				case PostKodeRowAttributeUnit.TPostKodeKind.pkk2:
					{
						FFieldName = "postkode2";
						FFieldColumn = 2;
						break;
					}
				default:
					{
						throw new System.Exception("TSelectPostKodeInTemplateForm.Init: Invalid kind.");
					}
			}
			FFileNames = aFileNames;
			StringGrid.RowCount = aFileNames.Count + 1;
			StringGrid.set_Cells(0, 0, "Filename");
			StringGrid.set_Cells(1, 0, "Postkode");
			for (int i = 1; i <= aFileNames.Count; i++)
			{
				string Value = SysUtils.ExtractFileName(aFileNames.get_Strings(i - 1));
				StringGrid.set_Cells(0, i, Value);
				// Existing codes are looked up by the lower-cased bare file name, the same form of
				// key that GetData writes.
				StringGrid.set_Cells(1, i, aPostKode.get_Values(SysUtils.AnsiLowerCase(Value)));
			}
		}

		/// <summary>
		/// The inherit flag is read back only when the checkbox is visible; otherwise the caller's
		/// value is kept. Every grid row is written back, including empty codes, under its
		/// lower-cased file name.
		/// </summary>
		internal void GetData(TStringList aPostKode, ref bool CheckboxValue)
		{
			if (UseOwnerCheckBox.Visible)
			{
				CheckboxValue = UseOwnerCheckBox.Checked;
			}
			for (int i = 1; i <= StringGrid.RowCount - 1; i++)
			{
				string Index = SysUtils.AnsiLowerCase(StringGrid.get_Cells(0, i));
				aPostKode.set_Values(Index, StringGrid.get_Cells(1, i));
			}
		}

		/// <summary>
		/// aPostKode is changed only when the dialog closes with OK. The form is freed in every
		/// case.
		/// </summary>
		public static void ShowDlg(TStringList aFileNames, TStringList aPostKode, TPostKodeKind aKind, bool ShowCheckBox, ref bool CheckboxValue)
		{
			TSelectPostKodeInTemplateForm Form = new TSelectPostKodeInTemplateForm(null);
			try
			{
				Form.Init(aFileNames, aPostKode, aKind, ShowCheckBox, CheckboxValue);
				if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					Form.GetData(aPostKode, ref CheckboxValue);
				}
			}
			finally
			{
				Form.Free();
			}
		}
		static TSelectPostKodeInTemplateForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.SelectPostKodeInTemplateFormUnit).TypeHandle);
		}
		public TSelectPostKodeInTemplateForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
namespace SelectPostKodeFormUnit
{
	[TUnitName("SelectPostKodeFormUnit")]
	public class TSelectPostKodeForm : TForm
	{
		public TLabel HeaderLabel;
		public TButton OkButton;
		public TButton CancelButton;
		public TLabel DescriptionLabel;
		public TCheckBox UseOwnerCheckBox;
		public TButton SelectButton;
		public TLabel PostKodeLabel;
		public TButton NoSelectButton;
		/// <summary>
		/// Opened in Init and closed by ShowDlg. It stays null if Init throws before opening it,
		/// which is why ShowDlg checks it.
		/// </summary>
		internal StructuredInfoUnit.TStructuredInfo FSI;
		internal string FFieldName;
		internal int FFieldColumn;
		internal string FPostKode;
		/// <summary>
		/// The label's caption from design time, saved before the first UpdateInfo and then used as
		/// the format string for the code.
		/// </summary>
		internal string FPostKodeLabelOrg;
		/// <summary>
		/// Positions the list on the current code's row, or on row 0 when no code is set. Nothing
		/// changes if the list dialog returns no row.
		/// </summary>
		public void SelectButtonClick(object Sender)
		{
			int FoundRow;
			if (!string.IsNullOrEmpty(FPostKode))
			{
				FoundRow = FSI.FindColumnRowindex(FPostKode, FFieldColumn);
			}
			else
			{
				FoundRow = 0;
			}
			string[] Headers = {"postnavn", FFieldName};
			int[] ColumnSizes = {80, 20};
			var TempRow = StructuredInfoListviewFormUnit.TStructuredInfoForm.ShowDlg(FSI, FoundRow, Headers, ColumnSizes, "", "", "Choose postkode", false);
			if (TempRow != null)
			{
				UpdateInfo(TempRow);
			}
		}

		public void UseOwnerCheckBoxClick(object Sender)
		{
			SelectButton.Enabled = !UseOwnerCheckBox.Checked;
			NoSelectButton.Enabled = !UseOwnerCheckBox.Checked;
		}

		/// <summary>
		/// Clears the description, the code and the label, so OK then returns an empty code.
		/// </summary>
		public void NoSelectButtonClick(object Sender)
		{
			UpdateInfo(null);
		}

		internal void Init(string FileName, string PostKode, TPostKodeKind Kind, bool ShowCheckBox, bool CheckboxValue)
		{
			int FoundRow;
			if (!ShowCheckBox)
			{
				UseOwnerCheckBox.Visible = false;
				// The label and both buttons move up by this distance: with label Top 50 and
				// checkbox Top 20 they all move up 30.
				int Diff = PostKodeLabel.Top - UseOwnerCheckBox.Top;
				PostKodeLabel.Top = PostKodeLabel.Top - Diff;
				SelectButton.Top = SelectButton.Top - Diff;
				NoSelectButton.Top = NoSelectButton.Top - Diff;
			}
			UseOwnerCheckBox.Checked = CheckboxValue && ShowCheckBox;
			UseOwnerCheckBoxClick(null);
			FPostKode = PostKode;
			// Must be saved before UpdateInfo runs, because UpdateInfo replaces the caption using
			// this saved text.
			FPostKodeLabelOrg = PostKodeLabel.Caption;
			switch (Kind)
			{
				case PostKodeRowAttributeUnit.TPostKodeKind.pkk1:
					{
						FFieldName = "postkode1";
						FFieldColumn = 1;
						break;
					}
				case PostKodeRowAttributeUnit.TPostKodeKind.pkk2:
					{
						FFieldName = "postkode2";
						FFieldColumn = 2;
						break;
					}
				default:
					{
						throw new System.Exception("TSelectPostKodeForm.Init: Invalid kind.");
					}
			}
			FSI = StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel(FileName, null, true);
			HeaderLabel.Caption = FSI.Caption;
			if (!string.IsNullOrEmpty(PostKode))
			{
				FoundRow = FSI.FindColumnRowindex(PostKode, FFieldColumn);
			}
			else
			{
				// -1 means not found here. In that case nothing is shown and FPostKode becomes ""
				// through UpdateInfo(null).
				FoundRow = -1;
			}
			if (FoundRow != -1)
			{
				UpdateInfo(FSI[FoundRow]);
			}
			else
			{
				UpdateInfo(null);
			}
		}

		/// <summary>
		/// Returns the code kept up to date by UpdateInfo, not the one passed to Init. The flag is
		/// copied only when the checkbox is visible.
		/// </summary>
		internal void GetData(ref string PostKode, ref bool CheckboxValue)
		{
			if (UseOwnerCheckBox.Visible)
			{
				CheckboxValue = UseOwnerCheckBox.Checked;
			}
			PostKode = FPostKode;
		}

		/// <summary>
		/// A row sets the description from "postnavn" and the code from the kind's field, then
		/// formats the label with that code. Null clears all three.
		/// </summary>
		internal void UpdateInfo(StructuredInfoUnit.TStructuredInfoRow Row)
		{
			if (Row != null)
			{
				DescriptionLabel.Caption = Row.GetFormatedValue("postnavn");
				FPostKode = Row.GetFormatedValue(FFieldName);
				PostKodeLabel.Caption = SysUtils.Format(FPostKodeLabelOrg, new object[] { FPostKode });
			}
			else
			{
				DescriptionLabel.Caption = "";
				FPostKode = "";
				PostKodeLabel.Caption = "";
			}
		}

		/// <summary>
		/// PostKode and CheckboxValue change only when the dialog closes with OK. The model is
		/// closed before the form is freed, even when Init or the dialog throws.
		/// </summary>
		public static void ShowDlg(string FileName, ref string PostKode, TPostKodeKind Kind, bool ShowCheckBox, ref bool CheckboxValue)
		{
			TSelectPostKodeForm Form = new TSelectPostKodeForm(null);
			try
			{
				Form.Init(FileName, PostKode, Kind, ShowCheckBox, CheckboxValue);
				if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
				{
					Form.GetData(ref PostKode, ref CheckboxValue);
				}
			}
			finally
			{
				if (Form.FSI != null)
				{
					StructuredInfoUnit.TStructuredInfoManager.GetInstance().CloseModel(Form.FSI, false);
				}
				Form.Free();
			}
		}
		static TSelectPostKodeForm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.SelectPostKodeFormUnit).TypeHandle);
		}
		public TSelectPostKodeForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
