using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using CYVEVIACrc32Unit;

namespace AMMiscellaneousRoutinesUnit {
  public class TMiscRoutines {
    // TMiscRoutines
    	// Accessory method to add new Sql string to the final Sql string getting values from it's components.
    	public static string AddToSqlString(string ASqlString, string ASqlStringToAdd, ref bool AIsFirstStringToAdd) {
      	string AddToSqlString;
    		
    		if (AIsFirstStringToAdd) {
          AddToSqlString = ASqlString + ASqlStringToAdd;
        } else {
          AddToSqlString = ASqlString + " AND " + ASqlStringToAdd;
        }
    		
    		// The flag is cleared after the first call, so later calls join with " AND " and the
    		// first fragment gets no leading connector.
    		AIsFirstStringToAdd = false;
    		
    	  return AddToSqlString;
    	} // AddToSqlString
    
    	// Converts dynamic integer array into Sql string.
    	public static string DynamicIntegerArrayToSqlStr(int[] ADynamicIntegerArray) {
    		string DynamicIntegerArrayToSqlStr = "";
    		int i;
    		int LastIndex = (ADynamicIntegerArray?.Length ?? 0) - 1;
    		
    		for (i = 0; i <= LastIndex; i++) {
    		  // For example, [3, 7] builds "3, 7, " and the trailing ", " is removed below, giving
    		  // "3, 7". A null or empty array yields an empty string, which is not valid inside an
    		  // IN list.
    		  DynamicIntegerArrayToSqlStr += SysUtils.IntToStr(ADynamicIntegerArray[i]) + ", ";
    		}
    		
    		if (DynamicIntegerArrayToSqlStr != "") {
          DynamicIntegerArrayToSqlStr = DynamicIntegerArrayToSqlStr.Remove(DynamicIntegerArrayToSqlStr.Length - 2, 2);
    		}
    		
    	  return DynamicIntegerArrayToSqlStr;
    	} // DynamicIntegerArrayToSqlStr
    
    	// Возвращает SQL-строку, определяющую, какие тизамещающие проводки следует выбирать в выборках из базы, в зависимости от того, какие типы сторнирующим проводок требуются в этой выборке.
    	public static string SetOfLedgerEntryStatusToSqlStr(TSetOfLedgerEntryStatus ASetOfLedgerEntryStatus) {
    		string SetOfLedgerEntryStatusToSqlStr;
    		
    		// If no status or both statuses are requested, no filter is needed and the result is
    		// empty.
    		if (ASetOfLedgerEntryStatus == 0 || ASetOfLedgerEntryStatus == (TSetOfLedgerEntryStatus.lesNormal | TSetOfLedgerEntryStatus.lesAdded)) {
          SetOfLedgerEntryStatusToSqlStr = SysUtils.EmptyStr;
        } else {
          // The result is a fragment placed after a column name. Any set that contains lesNormal
          // selects "= 0", and every other set selects "= 1".
          if ((ASetOfLedgerEntryStatus & TSetOfLedgerEntryStatus.lesNormal) != 0) {
            SetOfLedgerEntryStatusToSqlStr = "= 0";
          } else {
            SetOfLedgerEntryStatusToSqlStr = "= 1";
          }
        }
    		
    	  return SetOfLedgerEntryStatusToSqlStr;
    	} // SetOfLedgerEntryStatusToSqlStr
    
    	// Compares two numeric-alike strings. Does not work in string with non-numeric characters.
    	public static int AnsiCompareStrAsNumbers(string AStringWithNumber1, string AStringWithNumber2) {
      	int AnsiCompareStrAsNumbers;
    		int LongestIntegerLength;
    		int ShortestIntegerLength;
    		
    		LongestIntegerLength = AStringWithNumber1?.Length ?? 0;
    		ShortestIntegerLength = AStringWithNumber2?.Length ?? 0;
    
    		if (LongestIntegerLength == ShortestIntegerLength) {
          AnsiCompareStrAsNumbers = SysUtils.CompareStr(AStringWithNumber1, AStringWithNumber2, TLocaleOptions.loUserLocale);
        } else {
          if (LongestIntegerLength > ShortestIntegerLength) {
            // The shorter string gets leading spaces so the digits line up on the right, e.g. "9"
            // against "10" compares " 9" with "10". A null string counts as length 0 and ends up
            // all spaces.
            AnsiCompareStrAsNumbers = SysUtils.CompareStr(AStringWithNumber1, Borland.Delphi.Units.System.StringOfChar(' ', LongestIntegerLength - ShortestIntegerLength) + AStringWithNumber2, TLocaleOptions.loUserLocale);
          } else {
            AnsiCompareStrAsNumbers = SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', ShortestIntegerLength - LongestIntegerLength) + AStringWithNumber1, AStringWithNumber2, TLocaleOptions.loUserLocale);
          }
        }
    		
    	  return AnsiCompareStrAsNumbers;
    	} // AnsiCompareStrAsNumbers
    
