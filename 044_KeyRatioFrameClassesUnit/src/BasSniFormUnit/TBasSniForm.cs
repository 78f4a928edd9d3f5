/*
 * Shows a tree of code rows read from one entry of a password-protected zip archive and lets the
 * user pick a leaf row. ShowDlg does this modally, and FindSni searches the same tree for a code
 * without showing the form. Both static entry points create a throwaway form, call LoadSniCodes
 * before they read the tree, and free the form in a finally block. The leaf-only rule is enforced
 * twice: a double-click accepts only a leaf, and the close query refuses any non-cancel close
 * unless a leaf is selected.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.InteropServices;
using CYVEVIAZipFileUnit;

namespace BasSniFormUnit
{
	[TUnitNameAttribute("BasSniFormUnit")]
	public partial class TBasSniForm : TForm
	{
		public TTreeView TreeView1;

		public TBevel Bevel1;

		public TButton OkButton;

		public TButton CancelButton;

		public TButton HelpButton;

		public void TreeView1DblClick(object Sender)
		{
			// Setting ModalResult ends the modal loop, so a double-click on a node that has
			// children does not close the dialog.
			if (TreeView1.Selected != null && !TreeView1.Selected.HasChildren)
			{
				base.ModalResult = TModalResult.mrOk;
			}
		}

		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			bool canClose;
			// Cancel may always close. Any other close is refused until a leaf is selected, which
			// is why ShowDlg can read Selected.Text after mrOk.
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

		internal void LoadSniCodes(string ZipArchive)
		{
			// Freed in the outer finally, so the stream is released even when opening the archive
			// throws.
			TMemoryStream tMemoryStream = new TMemoryStream();
			try
			{
				IZipFile zipFile = TZipFileFactory.GetZipFile();
				// The password is set before Open so the entry can be read.
				zipFile.Password = "scb_sni_password";
				zipFile.Open(ZipArchive, false);
				try
				{
					zipFile.UnZip(tMemoryStream, "SniCodes.txt");
					// After UnZip the position sits at the end of the written data, so without
					// this rewind the tree would read nothing.
					tMemoryStream.Position = 0L;
					TreeView1.LoadFromStream(tMemoryStream);
				}
				finally
				{
					zipFile.Close();
				}
			}
			finally
			{
				tMemoryStream.Free();
			}
		}

		[TMethodAttribute(4u)]
		public static bool ShowDlg(MetaClass Self, string ZipArchive, ref string SniRow)
		{
			// The owner is null, so only the finally below frees this form.
			TBasSniForm tBasSniForm = new TBasSniForm(null);
			bool result;
			try
			{
				tBasSniForm.LoadSniCodes(ZipArchive);
				result = (tBasSniForm.ShowModal() == (int)TModalResult.mrOk);
				if (result)
				{
					// Runs only on mrOk; on cancel the caller's SniRow is left as it was.
					SniRow = tBasSniForm.TreeView1.Selected.Text;
				}
			}
			finally
			{
				tBasSniForm.Free();
			}
			return result;
		}

		[TMethodAttribute(4u)]
		public static bool FindSni(MetaClass Self, string ZipArchive, string SniCode, out string SniRow)
		{
			bool result = false;
			SniRow = "";
			TBasSniForm tBasSniForm = new TBasSniForm(null);
			try
			{
				tBasSniForm.LoadSniCodes(ZipArchive);
				int count = tBasSniForm.TreeView1.Items.Count;
				for (int num = 0; num < count; num++)
				{
					// Only leaves are tested, in Items order, and the first whose extracted number
					// equals SniCode wins. Null on either side counts as an empty string.
					if (!tBasSniForm.TreeView1.Items[num].HasChildren && (GetNumber(MetaClass.Instance, tBasSniForm.TreeView1.Items[num].Text) ?? "") == (SniCode ?? ""))
					{
						result = true;
						SniRow = tBasSniForm.TreeView1.Items[num].Text;
						break;
					}
				}
			}
			finally
			{
				tBasSniForm.Free();
			}
			return result;
		}

		[TMethodAttribute(4u)]
		public static string GetNumber(MetaClass Self, string S)
		{
			return Units.BasSniFormUnit._GetNumber(S, false);
		}

		[TMethodAttribute(4u)]
		public static string GetText(MetaClass Self, string S)
		{
			return Units.BasSniFormUnit._GetText(S);
		}

		public TBasSniForm(Component AOwner)
			: base(AOwner)
		{
		}

		[TIdentifierAttribute("CreateNew")]
		public TBasSniForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 Options)
			: base(AOwner, Dummy, Options)
		{
		}
	}
}
