/*
 * Loads, queries and saves the reference tables kept inside one zip archive: page, form, target
 * and endless-block records, plus DFM, field and DQQ entries fetched on demand. LoadData clears
 * everything, opens the archive, then fills the four tables in a fixed order. Each table is stored
 * as a 4-byte record count followed by that many records. Page, form and endless tables live in
 * sorted lists whose comparers drive the keyed Search lookups, while targets sit in a plain array
 * read by index. Dispose flushes cached archive entries, closes the archive and frees the lists; a
 * lazily created shared instance is available through GetInstance.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAZipFileUnit;
using SortedObjectListUnit;

namespace DelfPackageDataUnit {
	[TUnitName("DelfPackageDataUnit")]
	public partial class TDelfPackageData : IDisposable {
		// --- Consts -------------------------------------------------------
		internal const string DelfPageDataFileName = "PgTabl.arr";
		/// <summary>
		/// Entry names inside the archive. Each of these four entries holds a 4-byte record count
		/// followed by the records, and the same layout is read back by the Load methods and
		/// written by the Save methods.
		/// </summary>
		internal const string DelfFormDataFileName = "Forms.Arr";
		internal const string DelfTargetDataFileName = "Target.Arr";
		internal const string DelfEndlessDataFileName = "Endl.Arr";
		/// <summary>
		/// Archive file name; LoadData puts the base path and prefix in front of it, so base "dir/"
		/// and prefix "ab" open "dir/abDelfData.dat".
		/// </summary>
		protected internal const string DelfDataFileName = "DelfData.dat";
		// --- Class variables ----------------------------------------------
		internal static TDelfPackageData FInstance = null;
		// --- Variables ----------------------------------------------------
		protected internal IZipFile FZipArchive;
		/// <summary>
		/// The three sorted lists are created in the constructor with their comparers and freed in
		/// Dispose, so after Dispose they are null and neither ClearData nor LoadData may run.
		/// FDelfTargets is an array indexed by target number, and Disposed_ makes a second Dispose
		/// do nothing.
		/// </summary>
		protected internal TSortedObjectList FDelfPages;
		protected internal TSortedObjectList FDelfForms;
		protected internal TDelfTargetData[] FDelfTargets;
		protected internal TSortedObjectList FDelfEndless;
		protected internal bool Disposed_;
		// --- Methods ------------------------------------------------------
		internal int CompareDelfFormData(object Obj1, object Obj2) {
			// Orders forms by FormId without regard to case, which is why lookups by form id match
			// whatever case the caller passes.
			return SysUtils.CompareText(((TDelfFormData)(Obj1)).FormId, ((TDelfFormData)(Obj2)).FormId);
		}
		
		internal int CompareDelfPageData(object Obj1, object Obj2) {
			int result;
			TDelfPageData P1 = (TDelfPageData)(Obj1);
			TDelfPageData P2 = (TDelfPageData)(Obj2);
			// Key is module then page. ModuleId is turned into a byte and then read as signed, so
			// a module byte of 200 becomes -56 and sorts before module 5. Page numbers compare as
			// unsigned bytes.
			result = (sbyte)(byte)(P1.ModuleId) - (sbyte)(byte)(P2.ModuleId);
			if (result == 0) {
				result = (byte)(P1.PageNo) - (byte)(P2.PageNo);
			}
			return result;
		}
		
		internal int CompareDelfEndlessData(object Obj1, object Obj2) {
			int result;
			TDelfEndlessData E1 = (TDelfEndlessData)(Obj1);
			TDelfEndlessData E2 = (TDelfEndlessData)(Obj2);
			// Uses the same module-then-page key as the page comparer. Block and field numbers are
			// not part of the key, so several endless records can compare equal.
			result = (sbyte)(byte)(E1.ModuleId) - (sbyte)(byte)(E2.ModuleId);
			if (result == 0) {
				result = (byte)(E1.PageNo) - (byte)(E2.PageNo);
			}
			return result;
		}
		
		/// <summary>
		/// Reads the page entry into memory and appends one record per count. Any failure,
		/// including a missing entry, comes out as one formatted exception naming the archive and
		/// the entry.
		/// </summary>
		internal void LoadDelfPages() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			int Loops = default;
			try {
				FZipArchive.UnZip(Stream, DelfPageDataFileName);
				// Unzipping leaves the position at the end of the data, so it is rewound before
				// the count is read.
				Stream.Position = 0L;
				// Sorted is off while records are appended and set back on after the last one, so
				// the order is settled once the whole table is in.
				FDelfPages.Sorted = false;
				Stream.ReadBuffer(ref Loops, 4);
				// A count of zero or less adds nothing and leaves an empty list.
				for (I = 0; I < Loops; I++) {
					FDelfPages.Add(new TDelfPageData(Stream));
				}
				FDelfPages.Sorted = true;
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), DelfModelManagerStrings.Units.DelfModelManagerStrings.DelfPackageDataReadErrorStr, FZipArchive.Name, DelfPageDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		/// <summary>
		/// Same count-prefixed read as LoadDelfPages. Each TDelfFormData constructor consumes its
		/// own bytes from the shared stream.
		/// </summary>
		internal void LoadDelfForms() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			int Loops = default;
			try {
				FZipArchive.UnZip(Stream, DelfFormDataFileName);
				Stream.Position = 0L;
				FDelfForms.Sorted = false;
				Stream.ReadBuffer(ref Loops, 4);
				for (I = 0; I < Loops; I++) {
					FDelfForms.Add(new TDelfFormData(Stream));
				}
				FDelfForms.Sorted = true;
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), DelfModelManagerStrings.Units.DelfModelManagerStrings.DelfPackageDataReadErrorStr, FZipArchive.Name, DelfFormDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		/// <summary>
		/// Targets are fixed-size structures. Each one takes exactly
		/// Marshal.SizeOf(TDelfTargetData) bytes and is converted from raw bytes instead of being
		/// parsed field by field.
		/// </summary>
		internal void LoadDelfTargets() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			int LoopsBytes;
			int Loops = default;
			try {
				FZipArchive.UnZip(Stream, DelfTargetDataFileName);
				Stream.Position = 0L;
				Stream.ReadBuffer(ref Loops, 4);
				// A negative count resizes the array to zero, and the guard below then skips the
				// read loop.
				Array.Resize(ref FDelfTargets, (Loops < 0) ? 0 : Loops);
				LoopsBytes = Marshal.SizeOf(typeof(TDelfTargetData));
				if (0 <= (Loops - 1)) {
					for (I = 0; I < Loops; I++) {
						// A new buffer is made for every record, so no converted structure shares
						// bytes with another.
						byte[] B = new byte[LoopsBytes];
						Stream.ReadBuffer(B, LoopsBytes);
						FDelfTargets[I] = (TDelfTargetData)(WinUtils.BytesToStructure(B, typeof(TDelfTargetData)));
					}
				}
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), DelfModelManagerStrings.Units.DelfModelManagerStrings.DelfPackageDataReadErrorStr, FZipArchive.Name, DelfTargetDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		/// <summary>
		/// Same count-prefixed read as the page table. Records go into FDelfEndless and are ordered
		/// by the module-then-page comparer.
		/// </summary>
		internal void LoadDelfEndless() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			int Loops = default;
			try {
				FZipArchive.UnZip(Stream, DelfEndlessDataFileName);
				Stream.Position = 0L;
				FDelfEndless.Sorted = false;
				Stream.ReadBuffer(ref Loops, 4);
				for (I = 0; I < Loops; I++) {
					FDelfEndless.Add(new TDelfEndlessData(Stream));
				}
				FDelfEndless.Sorted = true;
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), DelfModelManagerStrings.Units.DelfModelManagerStrings.DelfPackageDataReadErrorStr, FZipArchive.Name, DelfEndlessDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		/// <summary>
		/// Returns null only when the forms list has been freed. An index out of range is left to
		/// the list to handle.
		/// </summary>
		internal TDelfFormData GetDelfForm(int Index) {
			TDelfFormData result = null;
			if ((FDelfForms) != null) {
				result = FDelfForms[Index] as TDelfFormData;
			}
			return result;
		}
		
		internal int GetDelfFormsCount() {
			int result = 0;
			if ((FDelfForms) != null) {
				result = FDelfForms.Count;
			}
			return result;
		}
		
		/// <summary>
		/// Sorts before writing, so the entry is stored in comparer order and a later load keeps
		/// that order.
		/// </summary>
		protected internal void SaveDelfPages() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			try {
				FDelfPages.Sort();
				int Loops;
				Loops = FDelfPages.Count;
				// The count written here is the one LoadDelfPages reads first, so it must match
				// the number of records written after it.
				Stream.WriteBuffer(Loops, 4);
				for (I = 0; I <= (FDelfPages.Count - 1); I++) {
					((TDelfPageData)(FDelfPages[I])).Write(Stream);
				}
				Stream.Position = 0L;
				FZipArchive.Zip(Stream, DelfPageDataFileName);
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.SaveDelfPages: Error writing to %s. (%s)", FZipArchive.Name, DelfPageDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		/// <summary>
		/// Writes forms in their current list order; unlike pages and endless data, no Sort call
		/// comes first.
		/// </summary>
		protected internal void SaveDelfForms() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			try {
				int Loops;
				Loops = FDelfForms.Count;
				Stream.WriteBuffer(Loops, 4);
				for (I = 0; I <= (FDelfForms.Count - 1); I++) {
					((TDelfFormData)(FDelfForms[I])).Write(Stream);
				}
				Stream.Position = 0L;
				FZipArchive.Zip(Stream, DelfFormDataFileName);
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.SaveDelfForms: Error writing to %s. (%s)", FZipArchive.Name, DelfFormDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		protected internal void SaveDelfTargets() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			try {
				int Loops;
				// A null array is saved as a count of zero with no records.
				Loops = (FDelfTargets == null) ? 0 : FDelfTargets.Length;
				Stream.WriteBuffer(Loops, 4);
				for (I = 0; I <= (Loops - 1); I++) {
					// Each structure is written at its marshalled size, the same size
					// LoadDelfTargets reads per record.
					Stream.WriteBuffer(WinUtils.StructureToBytes(FDelfTargets[I]), Marshal.SizeOf(typeof(TDelfTargetData)));
				}
				Stream.Position = 0L;
				FZipArchive.Zip(Stream, DelfTargetDataFileName);
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.SaveDelfTargets: Error writing to %s. (%s)", FZipArchive.Name, DelfTargetDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		protected internal void SaveDelfEndless() {
			int I;
			TMemoryStream Stream = new TMemoryStream();
			try {
				// Sorted before writing, so records that share a module and page are stored next
				// to each other.
				FDelfEndless.Sort();
				int Loops;
				Loops = FDelfEndless.Count;
				Stream.WriteBuffer(Loops, 4);
				for (I = 0; I <= (FDelfEndless.Count - 1); I++) {
					((TDelfEndlessData)(FDelfEndless[I])).Write(Stream);
				}
				Stream.Position = 0L;
				FZipArchive.Zip(Stream, DelfEndlessDataFileName);
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.SaveDelfEndless: Error writing to %s. (%s)", FZipArchive.Name, DelfEndlessDataFileName);
			} finally {
				if ((Stream) != null) Stream.Free();
			}
		}
		
		/// <summary>
		/// Builds archive entry names: page "ab1" becomes "DFM/AB1", and the FIELDS prefix works
		/// the same way.
		/// </summary>
		protected internal string MakeDfmFileName([In] string PageId) {
			return SysUtils.Format("DFM/%s", SysUtils.AnsiUpperCase(PageId));
		}
		
		protected internal string MakeFieldFileName([In] string PageId) {
			return SysUtils.Format("FIELDS/%s", SysUtils.AnsiUpperCase(PageId));
		}
		
		/// <summary>
		/// Drops any directory part and uppercases the rest, so "x/form.dqq" becomes
		/// "DQQ/FORM.DQQ".
		/// </summary>
		protected internal string MakeDQQFileName([In] string FileName) {
			return SysUtils.Format("DQQ/%s", SysUtils.AnsiUpperCase(SysUtils.ExtractFileName(FileName)));
		}
		
		/// <summary>
		/// Copies each listed disk file, opened read-only, into the archive under its DQQ entry
		/// name. The file stream is freed even when zipping fails, and that error is passed on
		/// unchanged.
		/// </summary>
		protected internal void SaveDQQ([In] TStringList FileList) {
			int I;
			for (I = 0; I <= (FileList.Count - 1); I++) {
				TFileStream Stream = new TFileStream(FileList[I], SysUtils.fmOpenRead);
				try {
					FZipArchive.Zip(Stream, MakeDQQFileName(FileList[I]));
				} finally {
					if ((Stream) != null) Stream.Free();
				}
			}
		}
		
		/// <summary>
		/// Only the lists are created here. The archive stays null until LoadData runs, so every
		/// lookup that touches the archive needs LoadData first.
		/// </summary>
		public TDelfPackageData() : base() {
			FDelfPages = new TSortedObjectList(this.CompareDelfPageData);
			FDelfForms = new TSortedObjectList(this.CompareDelfFormData);
			FDelfEndless = new TSortedObjectList(this.CompareDelfEndlessData);
		}

/// <summary>
/// A cached archive writes its pending entries before it is closed. Each list goes through
/// FreeAndNil by way of an object-typed local, because the call takes an object by reference, and
/// the field is then given back the resulting null.
/// </summary>
virtual public void Dispose()
		{
			if (!Disposed_)
			{
				if (FZipArchive != null)
				{
					if (FZipArchive.UseCache)
					{
						FZipArchive.ZipCachedEntries();
					}
					FZipArchive.Close();
				}
				FZipArchive = null;
				object o_FDelfPages = FDelfPages;
				SysUtils.FreeAndNil(ref o_FDelfPages);
				FDelfPages = o_FDelfPages as TSortedObjectList;
				object o_FDelfForms = FDelfForms;
				SysUtils.FreeAndNil(ref o_FDelfForms);
				FDelfForms = o_FDelfForms as TSortedObjectList;
				object o_FDelfEndless = FDelfEndless;
				SysUtils.FreeAndNil(ref o_FDelfEndless);
				FDelfEndless = o_FDelfEndless as TSortedObjectList;
				Disposed_ = true;
			}
		}
		
		// --- Class methods ------------------------------------------------
		
		public static TDelfPackageData GetInstance() {
			// Created on first call and reused afterwards. The check is not locked.
			if (FInstance == null) {
				FInstance = new TDelfPackageData();
			}
			return FInstance;
		}
		
		/// <summary>
		/// Replaces all loaded data. If a table fails to load, the exception stops the sequence,
		/// and the tables before it stay filled while the later ones stay empty.
		/// </summary>
		public void LoadData(string BasePath, string Prefix) {
			ClearData();
			FZipArchive = TZipFileFactory.GetZipFile(BasePath + Prefix + TDelfPackageData.DelfDataFileName);
			LoadDelfPages();
			LoadDelfForms();
			LoadDelfTargets();
			LoadDelfEndless();
		}
		
		public void ClearData() {
			if (FZipArchive != null) {
				FZipArchive.Close();
			}
			FZipArchive = null;
			FDelfPages.Clear();
			FDelfForms.Clear();
			Array.Resize(ref FDelfTargets, 0);
			FDelfEndless.Clear();
		}
		
		/// <summary>
		/// Copies any named archive entry into the caller's stream and rewinds it. Every failure is
		/// reported as a missing file.
		/// </summary>
		public void ExtractDataStream(string FileName, TStream ToStream) {
			try {
				FZipArchive.UnZip(ToStream, FileName);
				ToStream.Position = 0L;
			} catch (Exception) {
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.ExtractDataStream: File \"%s\" does not exist.", FileName);
			}
		}
		
		/// <summary>
		/// The caller owns the returned stream and must free it. If the entry cannot be unzipped,
		/// the stream is freed here before the exception is raised.
		/// </summary>
		public TStream GetDFMStream([In] string PageId) {
			TStream result = new TMemoryStream();
			try {
				FZipArchive.UnZip(result, MakeDfmFileName(PageId));
				result.Position = 0L;
			} catch (Exception) {
				result.Free();
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.GetDFMStream: Page \"%s\" does not exist.", PageId);
			}
			return result;
		}
		
		public TStream GetFieldStream([In] string PageId) {
			TStream result = new TMemoryStream();
			try {
				FZipArchive.UnZip(result, MakeFieldFileName(PageId));
				result.Position = 0L;
			} catch (Exception) {
				result.Free();
				throw ExceptionHelper.CreateFmt(typeof(Exception), "TDelfPackageData.GetFieldStream: Page \"%s\" does not exist.", PageId);
			}
			return result;
		}
		
		/// <summary>
		/// Returns an empty string when no page has that id.
		/// </summary>
		public string GetDefaultPageTitle([In] string PageId) {
			string result;
			TDelfPageData pageData = GetPageData(PageId);
			if (pageData != null) {
				result = pageData.Caption;
			} else {
				result = "";
			}
			return result;
		}
		
		public TDelfFormData GetFormData(string aFormId) {
			TDelfFormData result;
			int Index = default;
			// A temporary probe record carries only the search key and is freed after the search.
			// The id is uppercased first, and the comparer ignores case anyway.
			TDelfFormData FormData = new TDelfFormData(null);
			FormData.FFormId = SysUtils.AnsiUpperCase(aFormId);
			if (FDelfForms.Search(FormData, ref Index)) {
				result = (TDelfFormData)(FDelfForms[Index]);
			} else {
				result = null;
			}
			FormData.Free();
			return result;
		}
		
		/// <summary>
		/// Linear scan matching PageId without regard to case, because the list is sorted by module
		/// and page, not by id.
		/// </summary>
		public TDelfPageData GetPageData(string aPageId) {
			int Loops;
			TDelfPageData result = null;
			aPageId = SysUtils.AnsiUpperCase(aPageId);
			for (Loops = 0; Loops <= (FDelfPages.Count - 1); Loops++) {
				if (SysUtils.CompareText(((TDelfPageData)(FDelfPages[Loops])).PageId, aPageId) == 0) {
					result = (TDelfPageData)(FDelfPages[Loops]);
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Binary search on the module-then-page key using a temporary probe record, which is freed
		/// before returning.
		/// </summary>
		public TDelfPageData GetPageData(MelneDex.TModuleTyp aModuleId, AnsiChar aPageNo) {
			TDelfPageData result;
			int Index = default;
			TDelfPageData PageData = new TDelfPageData(null);
			PageData.FModuleId = aModuleId;
			PageData.FPageNo = aPageNo;
			if (FDelfPages.Search(PageData, ref Index)) {
				result = (TDelfPageData)(FDelfPages[Index]);
			} else {
				result = null;
			}
			PageData.Free();
			return result;
		}
		
		public TDelfEndlessData GetEndlessData(MelneDex.TModuleTyp aModuleId, AnsiChar aPageNo, ushort FieldNo) {
			TDelfEndlessData result;
			TDelfEndlessData EndlessData;
			result = null;
			EndlessData = new TDelfEndlessData(null);
			EndlessData.FModuleId = aModuleId;
			EndlessData.FPageNo = aPageNo;
			int Index = default;
			// Search lands on a record with the matching module and page. The loop walks forward
			// while the key still matches and returns the first record whose ContainsField accepts
			// FieldNo; otherwise the result is null.
			if (FDelfEndless.Search(EndlessData, ref Index)) {
				for (; Index < (FDelfEndless.Count); Index++) {
					if (CompareDelfEndlessData(EndlessData, FDelfEndless[Index]) != 0) break;
					if (((TDelfEndlessData)(FDelfEndless[Index])).ContainsField(FieldNo)) {
						result = (TDelfEndlessData)(FDelfEndless[Index]);
						break;
					}
				}
			} else {
				EndlessData.Free();
			}
			return result;
		}
		
		public TDelfEndlessData GetEndlessDataFromBlock(MelneDex.TModuleTyp aModuleId, AnsiChar aPageNo, byte aBlockNo) {
			int I;
			TDelfEndlessData result;
			// Linear scan. Block number is not part of the sort key, so the keyed search cannot
			// find a block directly.
			for (I = 0; I <= (FDelfEndless.Count - 1); I++) {
				result = (TDelfEndlessData)(FDelfEndless[I]);
				if ((result.PageNo == aPageNo) && (result.ModuleId == aModuleId) && (result.BlockNo == aBlockNo)) {
					return result;
				}
			}
			result = null;
			return result;
		}
		
		/// <summary>
		/// Counts records whose module and page match, for example three stored blocks for module 2
		/// page 'A' give 3.
		/// </summary>
		public int GetNoOfEndlessBlocks(MelneDex.TModuleTyp aModuleId, AnsiChar aPageNo) {
			int result = 0;
			TDelfEndlessData EndlessData;
			int I;
			for (I = 0; I <= (FDelfEndless.Count - 1); I++) {
				EndlessData = (TDelfEndlessData)(FDelfEndless[I]);
				if ((EndlessData.PageNo == aPageNo) && (EndlessData.ModuleId == aModuleId)) {
					result++;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Plain array access, so an index outside the loaded targets throws the runtime's index
		/// exception.
		/// </summary>
		public TDelfTargetData GetTargetData(int aTargetIndex) {
			return FDelfTargets[aTargetIndex];
		}
		
		/// <summary>
		/// Adds ".dqq" to the form id and unzips the matching DQQ entry; the caller owns the
		/// returned stream.
		/// </summary>
		public TStream GetDQQStream(string aFormId) {
			TMemoryStream tmpStream = new TMemoryStream();
			FZipArchive.UnZip(tmpStream, MakeDQQFileName(aFormId + ".dqq"));
			return tmpStream;
		}
		
		/// <summary>
		/// Reports 0 instead of failing when the forms list has been freed.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int DelfFormsCount {
			get {
				return GetDelfFormsCount();
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.CompilerServices.IndexerName("DelfForms")]
		public TDelfFormData this[int Index] {
			get {
				return GetDelfForm(Index);
			}
		}
		
		/// <summary>
		/// Free and the class-info methods below forward to TObjectHelper with this object or the
		/// given class reference.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TDelfPackageData.__ClassType Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TDelfPackageData.__ClassType Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(TDelfPackageData.__ClassType Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(TDelfPackageData.__ClassType Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TDelfPackageData.__ClassType Self, _TClass AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TDelfPackageData.__ClassType Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TDelfPackageData.__ClassType Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}


		// Class constructor
		static TDelfPackageData() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit.Units.DelfPackageDataUnit).TypeHandle);
		}

	}
}
