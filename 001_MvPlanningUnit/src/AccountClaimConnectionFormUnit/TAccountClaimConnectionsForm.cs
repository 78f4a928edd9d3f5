/*
 * Lets the user tick which account claim connections belong to a post, in a modal check list.
 * ShowAccountClaimConnections builds FConnections from the caller's reference string and shows the
 * form. FormShow then lists only the connections that CheckACtoPostInRange accepts for FPost.
 * Ticks go back into FConnections through the click handler and SetWholeList, and an accepted
 * close turns FConnections back into the caller's reference string. FPost, FAppStorageUnit and
 * FConnections must be set before ShowModal, because FormShow reads them.
 */
namespace AccountClaimConnectionFormUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.Interfaces;
	using Borland.Delphi.Delegates;
	using Borland.Delphi.Callbacks;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using Borland.Delphi.Collections;
	using Borland.Delphi.Types;
	
	[TUnitName("AccountClaimConnectionFormUnit")]
	public partial class TAccountClaimConnectionsForm : TForm
	{
		public TCheckListBox AccountClaimCheckListBox;
		public TButton OkButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TLabel ConnectionLabel;
		public TPopupMenu AccountClaimCheckListBox_PopupMenu;
		public TMenuItem Selectall1;
		public TMenuItem Unselectall1;
		public TShape Shape1;
		public TButton GotoAuditStepsButton;
		/// <summary>
		/// Holds every connection, including the ones FormShow hides, and is indexed by connection
		/// position rather than by list row.
		/// </summary>
		internal AccountClaimConnectionUnit.IAccountClaimConnections FConnections;
		internal System.String FPost;
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		public void  AccountClaimCheckListBoxClickCheck(System.Object Sender)
		{
			System.Int32 Index;
			System.Int32 PostDiff;
			// Rows map to connections with an offset of 6 only when the audit step version is
			// astvVer101 and the post is balance-type; otherwise they map one to one. For example,
			// with the offset, a tick on row 2 is stored in FConnections[8].
			if (MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(FAppStorageUnit) == ReTypes.TAuditStepTempVersion.astvVer101 && AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, FAppStorageUnit, FPost) == ReTypes.TPostAccountType.pacBalance)
			{
				PostDiff = 6;
			}
			else
			{
				PostDiff = 0;
			}
			Index = AccountClaimCheckListBox.ItemIndex;
			FConnections[Index + PostDiff].Checked = AccountClaimCheckListBox.get_Checked(Index);
		}
		
		public void  FormShow(System.Object Sender)
		{
			System.Int32 Passed;
			System.Int32 i;
			i = 0;
			if (Forms.Screen.PixelsPerInch > 96)
			{
				// Scales the 13-pixel row height only above 96 DPI: at 120 DPI it becomes
				// round(13/96*120) = round(16.25) = 16.
				AccountClaimCheckListBox.ItemHeight = (System.Int32) System.Math.Round(13 / 96.0 * Forms.Screen.PixelsPerInch);
			}
			// Passed is the list row and i is the connection index. If connection 1 of 0..2 is out
			// of range, rows 0 and 1 show connections 0 and 2.
			Passed = 0;
			for (; i <= FConnections.AccountClaimConnectionCount - 1; i++)
			{
				if (CountryAppSpecificBaseUnit.TBaseCountryAppUtils.CheckACtoPostInRange(CountryAppSpecificBaseUnit.TBaseCountryAppUtils.ff.bml, FPost, FConnections[i].Id))
				{
					AccountClaimCheckListBox.Items.Add(FConnections[i].Caption);
					AccountClaimCheckListBox.set_Checked(Passed, FConnections[i].Checked);
					Passed++;
				}
			}
		}
		
		public void  HelpButtonClick(System.Object Sender)
		{
			{ }
		}
		
		public void  FormKeyDown(System.Object Sender, ref System.UInt16 Key, TShiftState Shift)
		{
			// Only key code 112 with an empty shift state goes to the help handler; holding any
			// modifier skips it.
			if (Key == 112 && Shift == 0)
			{
				HelpButtonClick(Sender);
			}
		}
		
		public void  Selectall1Click(System.Object Sender)
		{
			SetWholeList(true);
		}
		
		public void  Unselectall1Click(System.Object Sender)
		{
			SetWholeList(false);
		}
		
		internal void  SetWholeList(System.Boolean Checked)
		{
			// Walks only the connections FormShow showed. Listbox rows are counted by Passed,
			// as in FormShow.
			System.Int32 Passed = 0;
			for (int i = 0; i <= FConnections.AccountClaimConnectionCount - 1; i++)
			{
				if (CountryAppSpecificBaseUnit.TBaseCountryAppUtils.CheckACtoPostInRange(CountryAppSpecificBaseUnit.TBaseCountryAppUtils.ff.bml, FPost, FConnections[i].Id))
				{
					AccountClaimCheckListBox.set_Checked(Passed, Checked);
					FConnections[i].Checked = Checked;
					Passed++;
				}
			}
		}
		
		/// <summary>
		/// Returns true and replaces AccountClaimRefs only when the dialog closes with modal result
		/// 1 or 6. Any other result returns false and leaves the references unchanged.
		/// </summary>
		[TMethod(4u)]
		public static System.Boolean  ShowAccountClaimConnections(TAccountClaimConnectionsForm.ki Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref System.String AccountClaimRefs, System.String aPost)
		{
			TAccountClaimConnectionsForm ClassInstance;
			System.Int32 Res;
			System.Boolean result = false;
			if (!System.String.IsNullOrEmpty(aPost))
			{
				ClassInstance = new TAccountClaimConnectionsForm(null);
				ClassInstance.FPost = aPost;
				ClassInstance.FAppStorageUnit = AppStorageUnit;
				ClassInstance.FConnections = new AccountClaimConnectionUnit.TAccountClaimConnections(AppStorageUnit, AccountClaimRefs);
				Res = ClassInstance.ShowModal();
				if (Res == 1 || Res == 6)
				{
					// The string is built from all of FConnections, not only from the rows that
					// were shown.
					AccountClaimRefs = ClassInstance.FConnections.MakeRefCommaList();
					result = true;
				}
				ClassInstance.Free();
			}
			else
			{
				// A null or empty post shows a message and returns false, and the form is never
				// opened.
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkInformationOk, 6250, "Innan ett räkenskapspåstående kopplas måste en post anges", "", "");
			}
			return result;
		}
		
		static TAccountClaimConnectionsForm()
		{
			// Runs the unit's class constructor before this class is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionFormUnit.Units.AccountClaimConnectionFormUnit).TypeHandle);
		}
		
		public TAccountClaimConnectionsForm(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		[TIdentifier("CreateNew")]
		public TAccountClaimConnectionsForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] System.Int32 Dummy, [System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))] [System.Runtime.InteropServices.In] TCustomForm.__n0be0df517a220723ab663310 a) : 
				base(AOwner, Dummy, a)
		{
		}
	}
}
