/*
 * Edits one split row through a frame that shows its caption, a copy of its row attributes and two
 * year values in edit boxes. SelectRow sets the row and calls Init, which rebuilds the attribute
 * copy and refills the edits. SaveChanges parses both edits and writes the values and the
 * attribute copy back to the row's split attribute. CancelChanges simply reloads the frame. The
 * frame owns the attribute copy and frees it again on each Init and on Destroy.
 */
namespace SplitRowFrameUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using AccountRowManagerStrings;
    using AccountRows;
	using CYVEVIAMessagesUnit;
	using RowAttributeUnit;
	using RowAttributesFrameUnit;
	using RowFrameFactoryUnit;
	using SplitRowAttributeUnit;
    using Borland.Delphi.Types;
    using CustomVisualRows;
    using AccountRowManagerTypes;

	[TUnitName("SplitRowFrameUnit")]
	public partial class TSplitRowFrame : TFrame, IRowFrame
	{
		public TLabel CaptionLabel;
		public TRowAttributesFrame RowAttributesFrame;
		public TLabel Label2;
		public TLabel Label5;
		public TLabel Label6;
		public TEdit ThisYearEdit;
		public TEdit LastYearEdit;
		internal TCustomVisualRow FSelectedRow;
		/// <summary>
		/// A working copy owned by the frame, so edits reach the row only through SaveChanges.
		/// </summary>
		internal TRowAttributeList FRowAttributesCopy;
		internal bool FisChanged;

		public void EditChange(object Sender)
		{
			FisChanged = true;
		}

		internal void Init()
		{
			// The attributes frame's model is freed before the copy it was built from, and a new
			// copy is then made from the selected split row.
			CaptionLabel.Caption = FSelectedRow.Caption;
			RowAttributesFrame.FreeModel();
			FRowAttributesCopy.Free();
			FRowAttributesCopy = ((TSplitRow)FSelectedRow).RowAttributes.CreateCopy();
			FRowAttributesCopy.OnNotify += new TRowAttributeNotifier(RowAttributeNotifier);
			RowAttributesFrame.Init(FRowAttributesCopy, FSelectedRow.RowManager.Language, FSelectedRow);
			// Values[0] fills the this-year box and Values[1] fills the last-year box.
			ThisYearEdit.Text = SysUtils.FloatToStr((double)FSelectedRow.Values[0]);
			LastYearEdit.Text = SysUtils.FloatToStr((double)FSelectedRow.Values[1]);
			// The flag is reset last, so filling the edits does not count as a user change.
			FisChanged = false;
		}

		/// <summary>
		/// Answers the attribute copy's requests for the data row manager and for the data row. It
		/// always returns 0.
		/// </summary>
		internal int RowAttributeNotifier([In] IRowAttribute Sender, TRowAttributeCommand Command, ref object Data)
		{
			int Result = 0;
			switch (Command)
			{
				case TRowAttributeCommand.racGetRowManager:
					if (FSelectedRow != null)
					{
						Data = FSelectedRow.RowManager.DataRowManager;
					}
					break;
				case TRowAttributeCommand.racGetDataRow:
					Data = FSelectedRow;
					// Walks up from the selected row to the nearest visual data row and returns
					// that row's data row. It returns null if there is none.
					while (Data != null && !(Data  is TCustomVisualDataRow))
					{
						Data = ((TCustomVisualRow)Data).Parent;
					}
					if (Data != null)
					{
						Data = ((TCustomVisualDataRow)Data).DataRow;
					}
					break;
			}
			return Result;
		}

		public TSplitRowFrame(Component AOwner) : base(AOwner)
		{
			RowAttributesFrame.TabStop = false;
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				RowAttributesFrame.FreeModel();
				{
					object tmp = FRowAttributesCopy;
					// FreeAndNil leaves the field set to null after the copy is freed.
					SysUtils.FreeAndNil(ref tmp);
					FRowAttributesCopy = (TRowAttributeList)tmp;
				}
				base.Destroy();
				Disposed_ = true;
			}
		}

		public TCustomFrame GetInstance()
		{
			return this;
		}

		public void SelectRow(TCustomVisualRow aRow, [DefaultParameterValue("")] string aChartOfAccountsId)
		{
			FSelectedRow = aRow;
			// The row must be a TSplitRow, because Init casts it to one.
			Init();
		}

		public void SaveChanges()
		{
			// This year is parsed first, and if it fails, error 1910 is shown and last year is
			// never checked. If last year fails, error 1909 is shown. Nothing is written on either
			// failure. A blank box counts as 0.
			if (FSelectedRow == null || !IsChanged()) return;
			TARMValues SplitValues = new TARMValues(new Currency[]{});
			TSplitRowAttribute FRowAttribute = ((TSplitRow)FSelectedRow).RowAttribute;
			{
				double tmpValue = default(double);
				if (TryParseValue(ThisYearEdit.Text, ref tmpValue))
				{
					SplitValues[0] = (Currency)tmpValue;
					if (TryParseValue(LastYearEdit.Text, ref tmpValue))
					{
						SplitValues[1] = (Currency)tmpValue;
						if (FSelectedRow.RowManager.ChangeSign)
						{
							SplitValues.ChangeSign();
						}
						// The split values are written before the attributes, and Init then
						// reloads everything from the row.
						FRowAttribute.UpdateSplitValues(SplitValues);
						FRowAttribute.UpdateRowAttributes(FRowAttributesCopy);
						Init();
					}
					else
					{
						TMEPMessages.ErrMsg(TErrMsgKind.emkError, 1909, Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:InvalidValueLastYear"), "", "");
					}
				}
				else
				{
					TMEPMessages.ErrMsg(TErrMsgKind.emkError, 1910, Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:InvalidValueThisYear"), "", "");
				}
			}
			// SplitValues is freed on every path, including the error paths.
			SplitValues.Free();
		}

		public void CancelChanges()
		{
			Init();
		}

		public bool IsChanged()
		{
			bool Result;
			// The frame counts as changed if either edit box or the attributes frame reports a
			// change.
			if (!FisChanged && !RowAttributesFrame.IsChanged())
				Result = false;
			else
				Result = true;
			return Result;
		}

		static TSplitRowFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(SplitRowFrameUnit.Units.SplitRowFrameUnit).TypeHandle);
		}

		private static bool TryParseValue(string Str, ref double Value)
		{
			Value = 0.0;
			bool Result;
			// Empty or whitespace-only text succeeds with 0. Otherwise the trimmed text must parse
			// as a number, so for example "abc" returns false.
			if (SysUtils.Trim(Str) != "" && !SysUtils.TryStrToFloat(SysUtils.Trim(Str), out Value))
				Result = false;
			else
				Result = true;
			return Result;
		}
	}
}
