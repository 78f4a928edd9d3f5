// The program's numbered messages and questions: TMEPMessages hands each call to the IMEPMessages
// that the program sets (073: TMEPMessages.SetInterface(new NetMessages())).
// The enums carry, beside the names of 073's NetMessages, the other names that callers give the same values.
using System;
using System.Diagnostics;

namespace CYVEVIAMessagesUnit
{
	public enum TErrMsgKind
	{
		Normal, Error, Warning, Info,
		mkOK = Normal, mkOk = Normal, ErrOk = Normal, ErrMsgOK = Normal, emkOk = Normal, bok = Normal, errNormal = Normal, mkNormal = Normal,
		mekStandard = Normal, errStdMess = Normal, ErrNotClassified = Normal, MessageKind = Normal, Medium = Normal, CyveVia_User = Normal,
		ecUser = Normal, ecDeveloper = Normal, msgForensor = Normal, mkServerInit = Normal, emEmptyMarked = Normal, ekmValidation = Normal,
		emkPromptUser = Normal,
		CYVEVIA_ERROR = Error, CyveviaError = Error, EK_ERROR = Error, ERR = Error, ERROR = Error, EkEx = Error, Err = Error, ErrError = Error,
		ErrInternal = Error, ErrMsg = Error, ErrorKind = Error, ErrorMsg = Error, MC_ErrMsgKindError = Error, doFail = Error, ekErrMsg = Error,
		ekError = Error, ekException = Error, ekPgmError = Error, ekmkError = Error, emError = Error, emInternalError = Error, em_Error = Error,
		emkERROR = Error, emkErr = Error, emkError = Error, emkStop = Error, emsgError = Error, erError = Error, ercError = Error,
		kCyveviaGuiFault = Error, kError = Error, mkErrMessage = Error, mkError = Error, mkErrorMessage = Error, msgErr = Error, msgError = Error,
		msgStop = Error, thrmkError = Error, lcNoRetry = Error, ekFormatF = Error, ErrSimple = Error, ErrMsgCustom = Error,
		EK_WARNING = Warning, ErrWarning = Warning, WarnKind = Warning, eMkExclamation = Warning, ekWarning = Warning, emWarning = Warning,
		em_Warning = Warning, emkWarning = Warning, erExclamation = Warning, fmkWarning = Warning, mekWarning = Warning, mkWarning = Warning,
		msgWarning = Warning, isImportant = Warning, emApology = Warning,
		CyveviaInfo = Info, EInformation = Info, ErrInfo = Info, INF_MSG = Info, InfoKind = Info, Information = Info, InformationMsg = Info,
		ekInfo = Info, ekInformation = Info, emInformation = Info, emkInfo = Info, erInfo = Info, errmsgInformative = Info,
		fmkInformation = Info, mkInformationOk = Info, thrmkInformation = Info, About = Info,
	}

	public enum TAskMsgBtn
	{
		YesNo, YesNoCancel, OkCancel, Ok, IgnoreCancel,
		ASK_MSG_BTN_YN_NO = YesNo, AskMsgBtn_0 = YesNo, AskYESNO = YesNo, Btn_YesNo = YesNo, DefaultYesNo = YesNo, FoYesNoMB = YesNo,
		MC_AskMsgBtnYesNoDef1 = YesNo, MsgBtnYesNo = YesNo, TwoButton = YesNo, YESNO = YesNo, Yes = YesNo, _ab_Buttons = YesNo,
		aaYesNo = YesNo, abNO = YesNo, abYes = YesNo, abYesNo = YesNo, akbYesNo = YesNo, amNoBtn = YesNo, amYesNo = YesNo, ambYesNo = YesNo,
		ambYes_No = YesNo, amb_YesNo = YesNo, amcYesNo = YesNo, amoYesNo = YesNo, btnLeft = YesNo, ekAskMsgBtnYesNo = YesNo, embclose = YesNo,
		mbQYesNoDefNo = YesNo, mbYesNo = YesNo, mkPlingYesNo = YesNo, np = YesNo, qbYesNo = YesNo, sMbYesNo = YesNo, yesnoBtn = YesNo,
		AskMsgBtnYesNoCancel = YesNoCancel, AskMsgBtn_1 = YesNoCancel, ThreeButton = YesNoCancel, amYes_No_Cancel = YesNoCancel,
		ambYesNoCancel = YesNoCancel, mbnYesNoCancel = YesNoCancel,
		AskOKCANCEL = OkCancel, OKCancel = OkCancel, Ok__Cancel = OkCancel, abOkCancel = OkCancel, amOK_Cancel = OkCancel,
		ambOkCancel = OkCancel, mbaOKCancel = OkCancel, ambOk = Ok, ambIgnoreCancel = IgnoreCancel,
	}

