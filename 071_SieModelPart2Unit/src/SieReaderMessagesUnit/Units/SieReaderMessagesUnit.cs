/*
 * Defines the ends of the reader message code range, a set of cancellation codes, four parallel
 * symbol tables and the comparison that orders message items. The comparison is a static function,
 * so it reaches the message object only through GlobalTemp, which must be assigned before any sort
 * calls it.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SieModelUnit.Units;
using SieReaderConstantsLocalizableUnit.Units;
using SieReaderConstantsNotLocalizableUnit.Units;
using SortedObjectListUnit.Units;

namespace SieReaderMessagesUnit.Units
{
public static class SieReaderMessagesUnit
{
  /// <summary>
  /// These two constants mark the first and last codes of the message code range.
  /// </summary>
  public const TSieMessageCode firstSieMessage = TSieMessageCode.smcProgramErrorSieModelParameterNotAssigned;
  public const TSieMessageCode lastSieMessage = TSieMessageCode.smcFileGenerationSignatureTooLong;

  /// <summary>
  /// A combined flags value holding three codes; a message counts as cancelled by the user when its
  /// code's flag is in this set.
  /// </summary>
  public static readonly TSieMessageCodeSet MessageCodesForMessagesIndicatingReadingIsCancelledByUser =
	TSieMessageCodeSet.smcBothCodePagesByRequestOfTheUserWasTheReadingCancelled |
	TSieMessageCodeSet.smcLastFinancialYearDatesByRequestOfTheUserWasTheReadingCancelled |
	TSieMessageCodeSet.smcChartOfAccountsTypeByRequestOfTheUserWasTheReadingCancelled;
  
  /// <summary>
  /// Each table has eight symbols in one shared record type order, so the same index picks the
  /// matching symbol in every table.
  /// </summary>
  internal static readonly string[] EngSymbolForRecordType = new string[] {"[cis]", "[cds]", "[cip]", "[cdp]", "[nis]", "[nds]", "[nip]", "[ndp]"};
  internal static readonly string[] SweSymbolForRecordType = new string[] {"[ios]", "[ibs]", "[iop]", "[ibp]", "[nos]", "[nbs]", "[nop]", "[nbp]"};
  internal static readonly string[] NorSymbolForRecordType = new string[] {"[iue]", "[ibe]", "[iuf]", "[ibf]", "[nue]", "[nbe]", "[nuf]", "[nbf]"};
  internal static readonly string[] NumberSymbolForRecordType = new string[] {"[1]", "[2]", "[3]", "[4]", "[5]", "[6]", "[7]", "[8]"};

  internal static TSieReaderMessages GlobalTemp;

  internal static int SortRuleForMessages(object AItem1, object AItem2)
  {
	TSieMessageType MessageType1;
	TSieMessageType MessageType2;
	TMessageItem Item1 = (TMessageItem)AItem1;
	TMessageItem Item2 = (TMessageItem)AItem2;
	int result = 0;
	MessageType1 = GlobalTemp.GetMessageTypeByMessageCode(Item1.MessageCode);
	MessageType2 = GlobalTemp.GetMessageTypeByMessageCode(Item2.MessageCode);
	// A higher message type sorts first: types 2 and 1 give -1, which puts Item1 ahead.
	if (MessageType1 > MessageType2)
	  result = -1;
	else if (MessageType1 < MessageType2)
	  result = 1;
	else
	{
	  int Priority1 = GlobalTemp.GetPriorityWithinMessageTypeByMessageCode(Item1.MessageCode);
	  int Priority2 = GlobalTemp.GetPriorityWithinMessageTypeByMessageCode(Item2.MessageCode);
	  // Within one type, the lower priority number comes first. Equal priorities fall back to Id,
	  // and only an equal Id leaves the result at 0.
	  if (Priority1 < Priority2)
		result = -1;
	  else if (Priority1 > Priority2)
		result = 1;
	  else if (Item1.Id < Item2.Id)
		result = -1;
	  else if (Item1.Id > Item2.Id)
		result = 1;
	}
	return result;
  }

  public static void InitializeUnit ()
  {
  }
} /* unit SieReaderMessagesUnit */

} /* namespace SieReaderMessagesUnit.Units */
