/*
 * Lists the certificate modules of a customer info object with their expiry dates in a modal
 * dialog and offers links that launch a license manager to update the certificate or change the
 * licence number. ShowDlg creates the form, calls Init to fill the list view, and shows it. Column
 * clicks only record sort state in unit-level variables shared by every instance. When the
 * licence-number link was used, the next application activation reloads a TCustomerInfo2011 once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime;
using Borland.Delphi;
using Borland.Vcl;
namespace LicenseInformationFormUnit
{
[TUnitName("LicenseInformationFormUnit")]
public partial class TLicenseInformationForm: TForm
{
	private static readonly TColor UpdateLinkEnterColor = (TColor) 0xB00000;
	private static readonly TColor UpdateLinkLeaveColor = TColor.clBlue;
	public TListView ListView;
	public TButton CloseButton;
	public TLabel BoldHeaderLabel;
	public TLabel Label1;
	public TBevel Bevel1;
	public TLabel UpdateCertificateLinkLabel;
	public TLabel ChangeLicenceNumberLinkLabel;
	public TShape Shape;
	public TApplicationEvents ApplicationEvents1;
	internal CustomerInfoUnit.TCustomerInfo FCustomerInfo;
	internal Boolean FLicenseManagerStarted;
	public void UpdateCertificateLinkLabelMouseEnter (System.Object Sender)
	{
		((TLabel) Sender).Font.Color = UpdateLinkEnterColor;
	}
	
	public void UpdateCertificateLinkLabelMouseLeave (System.Object Sender)
	{
		((TLabel) Sender).Font.Color = UpdateLinkLeaveColor;
	}
	
	/// <summary>
	/// Clicking the same column again flips the direction, while a different column starts
	/// ascending; e.g. clicks on columns 2, 2, 3 give ascending, then descending, then ascending on
	/// column 3. The handler records state only and does not reorder items itself.
	/// </summary>
	public void ListViewColumnClick (System.Object Sender, TListColumn Column)
	{
		if (Column.Index == LicenseInformationFormUnit.Units.LicenseInformationFormUnit.ColumnClicked)
		{
			LicenseInformationFormUnit.Units.LicenseInformationFormUnit.AscendingSort = ! LicenseInformationFormUnit.Units.LicenseInformationFormUnit.AscendingSort;
		}
		else
		{
			LicenseInformationFormUnit.Units.LicenseInformationFormUnit.AscendingSort = true;
		}
		LicenseInformationFormUnit.Units.LicenseInformationFormUnit.ColumnClicked = Column.Index;
	}
	
	public void UpdateCertificateLinkLabelClick (System.Object Sender)
	{
		FCustomerInfo.LaunchLicenseManager("-ui");
	}
	
	public void ChangeLicenceNumberLinkLabelClick (System.Object Sender)
	{
		FLicenseManagerStarted = true;
		// A TCustomerInfo2011 passes its MaterialNum followed by " -changeid"; e.g. MaterialNum
		// "X1" gives "X1 -changeid". Other customer info types launch with an empty argument.
		if (FCustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011)
		{
			FCustomerInfo.LaunchLicenseManager(((CustomerInfo2011Unit.TCustomerInfo2011) FCustomerInfo).MaterialNum + " -changeid");
		}
		else
		{
			FCustomerInfo.LaunchLicenseManager("");
		}
	}
	
	public void ApplicationEvents1Activate (System.Object Sender)
	{
		if (FLicenseManagerStarted)
		{
			if (FCustomerInfo is CustomerInfo2011Unit.TCustomerInfo2011)
			{
				(FCustomerInfo as CustomerInfo2011Unit.TCustomerInfo2011).Reload();
			}
			// Cleared after one reload, so later activations do nothing until the link is used
			// again.
			FLicenseManagerStarted = false;
		}
	}
	
	internal void Init (CustomerInfoUnit.TCustomerInfo aCustomerInfo)
	{
		// Sort state is static and shared, so it is reset to column 0 ascending for each new
		// dialog.
		LicenseInformationFormUnit.Units.LicenseInformationFormUnit.ColumnClicked = 0;
		LicenseInformationFormUnit.Units.LicenseInformationFormUnit.AscendingSort = true;
		FCustomerInfo = aCustomerInfo;
		CustomerInfoUnit.TCustomerInfo cis = FCustomerInfo;
		// Both links are disabled when the customer info reports that the license manager cannot
		// be launched from the application.
		UpdateCertificateLinkLabel.Enabled = cis.LMCanBeLaunchedFromApp;
		ChangeLicenceNumberLinkLabel.Enabled = cis.LMCanBeLaunchedFromApp;
		// BeginUpdate batches the additions, and the finally guarantees EndUpdate even if reading
		// a module raises.
		ListView.Items.BeginUpdate();
		try
		{
			for (System.Int32 idx = 0; idx <= cis.ModulesCount - 1; idx ++)
			{
				// Only certificate modules are listed; other module types are skipped.
				if (cis.get_Modules(idx) is CertificateModuleInfoUnit.TCertificateModuleInfo)
				{
					CertificateModuleInfoUnit.TCertificateModuleInfo certMod = cis.get_Modules(idx) as CertificateModuleInfoUnit.TCertificateModuleInfo;
					AddListItem(this, certMod.Name, certMod.ExpireDate);
				}
			}
		}
		finally
		{
			ListView.Items.EndUpdate();
		}
	}
	
	public TLicenseInformationForm(System.ComponentModel.Component AOwner) : base(AOwner)
	{
		FLicenseManagerStarted = false;
	}
	
	[TMethod(4u)]
	public static void ShowDlg (TLicenseInformationForm.TLicenseInformationFormClass Self, CustomerInfoUnit.TCustomerInfo aCustomerInfo)
	{
		TLicenseInformationForm licenseInfoForm = new TLicenseInformationForm(null);
		try
		{
			licenseInfoForm.Init(aCustomerInfo);
			licenseInfoForm.ShowModal();
		}
		finally
		{
			licenseInfoForm.Free();
		}
	}
	
	static TLicenseInformationForm ()
	{
		RuntimeHelpers.RunClassConstructor(typeof(LicenseInformationFormUnit.Units.LicenseInformationFormUnit).TypeHandle);
	}
	
	[TIdentifier("CreateNew")]
	public TLicenseInformationForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310) 0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Flags) : base(AOwner, Dummy, Flags)
	{
	}
	
	private static void AddListItem (TLicenseInformationForm Self, System.String Str, TDateTime Date)
	{
		// Each item shows the name as its caption and the expiry date as its first subitem,
		// formatted by DateToStr in the locale's short date format.
		TListItem itm = Self.ListView.Items.Add();
		itm.Caption = Str;
		itm.SubItems.Add(Borland.Vcl.Units.SysUtils.DateToStr(Date));
	}
}
}
