/*
 * Customer information for the second certificate that TReCustomerInfo.CheckAddOnApplications
 * reads; that method stores its ApplicationActive in FTransactionAnalysisActive. It accepts no old
 * certificate format and registers no module codes, leaving all other licensing behaviour to the
 * inherited classes.
 */
using System.Data.SqlClient;
using System.Security.Cryptography;
using Borland.Delphi;
using CustomerInfo2011Unit;
using CyveviaSystemTypes;
using CyveviaSystemUtils;
using CYVEVIAMessagesUnit;
using Borland.Vcl.Forms;
using Borland.Vcl.Units;
using Borland.Vcl;
using System;


namespace ReCustomerinfoUnit
{
	/// <summary>
	/// Summary description for TTaCustomerInfo.
	/// </summary>
	[TUnitName("ReCustomerinfoUnit")]
	public class TTaCustomerInfo : TAppCustomerInfo
	{
		/// <inheritdoc />
		protected internal override bool HandleOldCertificate
		(
			ref string CustomerNumber, 
			ref bool Activated, 
			[TDate]ref TDateTime ExperiationDate, 
			ref int MaxUsersCount, 
			ref int MaxCasesCount
		)
		{
			return false;
		}

		/// <inheritdoc />
		protected internal override void AddValidModuleCodes(TStringList ModuleCodes)
		{
		}

		
		/// <summary>
		/// The arguments pass unchanged to TAppCustomerInfo. CheckAddOnApplications supplies a
		/// fixed id, material number, two registry sections and a data folder.
		/// </summary>
		public TTaCustomerInfo(
			TMEPApplicationId BaseId, 
			String aMaterialNum, 
			String aRegKeyCertificateCustomerInfo_Section, 
			String aRegKeyCustomerDataUpdate_Section,
			String aCompanyAppDataFolder)
			: 
			base(
			BaseId, 
			aMaterialNum, 
			aRegKeyCertificateCustomerInfo_Section,
			aRegKeyCustomerDataUpdate_Section,
			aCompanyAppDataFolder)
		{
		}
	}

}//End of namespace ReCustomerinfoUnit
