/*
 * Adds licence fallbacks, add-on checks and debug overrides for the main application on top of the
 * inherited certificate logic. Each feature getter first asks TDebugModules: dmsOn or dmsOff
 * forces the answer, and any other state falls back to licensing data. CheckAddOnApplications
 * caches a second certificate's state in FTransactionAnalysisActive, so it must run before
 * TransactionAnalysisActive can give a licensed answer.
 */
namespace ReCustomerinfoUnit
{

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using CustomerInfoUnit;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Vcl.Forms;
using System;
using CyveviaSystemTypes;
using CyveviaSystemUtils;
using CYVEVIAMessagesUnit;
using AuditBasicUnit;
using DebugModuleActivationUnit;
using System.ComponentModel;
using System.Data.SqlClient;
using CustomerInfo2011Unit;


/// <summary>
/// Summary description for TReCustomerInfo.
/// </summary>
[TUnitName("ReCustomerinfoUnit")]
public class TReCustomerInfo : TAppCustomerInfo 
{
	// Internal flag (shows Audit program).
	internal bool FPrintOutVersion;
	// Internal flag (Transation Analysis program activated)
	internal bool FTransactionAnalysisActive;
	// Debug module activation
	internal TDebugModules FDebugModules;

	internal bool GetTransactionAnalysisActive()
	{
		switch (FDebugModules.TransactionAnalysis)
		{
			case TDebugModuleState.dmsOn:
				return true;
			case TDebugModuleState.dmsOff:
				return false;
		}
		// Reached when the state is neither on nor off. The flag is false until
		// CheckAddOnApplications has run.
		return ((TIdeQuestions.AppIsExecutedFromIde(TIdeQuestions.MetaTIdeQuestions.Instance) || FTransactionAnalysisActive));
	}

	internal bool GetMultiUser()
	{
		switch (FDebugModules.FileSharing)
		{
			case TDebugModuleState.dmsOn:
				return true;
			case TDebugModuleState.dmsOff:
				return false;
		}
		// Multi-user mode falls back to the C10308 add-on licence, which AddValidModuleCodes
		// registers.
		return (this.AddOnActive("C10308"));
	}

	internal bool GetSimpleCheckOut()
	{
		TDebugModuleState aState = FDebugModules.SimpleCheckOut;

		// There is no fallback here: only an explicit dmsOn enables simple check-out.
		return (aState == TDebugModuleState.dmsOn);
	}
  
	// Check if Password is activated	
	protected internal override bool GetPasswordActive()
	{
      return true;
	}

	/// <inheritdoc />
	protected internal override bool HandleOldCertificate
	(
      ref string CustomerNumber, 
      ref bool Activated, 
      [TDate]ref TDateTime ExperiationDate, 
      ref int MaxUsersCount, 
      ref int MaxCasesCount)
	{
		return false;
	}

	/// <inheritdoc />
	protected internal override void AddValidModuleCodes(TStringList ModuleCodes)
	{
		ModuleCodes.Add("C10308");
	}

	//---------------------------------------------------------------------

	public TReCustomerInfo(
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
		FDebugModules = new TDebugModules();
	}

	/// <summary>
	/// Destroys the object instance
	/// </summary>
	public override void Destroy()
	{
       // Disposed_ makes repeated Destroy calls harmless. The debug modules are released before
       // the inherited teardown, and the flag is set last.
       if (!Disposed_)
       {
          FDebugModules.Free();

          base.Destroy();

          Disposed_ = true;
       }
	}


	public void CheckAddOnApplications()
	{
      TTaCustomerInfo ir;

      TMEPApplicationId lAppId;

      lAppId.Data = new System.Byte[]{0x02, 0x52, 0x45};
      // The object exists only to read its ApplicationActive and is freed right after.
      ir = new TTaCustomerInfo(lAppId, "C10209",
				 "\\Software\\Renbenor Calnetro\\Common settings\\CertificateCustomerInfo",
				 "\\Software\\Renbenor Calnetro\\Common settings\\CustomerDataUpdate", 
				 "Renbenor Calnetro");

      FTransactionAnalysisActive = ir.ApplicationActive;
      ir.Free();
   }

	public override bool AddOnActive(System.String AddOnInfo)
	{
        // The saved value is restored after the base check, so the print-out override applies to
        // this call only.
        int Save = ExtendedExpireDays;
        if (PrintOutVersion)
           ExtendedExpireDays = 36500;
        bool lRetval = base.AddOnActive(AddOnInfo);
        ExtendedExpireDays = Save;
      return lRetval;
   }

	public override bool CheckLicense()
	{
      bool result = base.CheckLicense();
      // A failed check shows message 2454, then turns into success with PrintOutVersion set, so
      // this method always returns true.
      if (!result)
      {
         TMEPMessages.ErrMsg(TErrMsgKind.bok, 2454, TAuditBasic.GetMsgText(1454), "",
            "");
         FPrintOutVersion = true;
         result = true;
      }
       
      return result;
	}

	public bool CheckUseBackupFile()
	{
      bool Result = false;

      TIniFile CompanyIni;
      // The file name joins the module path, FBaseId and Master.ini with no separators.
      CompanyIni = new TIniFile(string.Concat(TFileUtils.GetModulePath(), FBaseId, "Master.ini"));
      try
      {

         if (CompanyIni.ValueExists("UseBackupFile", "Value"))
         {
            string DoBackup;
            DoBackup = CompanyIni.ReadString("UseBackupFile", "Value", "True");
            // Only the exact strings "0" and "1" match, and uppercasing leaves digits unchanged. A
            // value such as "True" leaves the setting untouched and returns false.
            if (string.Compare("0", Borland.Vcl.Units.SysUtils.AnsiUpperCase(DoBackup)) == 0)
            {
               RePaths.Units.RePaths.SetUseBackupFile(false);
               Result = true;
            }
            else if (string.Compare("1", Borland.Vcl.Units.SysUtils.AnsiUpperCase(DoBackup)) == 0)
            {
               RePaths.Units.RePaths.SetUseBackupFile(true);
               Result = true;
            }
         }
      }
      finally
      {
         CompanyIni.Free();
      }

      return Result;
   }

	//---------------------------------------------------
	// Property {
	[Browsable(false)]
	public bool PrintOutVersion
	{
		get { return FPrintOutVersion; }
	}


	[Browsable(false)]
	public bool MultiUser
	{
		get { return GetMultiUser(); }
	}


	/// <summary>
	/// Returns the whether the simple checkout method should be used
	/// </summary>
	[Browsable(false)]
	public bool SimpleCheckOut
	{
		get { return GetSimpleCheckOut(); }
	}


	[Browsable(false)]
	public bool TransactionAnalysisActive
	{
		get { return GetTransactionAnalysisActive(); }
	}


	[Browsable(false)]
	public bool ASPActive
	{
		get { return GetASPActive(); }
	}
	// };
  
}

}//End of namespace ReCustomerinfoUnit