    	// Маленькое неудобство состоит в том, что приходится 30 подставлять вручную при изменении длины строки в БД...
    	public static string LeftPadJournalEntryOriginalId(string AJournalEntryOriginalId) {
      	string LeftPadJournalEntryOriginalId;
      	
      	// Pads to a fixed width of 30 so that string order matches numeric order for digit-only
      	// ids. An id of 30 characters or more gets no padding, because StringOfChar returns an
      	// empty string for a count of zero or less.
      	LeftPadJournalEntryOriginalId = Borland.Delphi.Units.System.StringOfChar(' ', 30 - (AJournalEntryOriginalId?.Length ?? 0)) + AJournalEntryOriginalId;
      	
    	  return LeftPadJournalEntryOriginalId;
    	}
    
    	// Сравнивает 2 даты. Правильнее было бы возвращать значийельное число в зависимости от того, насколько одна дата больше другой. Для этого нужна подпрограмма, которая выдаёт абсолютные значения дат. Вычесть эти значения и вернуть результат. Однако сейчас возвращаются только 3 варианта
    	public static int CompareDates(TDateTime ADate1, TDateTime ADate2) {
      	int CompareDates;
    		
    		// This returns only -1, 0 or 1, never the size of the difference.
    		if (ADate1 > ADate2) {
          CompareDates = 1;
        } else {
          if (ADate1 == ADate2) {
            CompareDates = 0;
          } else {
            CompareDates = -1;
          }
        }
    
    	  return CompareDates;
    	} // CompareDates
    
    	// Сравнивает 2 целых числа.
    	public static int CompareIntegers(int AInteger1, int AInteger2) {
      	int CompareIntegers;
    		
    		if (AInteger1 > AInteger2) {
          CompareIntegers = 1;
        } else {
          if (AInteger1 == AInteger2) {
            CompareIntegers = 0;
          } else {
            CompareIntegers = -1;
          }
        }
    
    	  return CompareIntegers;
    	} // CompareIntegers
    
    	// Сравнивает 2 логических значения из расчёта, что True меньше False.
    	public static int CompareBooleans(bool ABoolean1, bool ABoolean2) {
      	int CompareBooleans;
    		
    		// True sorts before False.
    		if (ABoolean1 && !ABoolean2) {
          CompareBooleans = -1;
        } else {
          if (ABoolean1 == ABoolean2) {
            CompareBooleans = 0;
          } else {
            CompareBooleans = 1;
          }
        }
    
    	  return CompareBooleans;
    	} // CompareBooleans
    
    	// Возвращает версию ФИО без пробелов, точек и дефисов заглавными буквами. 
    	public static string RemoveSpacesPeriodsAndHyphens(string AName) {
      	string RemoveSpacesPeriodsAndHyphens;
    		
        // The name is uppercased before spaces, periods and hyphens are removed, so names that
        // differ only in case or in those marks compare equal.
        RemoveSpacesPeriodsAndHyphens = SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.StringReplace(SysUtils.AnsiUpperCase(AName), " ", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), ".", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll), "-", SysUtils.EmptyStr, TReplaceFlags.rfReplaceAll);
    		
