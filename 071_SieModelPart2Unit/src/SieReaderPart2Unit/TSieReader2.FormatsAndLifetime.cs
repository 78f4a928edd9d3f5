/*
 * Helper routines for the SIE reader turn record keywords into numeric type ids, and turn amounts
 * and dates into display text. They also detect a file's line-break sequence and manage the
 * lifetime of the reader's owned objects. Each formatter passes input it cannot parse through
 * unchanged rather than failing. The constructor creates the token, file-line, object and CRC
 * objects, and Dispose frees them.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Delphi = Borland.Delphi;
namespace SieReaderPart2Unit {
public partial class TSieReader2 : System.IDisposable {
	/// <summary>
	/// Open mode passed to TFileStream; the value combines Delphi's read-only open with
	/// share-deny-write, so other processes may read the file while it is scanned but not write to
	/// it.
	/// </summary>
	private const ushort FileModeOpenReadShareDenyWrite = 32;
	/// <summary>
	/// Maps a record keyword to its type id as a decimal string. A keyword matches when the
	/// comparison routine returns 0, and the first match in the chain wins. The second group maps
	/// alternative keywords onto the same ids as the first group, e.g. "ACCOUNT" and "KONTO" both
	/// give "16", and "CRC" gives "32" like "KSUMMA". Any unlisted keyword yields "0".
	/// </summary>
	internal string GetRecordTypeIdByRecordTypeKeyWord([In] string AKeyWord) {
    string Result;
    if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FLAGGA") == 0) Result = "1"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "PROGRAM") == 0) Result = "2"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FORMAT") == 0) Result = "3"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "GEN") == 0) Result = "4"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "SIETYP") == 0) Result = "5"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "PROSA") == 0) Result = "6"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FNR") == 0) Result = "7"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "ORGNR") == 0) Result = "8"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "BKOD") == 0) Result = "9"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "ADRESS") == 0) Result = "10"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FNAMN") == 0) Result = "11"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "RAR") == 0) Result = "12"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "TAXAR") == 0) Result = "13"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "OMFATTN") == 0) Result = "14"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "KPTYP") == 0) Result = "15"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "KONTO") == 0) Result = "16"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "KTYP") == 0) Result = "17"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "ENHET") == 0) Result = "18"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "SRU") == 0) Result = "19"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "DIM") == 0) Result = "20"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "UNDERDIM") == 0) Result = "21"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "OBJEKT") == 0) Result = "22"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "IB") == 0) Result = "23"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "UB") == 0) Result = "24"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "OIB") == 0) Result = "25"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "OUB") == 0) Result = "26"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "RES") == 0) Result = "27"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "PSALDO") == 0) Result = "28"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "PBUDGET") == 0) Result = "29"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "VER") == 0) Result = "30"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "TRANS") == 0) Result = "31"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "KSUMMA") == 0) Result = "32"; 
    else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FTYP") == 0) Result = "33"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "VALUTA") == 0) Result = "34"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "RTRANS") == 0) Result = "35"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "BTRANS") == 0) Result = "36"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FLAG") == 0) Result = "1"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "SIETYPE") == 0) Result = "5"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "COMMENT") == 0) Result = "6"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "CLIENTID") == 0) Result = "7"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "ORGID") == 0) Result = "8"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "CTYPE") == 0) Result = "9"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "ADDRESS") == 0) Result = "10"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "CNAME") == 0) Result = "11"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FINANCEYR") == 0) Result = "12"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "FISCALYR") == 0) Result = "13"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "ACCOUNT") == 0) Result = "16"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "XREF") == 0) Result = "19"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "OPENBAL") == 0) Result = "23"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "CLOSEBAL") == 0) Result = "24"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "VOUCHER") == 0) Result = "30"; else if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(AKeyWord, "CRC") == 0) Result = "32"; else Result = "0";
    return Result;
	}
	
	internal string QuoteIfEmpty([In] string AString) {
    string Result;
    // The input is trimmed first, so surrounding whitespace is never returned.
    string trimmed = SysUtils.Trim(AString);
    // Trimmed text that matches EmptyStr comes back wrapped in double quotes. Any other text comes
    // back trimmed and unquoted.
    if (Delphi.Units.System.__n5c13c701d68c16d38d30a747(trimmed, SysUtils.EmptyStr) == 0) Result = "\"" + trimmed + "\"";
    else Result = trimmed;
    return Result;
	}
	
	/// <summary>
	/// Formats an amount string for display. Text that fails IsValidAmount is returned exactly as
	/// given.
	/// </summary>
	internal string AmountShowFormat([In] string AAmount) {
    string Result;
    if (IsValidAmount(AAmount)) {
      // Up to 2 decimals gives currency formatting with 2 digits; for example, "12,5" has 1
      // decimal and is shown with 2. Three or four decimals fit the Currency type's 4 fixed
      // places, so they are shown in plain CurrToStr form without padding.
      if (NumberOfDecimals(AAmount) <= 2) Result = SysUtils.CurrToStrF(SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(AAmount)), TFloatFormat.ffCurrency, 2); else if (NumberOfDecimals(AAmount) <= 4) Result = SysUtils.CurrToStr(SysUtils.StrToCurr(AdjustDecimalSymbolAndDeleteThousandSeparators(AAmount)));
      else Result = AdjustDecimalSymbolAndDeleteThousandSeparators(AAmount);
    } else Result = AAmount;
    return Result;
	}
	
	internal string AmountShowFormat(Currency AAmount) {
    string Result;
    // The decimal count is taken from CurrToStr's output, so it is at most 4. Amounts with 3 or 4
    // decimals therefore skip the 2-digit currency format and keep their precision.
    if (NumberOfDecimals(SysUtils.CurrToStr(AAmount)) <= 2) Result = SysUtils.CurrToStrF(AAmount, TFloatFormat.ffCurrency, 2);
    else Result = SysUtils.CurrToStr(AAmount);
    return Result;
	}
	
	internal string DateShowFormat([In] string ADate) {
    string Result;
    // Valid date strings are reformatted in the locale's short-date form. Anything else is
    // returned unchanged.
    if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsValidDate(ADate)) Result = SysUtils.DateToStr(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.StringToDate(ADate)); else Result = ADate;
    return Result;
	}
	
	internal string DateShowFormat([Delphi.TDate] TDateTime ADate) {
    string Result;
    // A zero TDateTime is treated as "no date" and replaced by the invalid-date message from the
    // string resources.
    if (ADate != (TDateTime) 0) Result = SysUtils.DateToStr(ADate); else Result = Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(SieStringsUnit.Units.SieStringsUnit), "SieStringsUnit:InvalidDateMessageIdStr");
    return Result;
	}
	
	/// <summary>
	/// Detects the line-break sequence by scanning at most 200 bytes from the start of the file.
	/// </summary>
	internal string GetLineBreakFromFile(string aFileName) {
    string Result;
    TFileStream stream;
    int bytesLeft;
    byte firstByte = 0;
    byte secondByte = 0;
    // Default result, returned when the file cannot be opened or no CR or LF byte occurs within
    // the scanned bytes.
    Result = "\r\n";
    try {
      stream = new TFileStream(aFileName, FileModeOpenReadShareDenyWrite);
      try {
        bytesLeft = 200;
        do {
          // ReadBuffer throws at end of file. The outer empty catch then returns whatever Result
          // holds at that point.
          stream.ReadBuffer(ref firstByte);
          if (firstByte == 13 || firstByte == 10) {
            // On the first CR or LF byte, Result becomes that single character before the next
            // byte is read. If the break is the file's last byte, the second read throws and the
            // single character is kept.
            Result = ((char) firstByte).ToString();
            stream.ReadBuffer(ref secondByte);
            // A second byte is appended only if it is the other break character. CR LF gives
            // "\r\n" and LF CR gives "\n\r", while LF LF or LF followed by text gives "\n".
            if (firstByte != secondByte) if (secondByte == 13 || secondByte == 10) Result = Result + ((char) secondByte).ToString();
            break;
          }
          bytesLeft--;
        } while (bytesLeft != 0);
      }
      finally {
        // Runs in the finally block, so the stream is released even when a read throws.
        stream.Free();
      }
    } catch (Exception) {
    }
    return Result;
	}
	
	/// <summary>
	/// Read-only access to the model field, which Dispose sets to null.
	/// </summary>
	internal SieModelUnit.TSieModel SieModel {
		get {
			return FSieModel;
		}
	}
	
	/// <summary>
	/// Creates the four objects that Dispose frees. The model and messages fields are not created
	/// here.
	/// </summary>
	public TSieReader2() {
    FTokenList = new TStringList();
    FSieFile = new TStringList();
    FObjectList = new TStringList();
    FCRC = new TCRCCalculator();
	}
	
	public virtual void Dispose() {
    // The Disposed_ flag makes a second call do nothing, so the owned objects are not freed twice.
    if (!Disposed_) {
      FCRC.Free();
      FObjectList.Free();
      FTokenList.Free();
      FSieFile.Free();
      // These two references are only cleared, not freed.
      FSieModel = null;
      FSieReaderMessages = null;
      Disposed_ = true;
    }
	}
	
}
}
