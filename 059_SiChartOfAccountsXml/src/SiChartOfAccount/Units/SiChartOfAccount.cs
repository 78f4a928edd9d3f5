/*
 * Looks up accounts in chart-of-accounts models, or lets the user pick one, and copies the chosen
 * row into a TChartOfAccountRec. Models come from the shared TStructuredInfoManager by file name,
 * and ChartOfAccountGuidToFileName turns a chart GUID string into such a file name.
 * ShowChartOfAccountList and the file-name overload of FindChartOfAccountDataRec each open a
 * model, use it and close it in a finally block. The other overload works on a model the caller
 * already holds. All three pass their row through SetChartOfAccountRec, so a missing row always
 * yields false and leaves the record untouched.
 */
using System;
namespace SiChartOfAccount.Units
{
    using System.Runtime.InteropServices;
    using StructuredInfoUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SiChartOfAccountsXml.Units;
    using StructuredInfoListviewFormUnit;
    
    public sealed class SiChartOfAccount
    {
        /// <summary>
        /// Chart identifiers, each paired with a _FileName constant below.
        /// ChartOfAccountGuidToFileName compares against the same values written as literals, so a
        /// changed string here also needs its literal changed there.
        /// </summary>
        public const string COA_BAS96_EN = "{7707069B-AD02-43DA-A0C3-4A96D8F9993C}";
        
        public const string COA_BAS96_AB = "{8B553F4E-3A1E-4A35-A598-23FE092199C4}";
        
        public const string COA_EUBAS_AB = "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}";
        
        public const string COA_EUBAS_HB = "{06B04DD8-ED26-4C3C-833C-1AAA1AB95F89}";
        
        public const string COA_EUBAS_EN = "{FFA0670F-2DAD-42E8-ABF4-8223C90103A9}";
        
        public const string COA_EUBAS_STIFT_SRU4 = "{6F155E90-A22A-4E19-9A5E-9322E78B7179}";
        
        public const string COA_LRF_BAS96_EN = "{868D8D18-A5F9-4E5E-A44B-DCD79B2853B2}";
        
        public const string COA_LRF_BAS96_AB = "{1EB0BAD2-3326-48FD-BC7E-709A0B10DB33}";
        
        public const string COA_LRF_EUBas_EN = "{258B652E-7238-49B7-A2CF-9D717A8A4EE3}";
        
        public const string COA_LRF_EUBas_EN_SRU4 = "{7B334495-5FFC-40D8-862C-52E2ED7FA5B3}";
        
        public const string COA_LRF_EUBas_AB = "{3333A390-3E4D-4210-9059-F03B1F3D4BDA}";
        
        public const string COA_LRF_EUBas_AB_SRU4 = "{B21B30E8-7479-4926-A8C1-C0B63A5D6D39}";
        
        public const string COA_FB = "{9B155255-9F3F-48F9-ACAA-3CC23B160158}";
        
        public const string COA_FB_Mini = "{98E01BAD-281B-45F8-8C2C-12BB0589EFAD}";
        
        public const string COA_EUBAS_2008_EN = "{E56AB59C-C64D-40E0-8180-D59678056E6D}";
        
        public const string COA_EUBAS_2008_EN_SRU4 = "{D4477BE9-D60D-48F5-B19C-25A5CD3EAB1F}";
        
        public const string COA_EUBAS_2008_AB = "{48188888-236E-4064-BC19-D32AF01693AC}";
        
        public const string COA_EUBAS_2008_AB_SRU4 = "{05A73B2A-8026-4ADB-B68C-6241BE4F7647}";
        
        /// <summary>
        /// These are the file names handed to GetModel, returned exactly as written, including the
        /// mixed .xml and .XML extension casing.
        /// </summary>
        public const string COA_BAS96_EN_FileName = "chart-of-accounts96EN.xml";
        
        public const string COA_BAS96_AB_FileName = "chart-of-accounts96AB.xml";
        
        public const string COA_EUBAS_AB_FileName = "chart-of-accountsAB.xml";
        
        public const string COA_EUBAS_HB_FileName = "chart-of-accountsHB.XML";
        
        public const string COA_EUBAS_EN_FileName = "chart-of-accountsEN.XML";
        
        public const string COA_EUBAS_STIFT_SRU4_FileName = "chart-of-accountsStiftelse.xml";
        
        public const string COA_LRF_BAS96_EN_FileName = "chart-of-accounts96LRFEN.xml";
        
        public const string COA_LRF_BAS96_AB_FileName = "chart-of-accounts96LRFAB.xml";
        
        public const string COA_LRF_EUBas_EN_FileName = "chart-of-accountsLRFEN.xml";
        
        public const string COA_LRF_EUBas_EN_SRU4_FileName = "chart-of-accountsLRFEN-SRU4.xml";
        