    	  return RemoveSpacesPeriodsAndHyphens;
    	} // RemoveSpacesPeriodsAndHyphens
    
    	// Provides saving feature of binary file data to destination dataset field.
    	public static bool SaveFileToBlobField(string AFilePath, TADODataSet ADataSet, string AFieldName) {
    		TStream BlobStreamWithBinaryFileData;
    		TFileStream FileStreamWithBinaryFileData;
    	  bool SaveFileToBlobField = false;
    		
    		BlobStreamWithBinaryFileData = ADataSet.CreateBlobStream(ADataSet.FieldByName(AFieldName), TBlobStreamMode.bmWrite);
    		// ...try-finally section begin:
    		try {
    		  // The copy starts from the first byte of the blob.
    		  BlobStreamWithBinaryFileData.Seek(0, TSeekOrigin.soBeginning);
    		  FileStreamWithBinaryFileData = new TFileStream(AFilePath, (SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite));
      	  // ...try-finally section begin:
    		  try {
    		    // This returns true only when at least one byte was copied, so an empty file
    		    // reports false even though the field was written.
    		    if (BlobStreamWithBinaryFileData.CopyFrom(FileStreamWithBinaryFileData, FileStreamWithBinaryFileData.Size) != 0) {
    		      SaveFileToBlobField = true;
    		    }
    		  } finally {
    		    FileStreamWithBinaryFileData.Free(); // ...try-finally section end:
    		  }
    		} finally {
    		  BlobStreamWithBinaryFileData.Free(); // ...try-finally section end:
    		}
    		
    		return SaveFileToBlobField;
    	} // SaveFileToBlobField
    
    	// Provides file save feature from source dataset field binary data.
    	public static bool LoadFileFromBlobField(string AFilePath, TADODataSet ADataSet, string AFieldName) {  
    		TStream BlobStreamWithBinaryFileData;
    		TFileStream FileStreamWithBinaryFileData;
    	  bool LoadFileFromBlobField = false;
    		
    	  BlobStreamWithBinaryFileData = ADataSet.CreateBlobStream(ADataSet.FieldByName(AFieldName), TBlobStreamMode.bmRead);
    		// ...try-finally section begin:
    		try {
    		  BlobStreamWithBinaryFileData.Seek(0, TSeekOrigin.soBeginning);
    		  // fmCreate creates the file or overwrites an existing one at AFilePath.
    		  FileStreamWithBinaryFileData = new TFileStream(AFilePath, Classes.fmCreate);
    		  // ...try-finally section begin:
    		  try {
    		    // An empty blob copies zero bytes and yields false.
    		    if (FileStreamWithBinaryFileData.CopyFrom(BlobStreamWithBinaryFileData, BlobStreamWithBinaryFileData.Size) != 0) {
    		      LoadFileFromBlobField = true;
    		    }
    		  } finally {
    		    FileStreamWithBinaryFileData.Free(); // ...try-finally section end:
    		  }
    		} finally {
    		  BlobStreamWithBinaryFileData.Free(); // ...try-finally section end:
    		}
    		
    	  return LoadFileFromBlobField;
    	} // LoadFileFromBlobField
    
    	// Calculates CRC32 of binary data in a binary type data-aware component.
    	public static int CRCForFileInBlobField(TADODataSet ADataSet, string AFieldName) {
    		TStream BlobStreamWithBinaryFileData;

    		BlobStreamWithBinaryFileData = ADataSet.CreateBlobStream(ADataSet.FieldByName(AFieldName), TBlobStreamMode.bmRead);
    		// ...try-finally section begin:
    		try {
    		  BlobStreamWithBinaryFileData.Seek(0, TSeekOrigin.soBeginning);
    		  // The CRC is taken over the whole stream (-1) and then bit-inverted. Values compared
    		  // against it must be computed the same way.
    		  return ~TMEPCrc32.Crc32OfStream(BlobStreamWithBinaryFileData, -1);

        } finally {
      		BlobStreamWithBinaryFileData.Free(); // ...try-finally section end:
        }
    	} // CRCForFileInBlobField
    
    	// Converts TExendedBoolean into boolean
    	public static bool ExtendedBooleanToBoolean(TExtendedBoolean AExtendedBoolean) {
      	bool ExtendedBooleanToBoolean;
    		
    		switch (AExtendedBoolean) {
    		  case TExtendedBoolean.ebFalse :
    		    ExtendedBooleanToBoolean = false;
    		    break;
    		  case TExtendedBoolean.ebTrue :
    		    ExtendedBooleanToBoolean = true;
    		    break;
    		  default :
    		    // Any value other than ebFalse or ebTrue has no boolean meaning and raises an
    		    // exception.
    		    throw new System.Exception("TMiscRoutines.ExtendedBooleanToBoolean:" + " Incorrect parameter.");
    		}
    		
    	  return ExtendedBooleanToBoolean;
    	} // ExtendedBooleanToBoolean
    
    	// Replaces reserved characters for pattern matching operators within the original string.
    	public static string PrepareStringForLikeOperator(string ALikeOperatorString) {
      	int i;
      	string ResultString = ALikeOperatorString;
      	
      	i = 1;
      	// ...repeat loop begin:
      	do {
      	  // Each of %, _ and # is wrapped in brackets so LIKE matches it literally, e.g. "5%_a"
      	  // becomes "5[%][_]a". The inserted brackets contain none of the three characters, so
      	  // later passes never re-wrap earlier output.
      	  ResultString = SysUtils.StringReplace(ResultString, "%_#"[i - 1].ToString(), "[" + "%_#"[i - 1].ToString() + "]", TReplaceFlags.rfReplaceAll);
      	  i++;
      	} while (!(i == 4)); // ...repeat loop end
      	
    	  return ResultString;
    	} // PrepareStringForLikeOperator
  }
} // AMMiscellaneousRoutinesUnit