	public enum TAskMsgResult
	{
		Yes, No, Cancel, Retry, Ignore, OK = Yes, // the accepting answer is one value: callers compare a Yes/No box with OK
		ARESULTYES = Yes, ASK_MSG_BTN_YN_YES = Yes, AskMsgResultYes = Yes, AskYesResult = Yes, Btn1Pressed = Yes, MC_AskMsgResultYes = Yes,
		MsgRslYes = Yes, YES = Yes, aRes_Yes = Yes, aYes = Yes, aaYes = Yes, aknYes = Yes, amYes = Yes, amrYes = Yes, amr_Yes = Yes,
		arYes = Yes, ar_yes = Yes, assYes = Yes, ekAskMsgResultYes = Yes, maYes = Yes, mbYes = Yes, mkPlingYes = Yes, mrYes = Yes,
		rcYes = Yes, resYes = Yes, sMrYes = Yes, yes = Yes, yesMsg = Yes, AM_CTRLL = Yes,
		AskMsgNo = No, AskMsgResultNo = No, amNo = No, amrNo = No, embno = No, mrNO = No, noMsg = No, rsNo = No,
		ARESULTOK = OK, Ok__ = OK, amOK = OK, amOk = OK, amrOk = OK, arOk = OK, mbaOK = OK,
		AskMsgResultCancel = Cancel, amCancel = Cancel, amrCancel = Cancel, mrCancel = Cancel, amrRetry = Retry, amrIgnore = Ignore,
	}

	public enum TAskMsgDefaultBtn
	{
		Yes, No, Ok, Cancel,
		mrYes = Yes, mkPlingfirstBtn = Yes, amNo = No, amdbNo = No, ekAskMsgDefaultBtnNo = No, embright = No, _bb_DefaultBtn2 = No,
	}

	public interface IMEPMessages
	{
		TAskMsgResult AskMsg(int errorCode, string msg, string action, TAskMsgBtn buttons, string helpTopic, TAskMsgDefaultBtn defaultBtn,
			bool showDontAskAgain, ref bool DontAskAgain);
		void ErrMsg(TErrMsgKind kind, int errorCode, string msg, string action, string helpTopic, bool showDontTellAgain, ref bool dontTellAgain);
	}

	public static class TMEPMessages
	{
		static IMEPMessages FInterface;

		public static void SetInterface(IMEPMessages Intf) { FInterface = Intf; }

		/// <summary>With no interface set (no user interface) the message goes to the trace.</summary>
		public static void ErrMsg(TErrMsgKind Kind, int ErrorCode, string Msg, string Action = "", string HelpTopic = "")
		{
			bool dontTell = false;
			if (FInterface != null)
				FInterface.ErrMsg(Kind, ErrorCode, Msg ?? "", Action ?? "", HelpTopic ?? "", false, ref dontTell);
			else
				Trace.WriteLine(string.Format("{0} {1}: {2} {3}", Kind, ErrorCode, Msg, Action));
		}

		/// <summary>The same question with the "don't ask again" choice offered (ShowDontAsk).</summary>
		public static TAskMsgResult AskMsg(int ErrorCode, string Msg, TAskMsgBtn Buttons, bool ShowDontAsk, string Action, string HelpTopic, TAskMsgDefaultBtn DefaultBtn)
		{ bool dontAsk = false; return FInterface == null ? TAskMsgResult.Cancel : FInterface.AskMsg(ErrorCode, Msg ?? "", Action ?? "", Buttons, HelpTopic ?? "", DefaultBtn, ShowDontAsk, ref dontAsk); }
		/// <summary>With no interface set nobody can answer: the question counts as cancelled.</summary>
		public static TAskMsgResult AskMsg(int ErrorCode, string Msg, TAskMsgBtn Buttons = TAskMsgBtn.YesNo, string Action = "",
			string HelpTopic = "", TAskMsgDefaultBtn DefaultBtn = TAskMsgDefaultBtn.Yes)
		{
			bool dontAsk = false;
			if (FInterface == null)
			{
				Trace.WriteLine(string.Format("Ask {0}: {1} {2}", ErrorCode, Msg, Action));
				return TAskMsgResult.Cancel;
			}
			return FInterface.AskMsg(ErrorCode, Msg ?? "", Action ?? "", Buttons, HelpTopic ?? "", DefaultBtn, false, ref dontAsk);
		}
		/// <summary>The question with an icon instead of an error code (051's merge): asked as code 0.</summary>
		public static TAskMsgResult AskMsg(TAskMsgIcon Icon, string Msg, TAskMsgBtn Buttons, string Action = "", string HelpTopic = "", TAskMsgDefaultBtn DefaultBtn = TAskMsgDefaultBtn.Yes) { return AskMsg(0, Msg, Buttons, Action, HelpTopic, DefaultBtn); }
	}
	public enum TAskMsgIcon { amiQuestion, amiWarning, amiInformation, amiError }
}

namespace CYVEVIAMessagesUnit.Units
{
	public sealed class CYVEVIAMessagesUnit { public static void __NamespaceInitializer__() { } }
}