        public const string COA_LRF_EUBas_AB_FileName = "chart-of-accountsLRFAB.xml";
        
        public const string COA_LRF_EUBas_AB_SRU4_FileName = "chart-of-accountsLRFAB-SRU4.xml";
        
        public const string COA_FB_FileName = "chart-of-accountsFB.xml";
        
        public const string COA_FB_Mini_FileName = "chart-of-accountsFBMini.xml";
        
        public const string COA_EUBAS_2008_EN_FileName = "chart-of-accounts2008_EN.xml";
        
        public const string COA_EUBAS_2008_EN_SRU4_FileName = "chart-of-accounts2008_EN-SRU4.xml";
        
        public const string COA_EUBAS_2008_AB_FileName = "chart-of-accounts2008_AB.xml";
        
        public const string COA_EUBAS_2008_AB_SRU4_FileName = "chart-of-accounts2008_AB-SRU4.xml";
        
        /// <summary>
        /// Copies the account and account-name strings into COARec and parses sru1 and sru2 with
        /// StrToIntDef, so a non-numeric value becomes 0 ("7201" gives 7201, "abc" gives 0). A null
        /// row returns false without touching COARec, and any other row returns true. Every column
        /// value is cast to TStringCyveviaData, so all four columns must hold string data.
        /// </summary>
        public static bool SetChartOfAccountRec([System.Runtime.InteropServices.InAttribute] TStructuredInfoRow Row, ref TChartOfAccountRec COARec) {
            bool Result;
            if ((Row != null)) {
                COARec.Account = ((TStringCyveviaData)(Row.GetValue("account"))).Value;
                COARec.AccountName = ((TStringCyveviaData)(Row.GetValue("account-name"))).Value;
                // sru1 lands in Rsv1 and sru2 in Rsv2; the record field names differ from the
                // column names.
                COARec.Rsv1 = SysUtils.StrToIntDef(((TStringCyveviaData)(Row.GetValue("sru1"))).Value, 0);
                COARec.Rsv2 = SysUtils.StrToIntDef(((TStringCyveviaData)(Row.GetValue("sru2"))).Value, 0);
                Result = true;
            }
            else {
                Result = false;
            }
            return Result;
        }
        
        /// <summary>
        /// Opens the model for FileName, shows it in the listview dialog starting at AccountNo's
        /// position, and fills COARec from the row ShowDlg returns. It returns false when that row
        /// is null. HelpTopicId and ShowTransferButton go straight into the dialog options.
        /// </summary>
        public static bool ShowChartOfAccountList([System.Runtime.InteropServices.InAttribute] string FileName, [System.Runtime.InteropServices.InAttribute] string AccountNo, ref TChartOfAccountRec COARec, [System.Runtime.InteropServices.DefaultParameterValue("")] string HelpTopicId, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool ShowTransferButton) {
            StructuredInfoUnit.TStructuredInfo StructuredInfo = StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel(FileName, null, true);
            TStructuredInfoForm.TOptions Options = new TStructuredInfoForm.TOptions();
            TStructuredInfoRow Row;
            bool Result;
            int MatchIndex = default(int);
            try {
                // The found row itself is ignored and only its match index is used, so the dialog
                // opens at the requested account.
                StructuredInfo.FindRow(AccountNo, out MatchIndex);
                Options.StartRow = MatchIndex;
                Options.FormCaption = "Kontoförteckning";
                Options.HelpTopicId = HelpTopicId;
                Options.ShowTransferButton = ShowTransferButton;
                Row = TStructuredInfoForm.ShowDlg(StructuredInfo, Options);
                Result = SiChartOfAccount.SetChartOfAccountRec(Row, ref COARec);
            }
            finally {
                // The model is closed and the options freed even when the lookup or the dialog
                // throws.
                StructuredInfoUnit.TStructuredInfoManager.GetInstance().CloseModel(StructuredInfo, false);
                Options.Free();
            }
            return Result;
        }
        
        /// <summary>
        /// Opens the model by file name for a single lookup and closes it again in finally. For
        /// repeated lookups, the TStructuredInfo overload avoids a GetModel call on every lookup.
        /// </summary>
        public static bool FindChartOfAccountDataRec([System.Runtime.InteropServices.InAttribute] string FileName, [System.Runtime.InteropServices.InAttribute] string AccountNo, ref TChartOfAccountRec COARec) {
            StructuredInfoUnit.TStructuredInfo TheStructuredInfo = StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel(FileName, null, true);
            try {
                return SiChartOfAccount.FindChartOfAccountDataRec(TheStructuredInfo, AccountNo, ref COARec);
            }
            finally {
                StructuredInfoUnit.TStructuredInfoManager.GetInstance().CloseModel(TheStructuredInfo, false);
            }
        }
        
