/*
 * Reads and writes a single-file archive. The archive starts with a 4-byte entry count, a 1-byte
 * key width and a 1-byte packed flag. A fixed-width table follows, with one key per entry plus a
 * 4-byte data offset and a 4-byte size. After the table, each entry stores a length-prefixed
 * description and then its raw file bytes. TWriteArrFile collects entries in a sorted list,
 * reserves the table, then for each entry fills its slot, appends description and data, and
 * back-fills the size. TReadArrFile opens the archive into FArrFile, caches the header values,
 * binary-searches the table for a 1-based position and extracts by seeking from it; packing raises
 * exceptions on both sides.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Arrfile {
	[TUnitName("Arrfile")]
	public partial class TReadArrFile
	{
		/// <summary>
		/// Reads no bytes and returns true, so the entry count is read from the very start of the
		/// file, matching WriteHeader.
		/// </summary>
		internal bool ReadHeader()
		{
			return true;
		}
		
		/// <summary>
		/// Maps a 1-based table position to the stream offset of that entry's key, each entry being
		/// FLengthOfIndex key bytes plus 8. With the table at 6 and a width of 7, position 3 starts
		/// at 6 + 2 * 15 = 36.
		/// </summary>
		internal int GetPosOfIndex(int Index)
		{
			return FPosOfFirstIndex + ((Index - 1) * (FLengthOfIndex + 8));
		}
		
		// Find file with SearchIndex and extract it to FilePath (fullpath).
		public bool ExtractFile(string SearchIndex, string ArrFilePath, string FilePath)
		{
			bool _result = false;
			int Pos = 0;
			// The archive is opened and closed within this one call; false means it could not be
			// opened or SearchIndex was not found.
			if (OpenFileForRead(ArrFilePath)) {
				if (SearchInOpenFile(SearchIndex, ref Pos)) {
					_result = ExtractFileInPos(Pos, FilePath);
				}
				CloseFile();
			}
			return _result;
		}
		
		public bool ExtractToOpenStream(string SearchIndex, string ArrFilePath, Borland.Vcl.TStream OutStream)
		{
			bool _result = false;
			int Pos = 0;
			// Same open, search and close sequence as ExtractFile, but the entry's bytes go into
			// OutStream, which stays open and belongs to the caller.
			if (OpenFileForRead(ArrFilePath)) {
				if (SearchInOpenFile(SearchIndex, ref Pos)) {
					_result = ExtractFileInPosToStream(Pos, OutStream);
				}
				CloseFile();
			}
			return _result;
		}
		
		public bool FileExist(string SearchIndex, string ArrFilePath)
		{
			bool _result;
			int Pos = 0;
			if (OpenFileForRead(ArrFilePath)) {
				// Only presence is tested; the position found is discarded.
				_result = SearchInOpenFile(SearchIndex, ref Pos);
				CloseFile();
			} else {
				_result = false;
			}
			return _result;
		}
		
		// Open "ArrFile" in read mode
		public bool OpenFileForRead(string ArrFilePath)
		{
			bool _result = false;
			byte XPacked = 0;
			FArrFile = null;
			try {
				FArrFile = new Borland.Vcl.TFileStream(ArrFilePath, (Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
				if (ReadHeader()) {
					// The three reads follow the order CreateArrFile writes: entry count, key
					// width (longest key plus its length byte), then the packed flag, where only 1
					// means packed.
					FArrFile.ReadBuffer(ref FNoOfFiles, sizeof(int));
					FArrFile.ReadBuffer(ref FLengthOfIndex, sizeof(byte));
					FArrFile.ReadBuffer(ref XPacked, sizeof(byte));
					if (XPacked == 1) {
						FPacked = true;
					} else {
						FPacked = false;
					}
					// Everything after these six bytes is the table, so its start is cached for
					// GetPosOfIndex and the search.
					FPosOfFirstIndex = (int) FArrFile.Position;
					_result = true;
				}
			} catch (Exception) {
				// Any failure to open or read shows message 2701 with the resource text formatted
				// with the path, then drops the stream so false is returned.
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(default(CYVEVIAMessagesUnit.TErrMsgKind), 2701, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(global::Arrfile.Units.Arrfile), global::Arrfile.Units.Arrfile.OpenArrFileErrorStr), new object[] { ArrFilePath }), "", "");
				FArrFile.Free();
				FArrFile = null;
			}
			return _result;
		}
		
		// Allready HAVE to be able to open the arrfile in read mode
		// Find a file in 'ArrFile' and return TRUE if found or false if not
		public bool SearchInOpenFile(string SearchIndex, ref int Position)
		{
			bool _result = false;
			int Mid = 0, Low = 0, High = 0;
			AnsiString XIndex;
			FArrFile.Position = FPosOfFirstIndex;
			try {
				if (FNoOfFiles > 0) {
					// Entries are in ascending key order; this first test rules out search text
					// comparing below the first key, in which case nothing is searched and
					// Position is left unchanged.
					if (Borland.Vcl.Units.SysUtils.AnsiCompareText(SearchIndex, StdStrHelper.GetAnsiString(GetIndexInPos(1).Data)) != -1) {
						Low = 1;
						High = FNoOfFiles;
						if (Low < High) {
							do {
								// Rounding the midpoint up keeps Mid above Low, so Low = Mid
								// always makes progress and the loop ends at the last key not
								// above SearchIndex. For keys A,B,C,D,E and "D": Mid 3 sets Low 3,
								// Mid 4 sets Low 4, Mid 5 sets High 4, stop at 4.
								Mid = ((Low + High + 1) / 2);
								if (Borland.Vcl.Units.SysUtils.AnsiCompareText(SearchIndex, StdStrHelper.GetAnsiString(GetIndexInPos(Mid).Data)) == -1) {
									High = Mid - 1;
								} else {
									Low = Mid;
								}
							} while (!(Low >= High));
						}
						// Only an exact match after upper-casing both sides gives true, yet
						// Position receives Low even when the key differs, so callers must check
						// the result before extracting.
						XIndex = Borland.Vcl.Units.SysUtils.AnsiUpperCase(StdStrHelper.GetAnsiString(GetIndexInPos(Low).Data));
						if (StdStrHelper.AnsiCompare(StdStrHelper.GetString(XIndex.Data), Borland.Vcl.Units.SysUtils.AnsiUpperCase(SearchIndex)) == 0) {
							_result = true;
						}
						Position = Low;
					}
				}
			} catch (Exception) {
			}
			// An exception during the search is caught and dropped, so the result stays false.
			return _result;
		}
		
		// The arrfile must be open and the stream pointer be at a valid index
		// therefor use of SearchInOpenFile before call of ExtractFileInPos
		public bool ExtractFileInPos(int Pos, string FilePath)
		{
			bool _result = false;
			int Offset = 0, Size = 0;
			ShortString ShortStr;
			Borland.Vcl.TFileStream InFile, OutFile;
			ShortStr.Data = new byte[256];
			InFile = FArrFile;
			// Skips the key bytes to reach the 4-byte offset and 4-byte size that CreateArrFile
			// writes right after each key.
			InFile.Position = GetPosOfIndex(Pos) + FLengthOfIndex;
			InFile.Read(ref Offset, sizeof(int));
			InFile.Read(ref Size, sizeof(int));
			InFile.Position = Offset;
			// The description stored at Offset is read only to move the stream past it; Size
			// counts just the file bytes that follow.
			StdStrHelper.GetShortString(ref ShortStr.Data, CyveviaSystemUtils.TStreamHelper.ReadShortString(FArrFile).Data);
			// A packed archive raises an exception here, before any output file is created.
			if (FPacked) {
				throw new Exception("TReadArrFile.ExtractFileInPos: Not supporting packed files in .Net");
			}
			// fmCreate creates or overwrites FilePath, and fmShareExclusive keeps other handles
			// off it during the copy.
			OutFile = new Borland.Vcl.TFileStream(FilePath, (Borland.Vcl.Units.SysUtils.fmShareExclusive | Borland.Vcl.Units.SysUtils.fmCreate));
			try {
				OutFile.CopyFrom(FArrFile, Size);
				_result = true;
			} finally {
				// The output file is released whether or not the copy succeeds; FArrFile stays
				// open for the caller to close.
				OutFile.Free();
			}
			return _result;
		}
		
		public bool ExtractFileInPosToStream(int Pos, Borland.Vcl.TStream OutStream)
		{
			bool _result = false;
			int Offset = 0, Size = 0;
			ShortString ShortStr;
			Borland.Vcl.TFileStream InFile;
			ShortStr.Data = new byte[256];
			InFile = FArrFile;
			InFile.Position = GetPosOfIndex(Pos) + FLengthOfIndex;
			InFile.Read(ref Offset, sizeof(int));
			InFile.Read(ref Size, sizeof(int));
			InFile.Position = Offset;
			// Same seek and skip as ExtractFileInPos; reading the description positions the stream
			// at the data.
			StdStrHelper.GetShortString(ref ShortStr.Data, CyveviaSystemUtils.TStreamHelper.ReadShortString(FArrFile).Data);
			if (FPacked) {
				throw new Exception("TReadArrFile.ExtractFileInPos: Not supporting packed files in .Net");
			} else {
				// Appends Size bytes at OutStream's current position without rewinding or closing
				// it.
				OutStream.CopyFrom(FArrFile, Size);
				_result = true;
			}
			return _result;
		}
		
		public ShortString ExtractDescriptionInPos(int Pos)
		{
			ShortString _result;
			int Offset = 0;
			Borland.Vcl.TFileStream F;
			_result.Data = new byte[256];
			F = FArrFile;
			// Only the offset is needed, since the description is the length-prefixed string
			// stored first at that offset.
			F.Position = GetPosOfIndex(Pos) + FLengthOfIndex;
			F.Read(ref Offset, sizeof(int));
			F.Position = Offset;
			StdStrHelper.GetShortString(ref _result.Data, CyveviaSystemUtils.TStreamHelper.ReadShortString(FArrFile).Data);
			return _result;
		}
		// Close "ArrFile"
		public void CloseFile()
		{
			// After this, OpenFileForRead is needed again before any search or extract.
			FArrFile.Free();
			FArrFile = null;
		}
		
		/// <summary>
		/// Stream shared by OpenFileForRead, the search and extract methods and CloseFile; null
		/// while no archive is open.
		/// </summary>
		internal Borland.Vcl.TFileStream FArrFile;
		
		internal int FNoOfFiles;
		
		/// <summary>
		/// Set from the header flag; extraction raises an exception when it is true.
		/// </summary>
		internal bool FPacked;
		
		/// <summary>
		/// Width in bytes of every key in the table, length byte included; each table entry is this
		/// plus 8.
		/// </summary>
		internal byte FLengthOfIndex;
		
		/// <summary>
		/// Stream offset just past the header, where table entry 1 begins.
		/// </summary>
		internal int FPosOfFirstIndex;
		
		/// <summary>Number of files in "ArrFile"</summary>
		[Browsable(false)]
		public int NoOfFiles {
			get {
				return FNoOfFiles;
			}
		}
		
		/// <summary>
		/// Free and the class-information members below pass straight through to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(ReadArrFileFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(ReadArrFileFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(ReadArrFileFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(ReadArrFileFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(ReadArrFileFactory Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(ReadArrFileFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(ReadArrFileFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TReadArrFile()
		{
			// Forces the unit class's static constructor, which initializes the units this code
			// relies on.
			RuntimeHelpers.RunClassConstructor(typeof(global::Arrfile.Units.Arrfile).TypeHandle);
		}
		
		public TReadArrFile()
		{
		}
	}
	
	[TUnitName("Arrfile")]
	public partial class TWriteArrFile
	{
		
		internal int SortArrFilesCompare(object Item1, object Item2)
		{
			int _result;
			// Compares two TFileObj keys case-insensitively, the same text comparison
			// SearchInOpenFile uses when it bisects the table.
			_result = Borland.Vcl.Units.SysUtils.AnsiCompareText(StdStrHelper.GetAnsiString(((TFileObj) Item1).Index.Data), StdStrHelper.GetAnsiString(((TFileObj) Item2).Index.Data));
			return _result;
		}
		
		// Create "ArrFile" with all files in "FileList"
		// The index file has a Maxlength of 255 chars
		public bool CreateArrFile(string ArrFilePath, Borland.Vcl.TStringList FileList, Borland.Vcl.TStringList DescriptionList, bool Pack)
		{
			bool _result = false;
			int Offset, DescOffset, No;
			byte MaxLength, AByte;
			TFileObj Obj;
			ArchiveWriteState ParamData = default(ArchiveWriteState);
			ParamData.Pack = Pack;
			ParamData.Coll = new SortedObjectListUnit.TSortedObjectList();
			// The reader's binary search needs the table in the order this comparer gives.
			ParamData.Coll.CompareEvent = SortArrFilesCompare;
			try {
				MaxLength = 0;
				for (ParamData.ItemIndex = 0; ParamData.ItemIndex <= FileList.Count - 1; ParamData.ItemIndex++) {
					// One missing file returns false before the archive is created; the outer
					// finally still frees the list.
					if (!Borland.Vcl.Units.SysUtils.FileExists(FileList[ParamData.ItemIndex])) {
						return _result;
					}
					Obj = new TFileObj();
					Obj.FilePath = FileList[ParamData.ItemIndex];
					// The key is the upper-cased name without extension and FileStr the
					// upper-cased name with it, so "C:\Data\report.txt" gives REPORT and
					// REPORT.TXT.
					StdStrHelper.GetShortString(ref Obj.Index.Data, StdStrHelper.GetAnsiString(Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.ChangeFileExt(Borland.Vcl.Units.SysUtils.ExtractFileName(FileList[ParamData.ItemIndex]), ""))));
					StdStrHelper.GetShortString(ref Obj.FileStr.Data, StdStrHelper.GetAnsiString(Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.ExtractFileName(FileList[ParamData.ItemIndex]))));
					// A description is taken only when DescriptionList has an item at the same
					// position; otherwise a zero length byte makes it empty.
					if (DescriptionList != null && DescriptionList.Count > ParamData.ItemIndex) {
						StdStrHelper.GetShortString(ref Obj.DescTxt.Data, DescriptionList[ParamData.ItemIndex]);
					} else {
						Obj.DescTxt.Data[0] = 0;
					}
					ParamData.Coll.Add(Obj);
					// MaxLength tracks the longest key plus its length byte; REPORT gives 7.
					if (Obj.Index.Data[0] + 1 > MaxLength) {
						MaxLength = (byte) (Obj.Index.Data[0] + 1);
					}
				}
				// An empty FileList returns false without creating ArrFilePath.
				if (ParamData.Coll.Count == 0) {
					return _result;
				}
				ParamData.OutFile = new Borland.Vcl.TFileStream(ArrFilePath, (Borland.Vcl.Units.SysUtils.fmShareExclusive | Borland.Vcl.Units.SysUtils.fmCreate));
				WriteHeader();
				No = ParamData.Coll.Count;
				ParamData.OutFile.Write(No, sizeof(int));
				ParamData.OutFile.Write(MaxLength, sizeof(byte));
				AByte = (byte) (Pack ? 1 : 0);
				ParamData.OutFile.Write(AByte, sizeof(byte));
				Offset = (int) ParamData.OutFile.Position;
				try {
					// The table size is known up front, so the data area starts right after it:
					// with No 2, MaxLength 7 and the table at 6, data starts at 6 + 15 * 2 = 36.
					ParamData.OutFile.Position = Offset + ((MaxLength + 8) * No);
					DescOffset = (int) ParamData.OutFile.Position;
					ParamData.OutFile.Position = Offset;
					for (ParamData.ItemIndex = 0; ParamData.ItemIndex <= ParamData.Coll.Count - 1; ParamData.ItemIndex++) {
						ParamData.InPath = Borland.Vcl.Units.SysUtils.ExtractFilePath((ParamData.Coll[ParamData.ItemIndex] as TFileObj).FilePath);
						// Writes MaxLength raw bytes from the 256-byte buffer: the length byte,
						// the key, then the buffer bytes after it as padding.
						ParamData.OutFile.Write((ParamData.Coll[ParamData.ItemIndex] as TFileObj).Index.Data, MaxLength);
						ParamData.OutFile.Write(DescOffset, sizeof(int));
						// Offset now marks this entry's size slot, which can only be filled once
						// the data has been copied.
						Offset = (int) ParamData.OutFile.Position;
						ParamData.OutFile.Position = DescOffset;
						CyveviaSystemUtils.TStreamHelper.WriteShortString(ParamData.OutFile, (ParamData.Coll[ParamData.ItemIndex] as TFileObj).DescTxt);
						DescOffset = (int) ParamData.OutFile.Position;
						CopyFileIntoArchive(ref ParamData);
						// The stored size is the byte count from after the description to the end
						// of the copied file, exactly what the reader copies.
						No = (int) (ParamData.OutFile.Position - DescOffset);
						DescOffset = (int) ParamData.OutFile.Position;
						ParamData.OutFile.Position = Offset;
						// Writing the size leaves the stream at the next table entry, where the
						// next iteration writes.
						ParamData.OutFile.Write(No, sizeof(int));
					}
				} finally {
					ParamData.OutFile.Free();
				}
			} finally {
				ParamData.Coll.Free();
			}
			// Reached only when nothing threw; errors from opening or copying files pass to the
			// caller.
			_result = true;
			return _result;
		}
		
		// Create "ArrFile" with only one file including all the data from the input stream
		// The index file has a Maxlength of 255 chars
		public bool CreateArrFileFromStream([In] string ArrFilePath, [In] string IndexName, Borland.Vcl.TStream InputStream, bool Pack)
		{
			bool _result;
			int Offset, DescOffset, No;
			byte MaxLength, AByte;
			TFileObj Obj;
			ConversionState ParamData = default(ConversionState);
			ParamData.Pack = Pack;
			ParamData.InputStream = InputStream;
			MaxLength = 0;
			Obj = new TFileObj();
			try {
				// IndexName becomes the only key without the upper-casing CreateArrFile applies;
				// file name and description stay empty.
				StdStrHelper.GetShortString(ref Obj.Index.Data, IndexName);
				Obj.FileStr.Data[0] = 0;
				Obj.DescTxt.Data[0] = 0;
				if (Obj.Index.Data[0] + 1 > MaxLength) {
					MaxLength = (byte) (Obj.Index.Data[0] + 1);
				}
				ParamData.OutFile = new Borland.Vcl.TFileStream(ArrFilePath, (Borland.Vcl.Units.SysUtils.fmShareExclusive | Borland.Vcl.Units.SysUtils.fmCreate));
				WriteHeader();
				No = 1;
				ParamData.OutFile.Write(No, sizeof(int));
				ParamData.OutFile.Write(MaxLength, sizeof(byte));
				AByte = (byte) (Pack ? 1 : 0);
				ParamData.OutFile.Write(AByte, sizeof(byte));
				Offset = (int) ParamData.OutFile.Position;
				try {
					// With one entry the table is MaxLength + 8 bytes and the data area starts
					// right after it.
					ParamData.OutFile.Position = Offset + ((MaxLength + 8) * No);
					DescOffset = (int) ParamData.OutFile.Position;
					ParamData.OutFile.Position = Offset;
					ParamData.OutFile.Write(Obj.Index.Data, MaxLength);
					ParamData.OutFile.Write(DescOffset, sizeof(int));
					Offset = (int) ParamData.OutFile.Position;
					ParamData.OutFile.Position = DescOffset;
					CyveviaSystemUtils.TStreamHelper.WriteShortString(ParamData.OutFile, Obj.DescTxt);
					DescOffset = (int) ParamData.OutFile.Position;
					CopyStreamIntoArchive(ref ParamData);
					// Size is the number of bytes copied from the input stream after the empty
					// description.
					No = (int) (ParamData.OutFile.Position - DescOffset);
					ParamData.OutFile.Position = Offset;
					ParamData.OutFile.Write(No, sizeof(int));
				} finally {
					ParamData.OutFile.Free();
				}
			} finally {
				// Obj is freed even when creating or writing the archive fails.
				Obj.Free();
			}
			_result = true;
			return _result;
		}
		
		protected internal bool WriteHeader()
		{
			// Writes nothing and returns true, matching ReadHeader, so the entry count is the
			// first thing in the file.
			return true;
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(WriteArrFileFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(WriteArrFileFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(WriteArrFileFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(WriteArrFileFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(WriteArrFileFactory Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(WriteArrFileFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(WriteArrFileFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TWriteArrFile()
		{
			RuntimeHelpers.RunClassConstructor(typeof(global::Arrfile.Units.Arrfile).TypeHandle);
		}
		
		public TWriteArrFile()
		{
		}
		
		private static string BuildFilePath(string Path, string FileName)
		{
			string _result;
			// Expands Path, lower-cases it, adds a trailing backslash if missing and appends the
			// lower-cased FileName, so "C:\Data\" and "REPORT.TXT" give "c:\data\report.txt".
			Path = Borland.Vcl.Units.SysUtils.AnsiLowerCase(Borland.Vcl.Units.SysUtils.ExpandFileName(Path));
			if ((Path != null?Path.Length:0)  > 0) {
				if (Path[(Path != null?Path.Length:0)  - 1] != '\\') {
					Path += "\\";
				}
			}
			Path += Borland.Vcl.Units.SysUtils.AnsiLowerCase(FileName);
			_result = Path;
			return _result;
		}
		
		private static void CopyFileIntoArchive([In] ref ArchiveWriteState ParamData)
		{
			Borland.Vcl.TFileStream InFile;
			string FullFilePath;
			// The source is reopened from its folder plus FileStr, not from the stored FilePath,
			// so the rebuilt path is lower case.
			FullFilePath = BuildFilePath(ParamData.InPath, StdStrHelper.GetAnsiString((ParamData.Coll[ParamData.ItemIndex] as TFileObj).FileStr.Data));
			if (ParamData.Pack) {
				throw new Exception("TWriteArrFile.CreateArrFile: Not supporting packed files in .Net");
			} else {
				InFile = new Borland.Vcl.TFileStream(FullFilePath, (Borland.Vcl.Units.SysUtils.fmOpenRead | Borland.Vcl.Units.SysUtils.fmShareDenyWrite));
				try {
					// Appends the whole source file at the output's current position, right after
					// the entry's description.
					ParamData.OutFile.CopyFrom(InFile, InFile.Size);
				} finally {
					InFile.Free();
				}
			}
		}
		
		private static void CopyStreamIntoArchive([In] ref ConversionState ParamData)
		{
			// Rewinding means the whole input is copied whatever its position was; the caller's
			// stream is not closed.
			ParamData.InputStream.Position = 0;
			if (ParamData.Pack) {
				throw new Exception("TWriteArrFile.CreateArrFileFromStream: Not supporting packed files in .Net");
			} else {
				ParamData.OutFile.CopyFrom(ParamData.InputStream, ParamData.InputStream.Size);
			}
		}
	}
	
	/// <summary>
	/// State CreateArrFile hands to CopyFileIntoArchive by reference: ItemIndex picks the current
	/// entry in Coll, InPath is its source folder and OutFile the archive being written.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ArchiveWriteState
	{
		public string InPath;
		public SortedObjectListUnit.TSortedObjectList Coll;
		public int ItemIndex;
		public bool Pack;
		public Borland.Vcl.TFileStream OutFile;
	}
}
