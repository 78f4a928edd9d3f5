/*
 * Resolves the text for a numbered message, preferring a per-customer override file over the
 * translated text from TAuditBasic. GetFileName maps a message number to a file code and builds
 * the path in a customer folder beside the executable. GetCustomerText loads that file if it
 * exists. GetMsg falls back to GetTranslatedText when there is no file. Nothing is cached, so each
 * call checks the disk again.
 */
namespace CustMsgUnit
{
	using Borland.Vcl;
	using Forms = Borland.Vcl.Units.Forms;
	using SysUtils = Borland.Vcl.Units.SysUtils;

	public partial class TCustomerOverrideMsg
	{
		/// <summary>
		/// Returns an empty string for any message number not in the table, and callers treat empty
		/// as meaning no override.
		/// </summary>
		public static string GetFileName(object self, int MsgNumber)
		{
			string fileName = "";
			string fileCode = "";
			// Fixed lookup table. For example, 914 gives code 210, so the path ends in
			// customer\210.txt. The codes do not follow the message order, so two numbers could
			// share one file code without a compiler error. Check the whole list when adding an
			// entry.
			switch (MsgNumber)
			{
				case 911: fileCode = "223"; break;
				case 914: fileCode = "210"; break;
				case 915: fileCode = "211"; break;
				case 916: fileCode = "213"; break;
				case 917: fileCode = "215"; break;
				case 918: fileCode = "216"; break;
				case 919: fileCode = "217"; break;
				case 920: fileCode = "218"; break;
				case 921: fileCode = "219"; break;
				case 922: fileCode = "220"; break;
				case 951: fileCode = "221"; break;
				case 952: fileCode = "214"; break;
				case 953: fileCode = "222"; break;
				case 954: fileCode = "224"; break;
				case 955: fileCode = "225"; break;
				case 962: fileCode = "102"; break;
				case 963: fileCode = "238"; break;
				case 964: fileCode = "231"; break;
				case 965: fileCode = "232"; break;
				case 966: fileCode = "233"; break;
				case 967: fileCode = "235"; break;
				case 968: fileCode = "236"; break;
				case 984: fileCode = "202"; break;
				case 985: fileCode = "203"; break;
				case 986: fileCode = "204"; break;
				case 987: fileCode = "205"; break;
				case 988: fileCode = "206"; break;
				case 989: fileCode = "207"; break;
				case 990: fileCode = "201"; break;
				case 1018: fileCode = "209"; break;
				case 1110: fileCode = "234"; break;
				case 1165: fileCode = "212"; break;
				case 1168: fileCode = "226"; break;
				case 1169: fileCode = "245"; break;
				case 1170: fileCode = "249"; break;
				case 1171: fileCode = "246"; break;
				case 1172: fileCode = "247"; break;
				case 1173: fileCode = "239"; break;
				case 1313: fileCode = "101"; break;
				case 1315: fileCode = "228"; break;
				case 1355: fileCode = "230"; break;
				case 1316: fileCode = "229"; break;
				case 1317: fileCode = "237"; break;
				case 1318: fileCode = "248"; break;
				case 1321: fileCode = "227"; break;
				case 1339: fileCode = "103"; break;
				case 1351: fileCode = "208"; break;
				case 1357: fileCode = "250"; break;
				case 1353: fileCode = "251"; break;
				case 1354: fileCode = "252"; break;
				case 1361: fileCode = "254"; break;
				case 1345: fileCode = "301"; break;
				case 1342: fileCode = "302"; break;
				case 1428: fileCode = "313"; break;
				case 1350: fileCode = "319"; break;
				case 1429: fileCode = "320"; break;
				case 1356: fileCode = "321"; break;
				case 1360: fileCode = "322"; break;
				case 1358: fileCode = "323"; break;
				case 1343: fileCode = "324"; break;
			}
			if (fileCode != "")
				fileName = string.Concat(SysUtils.ExtractFilePath(Forms.Application.ExeName), "customer\\", fileCode, ".txt");
			return fileName;
		}

		/// <summary>
		/// Returns true only when a mapped file exists. Text is untouched when the result is false.
		/// If loading fails after FileExists succeeds, the exception propagates once the list is
		/// freed.
		/// </summary>
		public static bool GetCustomerText(object self, int MsgNumber, ref string Text)
		{
			bool result = false;
			string fileName = GetFileName(self, MsgNumber);
			if (fileName != "")
			{
				result = SysUtils.FileExists(fileName);
				if (result)
				{
					TStringList lines = new TStringList();
					try
					{
						lines.LoadFromFile(fileName);
						// Text joins the loaded lines with line breaks, including one after the
						// last line.
						Text = lines.Text;
					}
					finally
					{
						// Freed in finally so the list is released even when LoadFromFile throws.
						lines.Free();
					}
				}
			}
			return result;
		}

		public static string GetTranslatedText(object self, int MsgNumber)
		{
			return AuditBasicUnit.TAuditBasic.GetMsgText(MsgNumber);
		}

		public static string GetMsg(object self, int MsgNumber)
		{
			string text = null;
			// An override file that exists but is empty gives an empty message, not the translated
			// text, because only the file's existence decides the branch.
			if (GetCustomerText(self, MsgNumber, ref text)) return text; else return GetTranslatedText(self, MsgNumber);
		}
	}
}