        /// <summary>
        /// Searches a model the caller already holds and does not close it, so ownership stays with
        /// the caller. The match index is discarded, only the row is used, and a null row yields
        /// false.
        /// </summary>
        public static bool FindChartOfAccountDataRec(StructuredInfoUnit.TStructuredInfo si, [System.Runtime.InteropServices.InAttribute] string AccountNo, ref TChartOfAccountRec COARec) {
            int MatchIndex = default(int);
            TStructuredInfoRow Row = si.FindRow(AccountNo, out MatchIndex);
            return SiChartOfAccount.SetChartOfAccountRec(Row, ref COARec);
        }
        
        /// <summary>
        /// Maps a chart GUID string to its file name by exact, case-sensitive comparison that
        /// includes the braces, so a lowercase or brace-less form of a known GUID reaches the
        /// exception. For example, the value of COA_FB returns "chart-of-accountsFB.xml".
        /// </summary>
        public static string ChartOfAccountGuidToFileName(string aGuid) {
            // The literals repeat the COA_ constant values. Every value is distinct, so the order
            // of the chain does not change the result.
            if ((aGuid == "{7707069B-AD02-43DA-A0C3-4A96D8F9993C}")) {
                return COA_BAS96_EN_FileName;
            }
            else if ((aGuid == "{8B553F4E-3A1E-4A35-A598-23FE092199C4}")) {
                return COA_BAS96_AB_FileName;
            }
            else if ((aGuid == "{E56AB59C-C64D-40E0-8180-D59678056E6D}")) {
                return COA_EUBAS_2008_EN_FileName;
            }
            else if ((aGuid == "{D4477BE9-D60D-48F5-B19C-25A5CD3EAB1F}")) {
                return COA_EUBAS_2008_EN_SRU4_FileName;
            }
            else if ((aGuid == "{48188888-236E-4064-BC19-D32AF01693AC}")) {
                return COA_EUBAS_2008_AB_FileName;
            }
            else if ((aGuid == "{05A73B2A-8026-4ADB-B68C-6241BE4F7647}")) {
                return COA_EUBAS_2008_AB_SRU4_FileName;
            }
            else if ((aGuid == "{6F155E90-A22A-4E19-9A5E-9322E78B7179}")) {
                return COA_EUBAS_STIFT_SRU4_FileName;
            }
            else if ((aGuid == "{868D8D18-A5F9-4E5E-A44B-DCD79B2853B2}")) {
                return COA_LRF_BAS96_EN_FileName;
            }
            else if ((aGuid == "{1EB0BAD2-3326-48FD-BC7E-709A0B10DB33}")) {
                return COA_LRF_BAS96_AB_FileName;
            }
            else if ((aGuid == "{258B652E-7238-49B7-A2CF-9D717A8A4EE3}")) {
                return COA_LRF_EUBas_EN_FileName;
            }
            else if ((aGuid == "{7B334495-5FFC-40D8-862C-52E2ED7FA5B3}")) {
                return COA_LRF_EUBas_EN_SRU4_FileName;
            }
            else if ((aGuid == "{3333A390-3E4D-4210-9059-F03B1F3D4BDA}")) {
                return COA_LRF_EUBas_AB_FileName;
            }
            else if ((aGuid == "{B21B30E8-7479-4926-A8C1-C0B63A5D6D39}")) {
                return COA_LRF_EUBas_AB_SRU4_FileName;
            }
            else if ((aGuid == "{9B155255-9F3F-48F9-ACAA-3CC23B160158}")) {
                return COA_FB_FileName;
            }
            else if ((aGuid == "{98E01BAD-281B-45F8-8C2C-12BB0589EFAD}")) {
                return COA_FB_Mini_FileName;
            }
            else if ((aGuid == "{49CA4231-9E8F-4146-BFDB-3D2636DDB83B}")) {
                return COA_EUBAS_AB_FileName;
            }
            else if ((aGuid == "{06B04DD8-ED26-4C3C-833C-1AAA1AB95F89}")) {
                return COA_EUBAS_HB_FileName;
            }
            else if ((aGuid == "{FFA0670F-2DAD-42E8-ABF4-8223C90103A9}")) {
                return COA_EUBAS_EN_FileName;
            }
            else {
                // Any unlisted string, null included, ends here with a plain System.Exception
                // instead of a default file name.
                throw new System.Exception("Unknown Guid in function ChartOfAccountGuidToFileName");
            }
        }
        
        public static void Initialization() {
        }
        
        /// <summary>
        /// Forces the class constructors of the units this one depends on to run before
        /// Initialization, which gives a fixed startup order.
        /// </summary>
        static SiChartOfAccount() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccount).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFormUnit.Units.StructuredInfoListviewFormUnit).TypeHandle);
            SiChartOfAccount.Initialization();
        }
    }
}
