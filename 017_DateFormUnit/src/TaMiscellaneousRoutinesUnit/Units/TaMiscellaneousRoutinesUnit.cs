/*
 * Turns a SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode into a message shown to the
 * user. For pure error codes it shows an error message and returns a default result. For four
 * codes (an account excluded without being included, an account included or excluded more than
 * once, or the same account in both lists) it asks a Yes/No question and returns the answer. Each
 * message text comes from calling __n1ed976cf218efd4876055e6d with the
 * TransactionAnalysisUIStrings type and a key, and is then filled in by SysUtils.Format. The
 * static constructor initializes the units this code relies on before an empty InitializeUnit hook
 * runs.
 */
using System.Linq;
using System.Runtime.InteropServices;

using Borland.Vcl;

namespace TaMiscellaneousRoutinesUnit.Units
{
  public sealed class TaMiscellaneousRoutinesUnit
  {
    /// <summary>
    /// Where a message needs the offending text, ErrorText is inserted as the second format
    /// argument. TextFirstInMessage defaults to an empty string. Callers should read the result
    /// only after one of the four Yes/No codes; for every other code it is the default
    /// TAskMsgResult, whatever the user did.
    /// </summary>
    public static CYVEVIAMessagesUnit.TAskMsgResult ShowValidateAccountIdListErrorMessage(SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode ValidateAccountIdListErrorCode, [In] string ErrorText, int ErrorPositionWhenDescribing, [DefaultParameterValue(""), In] string TextFirstInMessage)
    {
      // Starts as the default TAskMsgResult and is replaced only in the AskMsg cases.
      CYVEVIAMessagesUnit.TAskMsgResult Result = default(CYVEVIAMessagesUnit.TAskMsgResult);
      string MessagePrefix;

      // Null and empty both give no prefix, so nothing is added ahead of the message's own text.
      if (string.IsNullOrEmpty(TextFirstInMessage))
      {
        MessagePrefix = Borland.Vcl.Units.SysUtils.EmptyStr;
      }
      else
      {
        // A single space is appended, so "Debit accounts:" becomes "Debit accounts: " before
        // Format inserts it.
        MessagePrefix = string.Concat(TextFirstInMessage, " ");
      }
      // Set only in the Yes/No cases; the error-only cases build their text inline instead.
      string DetailedMessageString;
      CYVEVIAMessagesUnit.TAskMsgBtn Buttons;
      switch (ValidateAccountIdListErrorCode)
      {
        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecEmpty:
        {
          // Error-only path: calls ErrMsg with emkError, the same 1001 value used by every call
          // here, the text formatted with MessagePrefix alone, and two empty strings. Result stays
          // at its default.
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr51"), new object[]{MessagePrefix}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecInvalidCharacter:
        {
          // Here Format gets two arguments, MessagePrefix and then ErrorText, so the text under
          // cMessageStr43 can show the offending character. The key's text and this argument list
          // must stay in step.
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr43"), new object[]{MessagePrefix, ErrorText}), "", "");
          break;
        }

        // This case, the other delimiter case and both interval-symbol-without-account cases pass
        // only MessagePrefix, so ErrorText is not shown for them.
        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecExcludedAccountsBeginningDelimiterWithoutEndDelimiter:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr44"), new object[]{MessagePrefix}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecExcludedAccountsEndDelimiterWithoutBeginningDelimiter:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr45"), new object[]{MessagePrefix}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountIntervalSymbolWithoutAnAccountBeforeIt:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr46"), new object[]{MessagePrefix}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountIntervalSymbolWithoutAnAccountAfterIt:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr47"), new object[]{MessagePrefix}), "", "");
          break;
        }

        // From this case on, every case passes ErrorText as well, so the message can name the
        // account or text that failed.
        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountIntervalSymbolsOnBothSidesOfAnAccount:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr48"), new object[]{MessagePrefix, ErrorText}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecTwoAccountsDirectlyAfterEachOther:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr49"), new object[]{MessagePrefix, ErrorText}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecInvalidAccountId:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr50"), new object[]{MessagePrefix, ErrorText}), "", "");
          break;
        }

        // An interval with equal ends and one whose first id is greater than its second use
        // separate keys, so each gets its own message.
        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecFirstAccountIdEqualToSecondAccountIdInInterval:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr106"), new object[]{MessagePrefix, ErrorText}), "", "");
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecFirstAccountIdGreatherThanSecondAccountIdInInterval:
        {
          CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 1001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStr107"), new object[]{MessagePrefix, ErrorText}), "", "");
          break;
        }

        // First of four cases that ask rather than report. The user answers Yes or No, and that
        // answer becomes the method's result, so the caller can act on the choice.
        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountExcludedWithoutBeeingIncluded:
        {
          DetailedMessageString = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageIdAccountExcludedWithoutBeeingIncluded"), new object[]{MessagePrefix, ErrorText});
          Buttons = CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo;
          Result = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1001, DetailedMessageString, Buttons);
          break;
        }

        // Same Yes/No flow as the case above; only the key differs.
        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountIncludedMultipleTimes:
        {
          DetailedMessageString = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrAccountIncludedMultipleTimes"), new object[]{MessagePrefix, ErrorText});
          Buttons = CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo;
          Result = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1001, DetailedMessageString, Buttons);
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecAccountExcludedMultipleTimes:
        {
          DetailedMessageString = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrAccountExcludedMultipleTimes"), new object[]{MessagePrefix, ErrorText});
          Buttons = CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo;
          Result = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1001, DetailedMessageString, Buttons);
          break;
        }

        case SuperAccountIdExpressionUnit.TValidateAccountIdListErrorCode.vailecSameAccountIncludedInBothLists:
        {
          DetailedMessageString = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings), "TransactionAnalysisUIStrings:cMessageStrSameAccountIncludedInBothLists"), new object[]{MessagePrefix, ErrorText});
          Buttons = CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo;
          Result = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1001, DetailedMessageString, Buttons);
          break;
        }

        // Reached by any error code without its own case, including members added to the enum
        // later. It calls __na9e2653a6652c9751c5e0669 with a fixed text, a source path and 95. If
        // that call returns, Result stays at its default, so a new code needs its own case above.
        default:
        {
          Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in ShowValidateAccountIdListErrorMessage. Code for this ValidateAccountIdListErrorCode is missing.", "B:\\OP\\Finance\\TransactionAnalysisUI\\TaMiscellaneousRoutinesUnit.pas", 95);
          break;
        }

      }
      // By this point, only the AskMsg cases have changed Result.
      return Result;
    }

    /// <summary>
    /// Initializes this type's dependencies once, in the listed order. The call naming this same
    /// type returns at once because its initializer is already running.
    /// </summary>
    static TaMiscellaneousRoutinesUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaMiscellaneousRoutinesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TaQueryConstantsNotLocalizableUnit.Units.TaQueryConstantsNotLocalizableUnit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings).TypeHandle);
      InitializeUnit();
    }

    /// <summary>
    /// Has an empty body, so calling it has no effect.
    /// </summary>
    public static void InitializeUnit()
    {
    }
  }
}
