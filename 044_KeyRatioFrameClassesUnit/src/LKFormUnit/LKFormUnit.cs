/*
 * Offers the same leaf-only pick dialog as TBasSniForm, but ShowDlg loads nothing into the tree
 * before showing it, so the rows must already be in the form. Splitting a row into number and text
 * is delegated to TBasSniForm, so both dialogs parse rows the same way. FilterChars keeps only the
 * characters whose bit is set in a 256-bit table.
 */
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;
using BasSniFormUnit;

namespace LKFormUnit
{
	[TUnitNameAttribute("LKFormUnit")]
	public partial class TLkForm : TForm
	{
		public TTreeView TreeView1;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		public TBevel Bevel1;

		public void TreeView1DblClick(object Sender)
		{
			if (TreeView1.Selected != null && !TreeView1.Selected.HasChildren)
			{
				base.ModalResult = TModalResult.mrOk;
			}
		}

		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			bool canClose;
			// Cancel always closes; otherwise a leaf must be selected, so Selected is non-null
			// when ShowDlg reads its text.
			if (base.ModalResult == TModalResult.mrCancel || (TreeView1.Selected != null && !TreeView1.Selected.HasChildren))
			{
				canClose = true;
			}
			else
			{
				canClose = false;
			}
			CanClose = canClose;
		}

		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 112 && Shift == 0)
			{
				HelpButtonClick(Sender);
			}
		}

		public void HelpButtonClick(object Sender)
		{
		}

		[TMethodAttribute(4u)]
		public static bool ShowDlg(MetaClass Self, ref string LkRow)
		{
			// The owner is null, so the finally below is what frees the form.
			TLkForm tLkForm = new TLkForm(null);
			bool result;
			try
			{
				result = (tLkForm.ShowModal() == (int)TModalResult.mrOk);
				if (result)
				{
					LkRow = tLkForm.TreeView1.Selected.Text;
				}
			}
			finally
			{
				tLkForm.Free();
			}
			return result;
		}

		[TMethodAttribute(4u)]
		public static string GetNumber(MetaClass Self, string S)
		{
			// The Self argument is ignored, and TBasSniForm's own metaclass instance is passed on.
			return TBasSniForm.GetNumber(TBasSniForm.MetaClass.Instance, S);
		}

		[TMethodAttribute(4u)]
		public static string GetText(MetaClass Self, string S)
		{
			return TBasSniForm.GetText(TBasSniForm.MetaClass.Instance, S);
		}

		public TLkForm(Component AOwner)
			: base(AOwner)
		{
		}

		[TIdentifierAttribute("CreateNew")]
		public TLkForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Options)
			: base(AOwner, Dummy, Options)
		{
		}

		private static string FilterChars([In] string S, [In] byte[] ValidChars)
		{
			// A null S is treated as empty and yields an empty string.
			int length = (S != null) ? S.Length : 0;
			StringBuilder text = new StringBuilder(length);
			for (int index = 0; index < length; index++)
			{
				int c = S[index];
				// ValidChars is a bitmap in which code c uses bit c&7 of byte c>>3. For example,
				// 'A' (65) checks bit 1 of byte 8. Codes of 256 and above are always dropped, and
				// ValidChars needs 32 bytes to cover every lower code.
				if (c < 256 && (ValidChars[c >> 3] & (1 << (c & 7))) != 0)
				{
					text.Append(S[index]);
				}
			}
			return text.ToString();
		}
	}
	[TSetElementTypeAttribute(typeof(AnsiChar))]
	public class TCharSet : TUniqueTypeModifier
	{
	}
}
