/*
 * A modal dialog asks for a new folder name and for where the folder goes relative to the marked
 * node. ShowDialog creates the form with no owner and calls Init. Init stores the query manager,
 * places the form beside the calling form, and presets the three placement radio buttons and their
 * captions. ShowDialog then runs ShowModal. OKButtonClick keeps the dialog open while the trimmed
 * name is empty, so an mrOk result always carries a non-blank name. Only on mrOk does ShowDialog
 * copy the name and placement back through GetData, and the form is freed in a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using HelpSystemUnit;
using CYVEVIAMessagesUnit;
using TaQueryManagerUnit;
using TaQueryTreeNodeUnit;

namespace CreateQueryFolderFormUnit
{
	using static Borland.Delphi.Units.System;
	using static Borland.Vcl.Units.SysUtils;
	using static Borland.Vcl.Units.Forms;
	using static TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings;

	[TUnitName("CreateQueryFolderFormUnit")]
	public partial class TCreateQueryFolderForm : TForm
	{
		public TLabel FolderNameLabel;
		public TEdit FolderNameEdit;
		public TLabel PlaceInTheFolderStructureLabel;
		public TRadioButton BeforeMarkedPlaceRadioButton;
		public TRadioButton AfterMarkedPlaceRadioButton;
		public TRadioButton OneLevelUnderMarkedPlaceRadioButton;
		public TPanel ButtonPanel;
		public TButton OKButton;
		public TButton CancelButton;
		public TButton HelpButton;

		/// <summary>
		/// Set by Init from the TaQueryManager argument of ShowDialog; this form never frees it.
		/// </summary>
		internal TTaQueryManager FTaQueryManager;

		public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
		{
			// Lets F1 act like the Help button: 112 is the Windows virtual-key code for F1, and
			// Shift == 0 requires an empty shift state, so Shift+F1 or Ctrl+F1 does nothing here.
			if (Key == 112 && Shift == 0)
			{
				this.HelpButtonClick(Sender);
			}
		}

		public void HelpButtonClick(Object Sender)
		{
			THelpSystem.ShowHelp("Query_CreateQueryFolder");
		}

		public void OKButtonClick(Object Sender)
		{
			// Trim makes a name made only of spaces count as empty.
			if (Trim(FolderNameEdit.Text) == EmptyStr)
			{
				TMEPMessages.ErrMsg(TErrMsgKind.emError, 1001, LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrMustGiveAFolderName), "", "");
				FolderNameEdit.SetFocus();
				// Setting ModalResult back to mrNone stops ShowModal from returning mrOk, so the
				// user stays in the dialog with focus on the name field.
				ModalResult = Borland.Vcl.Units.Controls.mrNone;
			}
		}

		/// <summary>
		/// Must run before ShowModal. It tries two horizontal places and uses the first one that
		/// lies fully inside the screen work area; if neither fits, Position, Top and Left are left
		/// unchanged.
		/// </summary>
		internal void Init(TTaQueryManager TaQueryManager, [System.Runtime.InteropServices.In] String NewFolderName, bool CurrentNodeIsAFolder, bool CanBePlacedBefore, bool CanBePlacedAfter, bool CanBePlacedBelow, TForm AOwnerForm)
		{
			FTaQueryManager = TaQueryManager;
			if (AOwnerForm != null)
			{
				// Centres the dialog vertically on the owner form. Example: owner Top 100, owner
				// Height 500 and dialog Height 200 give 100 + (500 - 200) / 2 = 250.
				int FormTop = AOwnerForm.Top + (AOwnerForm.Height - Height) / 2;
				if (FormTop >= Screen.WorkAreaTop)
				{
					if (FormTop + Height <= Screen.WorkAreaRect.Bottom)
					{
						// The first choice is 150 pixels right of the horizontal centre. Example:
						// owner Left 0, owner Width 800 and dialog Width 300 give (800 - 300) / 2
						// + 150 = 400.
						int FormLeft = AOwnerForm.Left + (AOwnerForm.Width - Width) / 2 + 150;
						if (FormLeft >= Screen.WorkAreaLeft)
						{
							if (FormLeft + Width <= Screen.WorkAreaRect.Right)
							{
								// poDesigned makes the form keep the Top and Left set here instead
								// of computing its own position when shown.
								Position = TPosition.poDesigned;
								this.Top = FormTop;
								this.Left = FormLeft;
							}
							else
							{
								// The shifted place runs past the right edge, so the plain centred
								// place is tried instead.
								FormLeft = AOwnerForm.Left + (AOwnerForm.Width - Width) / 2;
								if (FormLeft >= Screen.WorkAreaLeft)
								{
									if (FormLeft + Width <= Screen.WorkAreaRect.Right)
									{
										Position = TPosition.poDesigned;
										this.Top = FormTop;
										this.Left = FormLeft;
									}
								}
							}
						}
						else
						{
							FormLeft = AOwnerForm.Left + (AOwnerForm.Width - Width) / 2;
							if (FormLeft >= Screen.WorkAreaLeft)
							{
								if (FormLeft + Width <= Screen.WorkAreaRect.Right)
								{
									Position = TPosition.poDesigned;
									this.Top = FormTop;
									this.Left = FormLeft;
								}
							}
						}
					}
				}
			}
			FolderNameEdit.Text = NewFolderName;
			// After is the default choice; the checks below move the selection only when After is
			// not allowed and some other place is.
			AfterMarkedPlaceRadioButton.Checked = true;
			if (!CanBePlacedBefore)
			{
				BeforeMarkedPlaceRadioButton.Enabled = false;
			}
			// After is disabled only when an alternative exists. Example: After false, Before
			// false and Below true checks One level under. With all three false, After stays
			// enabled and checked.
			if (!CanBePlacedAfter && (CanBePlacedBefore || CanBePlacedBelow))
			{
				AfterMarkedPlaceRadioButton.Enabled = false;
				if (CanBePlacedBefore)
				{
					BeforeMarkedPlaceRadioButton.Checked = true;
				}
				else
				{
					OneLevelUnderMarkedPlaceRadioButton.Checked = true;
				}
			}
			if (!CanBePlacedBelow)
			{
				// For a folder node the Below option stays visible but disabled. For a query node
				// it is hidden, and the form shrinks by 24 pixels to close the gap it leaves.
				if (CurrentNodeIsAFolder)
				{
					OneLevelUnderMarkedPlaceRadioButton.Enabled = false;
				}
				else
				{
					OneLevelUnderMarkedPlaceRadioButton.Visible = false;
					Height -= 24;
				}
			}
			// Assigning Text splits the Folder or Query resource text into lines. Line index 1,
			// the second line, goes into the Before and After caption templates, so that resource
			// needs at least two lines or get_Strings(1) raises an index error.
			TStringList DummyList = new TStringList();
			try
			{
				if (CurrentNodeIsAFolder)
				{
					DummyList.Text = LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrFolder);
					BeforeMarkedPlaceRadioButton.Caption = Format(LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrBeforeMarkedPlace), new object[] { DummyList.get_Strings(1) }
					);
					AfterMarkedPlaceRadioButton.Caption = Format(LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrAfterMarkedPlace), new object[] { DummyList.get_Strings(1) }
					);
				}
				else
				{
					DummyList.Text = LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrQuery);
					BeforeMarkedPlaceRadioButton.Caption = Format(LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrBeforeMarkedPlace), new object[] { DummyList.get_Strings(1) }
					);
					AfterMarkedPlaceRadioButton.Caption = Format(LoadResString(typeof(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), cMessageStrAfterMarkedPlace), new object[] { DummyList.get_Strings(1) }
					);
				}
			}
			finally
			{
				// Runs in finally, so the list is released even if a resource lookup or Format
				// raises.
				DummyList.Free();
			}
		}

		/// <summary>
		/// Returns true only when the dialog closes with mrOk. NewFolderName and AddOption change
		/// only then; on any other result they keep the caller's values.
		/// </summary>
		public static bool ShowDialog(TTaQueryManager TaQueryManager, ref String NewFolderName, ref TQueryAddOption AddOption, bool CurrentNodeIsAFolder, bool CanBePlacedBefore, bool CanBePlacedAfter, bool CanBePlacedBelow, [System.Runtime.InteropServices.DefaultParameterValue(null)] TForm AOwnerForm)
		{
			bool Result;
			// Created with a nil owner, so this method alone is responsible for freeing it.
			TCreateQueryFolderForm CreateQueryFolderForm = new TCreateQueryFolderForm(null);
			try
			{
				CreateQueryFolderForm.Init(TaQueryManager, NewFolderName, CurrentNodeIsAFolder, CanBePlacedBefore, CanBePlacedAfter, CanBePlacedBelow, AOwnerForm);
				Result = CreateQueryFolderForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
				if (Result)
				{
					CreateQueryFolderForm.GetData(ref NewFolderName, ref AddOption);
				}
			}
			finally
			{
				CreateQueryFolderForm.Free();
			}
			return Result;
		}

		/// <summary>
		/// Referencing the unit class here makes its class constructor run before this form type is
		/// first used.
		/// </summary>
		static TCreateQueryFolderForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.CreateQueryFolderFormUnit).TypeHandle);
		}

		public TCreateQueryFolderForm(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Forwards all three arguments to the base CreateNew constructor, which builds the form
		/// without loading its designed layout.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TCreateQueryFolderForm(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 CreateFormOption) : base(AOwner, Dummy, CreateFormOption)
		{
		}
	}
}
