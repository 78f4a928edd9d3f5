/*
 * Reads the report list from metadata.xml inside a zipped archive and answers lookups against it
 * by form, page, language and quick/detail flags. TForestManager2 is shared through GetInstance.
 * InitFiles sets the folder and prefix that name the archive. The first call to MetadataCount, the
 * indexer, GetFormMetadata or GetAReportFileName runs LoadMetadata. The manager's string list
 * holds the TMetaDataItem2 records and frees them on reload or Dispose. GetFormMetadata returns a
 * TForestMetadataList that only references those records, and GetAReportFileName takes the first
 * entry of such a list.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportCommonUnit;
using ReportTypesUnit;



namespace ForestReportUnit
{	
		/// <summary>
		/// Holds a font's ids, caption, typeface, size and style as plain public fields with no
		/// behaviour of its own.
		/// </summary>
		[TUnitNameAttribute("ForestReportUnit")]
		[StructLayout(LayoutKind.Auto)]
		public struct TForestReportFont
		{
			public string FontId;
			
			public string Caption;
			
			public string TypeFace;
			
			public int Size;
			
			public TFontStyles Style;
			
			static TForestReportFont()
			{
				// Forces the class constructor of ForestReportUnit.Units.ForestReportUnit to run
				// before this type is first used; each type here repeats this call in its static
				// constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ForestReportUnit.Units.ForestReportUnit).TypeHandle);
			}
			
		} //* struct TForestReportFont
		
		[TUnitNameAttribute("ForestReportUnit")]
		public partial class TForestManager2 : IDisposable
		{
			/// <summary>
			/// Folder holding the archive; ArchiveFileName drops it when the
			/// __n5c13c701d68c16d38d30a747 check against EmptyStr returns zero.
			/// </summary>
			internal string FFilePath;
			
			/// <summary>
			/// Put directly in front of fore.dat to form the archive file name.
			/// </summary>
			internal string FPrefix;
			
			/// <summary>
			/// False until LoadMetadata finishes; each accessor checks it and loads on demand, and
			/// InitFiles sets it back to false.
			/// </summary>
			internal bool FMetaDataLoaded;
			
			/// <summary>
			/// Unsorted list keyed by report id, whose Objects hold the TMetaDataItem2 records;
			/// FreeMetaData frees them.
			/// </summary>
			internal TStringList FMetadata;
			
			/// <summary>
			/// Shared instance created by GetInstance; nothing in this class sets it back to null,
			/// not even Dispose.
			/// </summary>
			internal static TForestManager2 FForestManager;
			
			/// <summary>
			/// Set by Dispose so that a second call does nothing.
			/// </summary>
			protected internal bool Disposed_;
			
			internal string ArchiveFileName() //* TForestManager2 Method: ArchiveFileName
			{
				string Result;
				// A nonzero result adds a trailing delimiter after the folder. For example, folder
				// reports with prefix X1 gives reports\X1fore.dat; otherwise the result is just
				// X1fore.dat.
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FFilePath, SysUtils.EmptyStr) != 0)
				{
					Result = SysUtils.IncludeTrailingPathDelimiter(FFilePath) + 
						FPrefix + 
						"fore.dat";
				}
				else
				{
					Result = FPrefix + "fore.dat";
				}
				return Result;
			}
			
			internal string TestPrintFileName() //* TForestManager2 Method: TestPrintFileName
			{
				// Joins FFilePath, a tilde and Fore.for with no delimiter and no prefix, so a
				// folder of out yields out~Fore.for.
				return FFilePath + '~' + "Fore.for";
			}
			
			internal void LoadMetadata() //* TForestManager2 Method: LoadMetadata
			{
				// Frees the records from an earlier load before reading again; if the unzip or
				// parse below throws, the list stays empty.
				FreeMetaData();
				int limit,
					index, 
					page;
				bool isQuick;
				TStream stream;
				IXMLDocument document;
				CYVEVIAZipFileUnit.IZipFile zipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(ArchiveFileName());
				// The archive is password-protected, and the password comes from ArchivePassWord.
				zipFile.Password = ArchivePassWord();
				stream = new TMemoryStream();
				try
				{
					// Extracts only the metadata.xml entry, into the memory stream.
					zipFile.UnZip(stream, "metadata.xml");
					document = new TXMLDocument(null);
					document.SetOptions(default(TXMLDocOptions));
					// The parse options are exactly poPreserveWhiteSpace, built as a one-bit set
					// from the enum's ordinal.
					document.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
					document.LoadFromStream(stream, TXMLEncodingType.xetUnknown);
					// Searches only the document element's direct children for report-list; each
					// child of report-list describes one report.
					IXMLNode reportNode, reportList = document.GetDocumentElement().GetChildNodes().FindNode("report-list");
					int first = 0;
					// The limit and do-while pair acts as a 0-based for loop. With 3 children,
					// limit becomes 2, then 3, and index runs 0, 1, 2. With no children the if
					// skips the body.
					limit = reportList.GetChildNodes().GetCount() - 1;
					index = first;
					if (limit >= index)
					{
						limit = limit + 1;
						do
						{
							reportNode = reportList.GetChildNodes().GetNode(index);
							// A missing child element gives an empty string here, and page -1 and
							// false for both flags below.
							string reportId = TXml.ChildTextValue(reportNode, "reportid", ""),
								language = TXml.ChildTextValue(reportNode, "language", ""),
								descriptionQuick = TXml.ChildTextValue(reportNode, "description-quick", ""),
								descriptionDetail = TXml.ChildTextValue(reportNode, "description-detail", ""),
								fileName = TXml.ChildTextValue(reportNode, "filename", "");
							page = TXml.ChildIntegerValue(reportNode, "page", -1);
							isQuick = TXml.ChildBooleanValue(reportNode, "is-quick", false);
							bool isDetail = TXml.ChildBooleanValue(reportNode, "is-detail", false);
							// AddObject on an unsorted list keeps file order and accepts repeated
							// report ids, so several entries can share one key, for example one
							// per page or language.
							FMetadata.AddObject(
								reportId,
								new TMetaDataItem2(
									reportId,
									page,
									language,
									descriptionQuick,
									descriptionDetail,
									isQuick,
									isDetail,
									fileName));
							index = index + 1;
						} while (index != limit);
					}
				}
				finally
				{
					// The stream is freed even when the unzip or parse fails; the XML document is
					// held as an interface and is not freed here.
					stream.Free();
				}
				// Set only after a full pass, so an exception leaves it false and the next access
				// tries the load again.
				FMetaDataLoaded = true;
			}

			internal int GetMetadataCount() //* TForestManager2 Method: GetMetadataCount
			{
				if (!FMetaDataLoaded)
				{
					LoadMetadata();
				}
				// Reading the count can trigger the archive read in LoadMetadata.
				return FMetadata.Count;
			}

			internal TMetaDataItem2 GetMetaDataItem( //* TForestManager2 Method: GetMetaDataItem
				int I)
			{
				if (!FMetaDataLoaded)
				{
					LoadMetadata();
				}
				return FMetadata.get_Objects(I) as TMetaDataItem2;
			}

			internal void FreeMetaData() //* TForestManager2 Method: FreeMetaData
			{
				// Frees each stored record, then empties the list; with an empty list the loop
				// body is skipped. Called before each reload and from Dispose.
				int first = 0;
				int limit = FMetadata.Count - 1;
				int index = first;
				if (limit >= index)
				{
					limit = limit + 1;
					do
					{
						(FMetadata.get_Objects(index) as TMetaDataItem2).Free();
						index = index + 1;
					} while (index != limit);
				}
				FMetadata.Clear();
			}

			//* TForestManager2 Constructor: Create
			//: constructor TForestManager2  Create;
			public TForestManager2()
			{
				FMetadata = new TStringList();
				// Unsorted keeps insertion order, which is how GetAReportFileName ends up picking
				// the earliest matching entry in metadata.xml.
				FMetadata.Sorted = false;
				FMetaDataLoaded = false;
			}

			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					// Records are freed one by one before the list object itself is freed.
					FreeMetaData();
					FMetadata.Free();
					Disposed_ = true;
				}
			}
			
			//* TForestManager2 Method: InitFiles
			//: procedure TForestManager2.InitFiles(const FilePath: string; const Prefix: string);		
			public void InitFiles( //* TForestManager2 Method: InitFiles
				[In] string FilePath,
				[In] string Prefix)
			{
				FFilePath = FilePath;
				FPrefix = Prefix;
				// Pointing at a new archive clears the list and the flag, so the next access
				// reloads from the new file name.
				FMetadata.Clear();
				FMetaDataLoaded = false;
			}
			
			//* TForestManager2 Method: ArchivePassWord
			//: function TForestManager2.ArchivePassWord: string;			
			public string ArchivePassWord() //* TForestManager2 Method: ArchivePassWord
			{
				// Returns the fixed literal that LoadMetadata sets as the zip password.
				return "ARCHIVE_PASSWORD";
			}
			
			//* TForestManager2 Method: GetFormMetadata
			public IForestMetadataList GetFormMetadata(string Form,
				int Page,
				string Language,
				bool UseLanguage,
				TForestReportFlags Flags,
				[DefaultParameterValue(false)] bool MatchAllFlags)
			{
				int index,
					limit;
				TForestMetadataList list;
				IForestMetadataList Result = null;
				if (!FMetaDataLoaded)
				{
					LoadMetadata();
				}
				// Form is uppercased before the __n5c13c701d68c16d38d30a747 test against each
				// stored report id, where zero counts as a match.
				Form = SysUtils.UpperCase(Form);
				list = new TForestMetadataList();
				int first = 0;
				// MetadataCount and this[index] go through GetMetadataCount and GetMetaDataItem,
				// which check the loaded flag again on every call.
				limit = MetadataCount - 1;
				index = first;
				if (limit >= index)
				{
					limit = limit + 1;
					do
					{
						// Page -1 matches any page, 0 matches only records on page 0, and a
						// positive value matches that exact page. Any other negative value matches
						// nothing; for example, Page -2 never passes.
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this[index].FReportId, Form) == 0 && 
							(Page == -1 || 
							Page == 0 && 
							this[index].Page == 0 || 
							Page > 0 && 
							Page == this[index].Page))
						{
							// Language is tested only when UseLanguage is true.
							if (!UseLanguage || 
								Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Language, this[index].Language) == 0)
							{
								// With MatchAllFlags, each flag's presence must equal the record's
								// IsQuick and IsDetail; otherwise one requested flag that the
								// record has is enough. For example, Flags = pfQuick on a record
								// that is both quick and detail passes without MatchAllFlags and
								// fails with it, since pfDetail is absent. Empty Flags without
								// MatchAllFlags matches nothing.
								if (MatchAllFlags && 
									((Flags & TForestReportFlags.pfQuick) != 0 == this[index].IsQuick 
								&& (Flags & TForestReportFlags.pfDetail) != 0 == this[index].IsDetail) || 
									!MatchAllFlags && 
									((Flags & TForestReportFlags.pfQuick) != 0 && 
									this[index].IsQuick || 
									(Flags & TForestReportFlags.pfDetail) != 0 && 
									this[index].IsDetail))
								{
										// The result list references the manager's records without
										// owning them, so they must not be freed through it.
										list.Add(this[index]);
								}
							}
						}
						index = index + 1;
					} while (index != limit);
				}
				// Returned even when empty; GetAReportFileName checks Count.
				Result = list;
				return Result;
			}

			//* TForestManager2 Method: GetAReportFileName
			public string GetAReportFileName(string Form,
				int Page,
				string Language,
				bool UseLanguage,
				TForestReportFlags Flags,
				ref string ADescription, [DefaultParameterValue(false)] bool MatchAllFlags)
			{
				TMetaDataItem2 item;
				// Gives the file name of the first match in metadata.xml order. When nothing
				// matches, both the result and ADescription stay empty.
				string Result = "";
				ADescription = "";
				IForestMetadataList list = GetFormMetadata(
					Form,
					Page,
					Language,
					UseLanguage,
					Flags, MatchAllFlags);
				if (list.Count > 0)
				{
					item = list[0];
					Result = item.FileName;
					// The quick description is chosen when pfQuick is requested, the record is
					// quick and __n5c13c701d68c16d38d30a747 of DescriptionQuick against an empty
					// string is nonzero. Otherwise the detail description is chosen under the same
					// three tests. If neither applies, ADescription stays empty.
					if ((Flags & TForestReportFlags.pfQuick) != 0 && 
							item.IsQuick && 
						Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.DescriptionQuick, "") != 0)
					{
						ADescription = item.DescriptionQuick;
					}
					else if ((Flags & TForestReportFlags.pfDetail) != 0 && 
							item.IsDetail && 
						Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(item.DescriptionDetail, "") != 0)
					{
						ADescription = item.DescriptionDetail;
					}
				}
				return Result;
			}


			
			//* TForestManager2 Property: MetadataCount
			//: property TForestManager2.MetadataCount: int;
			[System.ComponentModel.Browsable(false)]
			public int MetadataCount
			{
				get
				{
					return GetMetadataCount();
				}
			}
			//* TForestManager2 Property: Metadata
			//: property TForestManager2.Metadata[I: int]: TMetaDataItem2; default;
			[System.ComponentModel.Browsable(false)]
			[System.Runtime.CompilerServices.IndexerName("Metadata")]
			public TMetaDataItem2 this[int I]
			{
				get
				{
					// Loads on first use and returns the record at position I.
					return GetMetaDataItem(I);
				}
			}
			//* TForestManager2 Method: GetInstance
			//: function  TForestManager2.GetInstance: TForestManager2;
			public static TForestManager2 GetInstance() //* TForestManager2 Method: GetInstance
			{
				// Created on the first call and handed to every later caller.
				if (FForestManager == null)
				{
					FForestManager = new TForestManager2();
				}
				return FForestManager;
			}
			
			public void Free()
			{
				// This and the TObject-style members below forward to TObjectHelper.
				TObjectHelper.Free(this);
			}
			
			[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			#region Class methods
			
			[TMethodAttribute(4)]
			public new static string ClassName(
				MetaClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool ClassNameIs(
				MetaClass Self,
				[In] string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[TMethodAttribute(4)]
			[return: 
				TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public new static __na21253d601aa31a4612b438b ClassParent(
				MetaClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			[TMethodAttribute(4)]
			public new static Type ClassInfo(
				MetaClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool InheritsFrom(
				MetaClass Self,
				__na21253d601aa31a4612b438b AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[TMethodAttribute(4)]
			public new static System.Reflection.MemberInfo MethodAddress(
				MetaClass Self,
				[In] string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[TMethodAttribute(4)]
			public new static string MethodName(
				MetaClass Self,
				System.Reflection.MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			#endregion
			
			public object FieldAddress([In] string AName)
			{
				return TObjectHelper.FieldAddress(this,AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TForestManager2()
			{
				// Same unit initialisation as in TForestReportFont's static constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ForestReportUnit.Units.ForestReportUnit).TypeHandle);
			}
			
		} //* class TForestManager2
		
		[TUnitNameAttribute("ForestReportUnit")]
		public partial class TMetaDataItem2
		{
			/// <summary>
			/// Set only by the constructor and exposed through read-only properties, so a record
			/// does not change after LoadMetadata creates it.
			/// </summary>
			internal string FReportId;
			
			/// <summary>
			/// Page as read from the metadata, or -1 when the page element is absent.
			/// </summary>
			internal int FPage;
			
			internal string FLanguage;
			
			internal string FDescriptionQuick;
			
			internal string FDescriptionDetail;
			
			internal bool FIsQuick;
			
			internal bool FIsDetail;
			
			internal string FFileName;
			
			//* TMetaDataItem2 Constructor: Create
			//: constructor TMetaDataItem2  Create(const ReportId: string; Page: int; const Language: string; const DescriptionQuick: string; const DescriptionDetail: string; IsQuick: bool; IsDetail: bool; const FileName: string);		
			public TMetaDataItem2( //* TMetaDataItem2 Constructor: Create
				string ReportId,
				int Page,
				string Language,
				string DescriptionQuick,
				string DescriptionDetail,
				bool IsQuick,
				bool IsDetail,
				string FileName) : base()
			{
				FReportId = ReportId;
				FPage = Page;
				FLanguage = Language;
				FDescriptionQuick = DescriptionQuick;
				FDescriptionDetail = DescriptionDetail;
				FIsQuick = IsQuick;
				FIsDetail = IsDetail;
				FFileName = FileName;
			}
			
			//* TMetaDataItem2 Property: ReportId
			//: property TMetaDataItem2.ReportId: string;
			[System.ComponentModel.Browsable(false)]
			public string ReportId
			{
				get
				{
					return FReportId;
				}
			}
			//* TMetaDataItem2 Property: Page
			//: property TMetaDataItem2.Page: int;
			[System.ComponentModel.Browsable(false)]
			public int Page
			{
				get
				{
					return FPage;
				}
			}
			//* TMetaDataItem2 Property: Language
			//: property TMetaDataItem2.Language: string;
			[System.ComponentModel.Browsable(false)]
			public string Language
			{
				get
				{
					return FLanguage;
				}
			}
			//* TMetaDataItem2 Property: DescriptionQuick
			//: property TMetaDataItem2.DescriptionQuick: string;
			[System.ComponentModel.Browsable(false)]
			public string DescriptionQuick
			{
				get
				{
					return FDescriptionQuick;
				}
			}
			//* TMetaDataItem2 Property: DescriptionDetail
			//: property TMetaDataItem2.DescriptionDetail: string;
			[System.ComponentModel.Browsable(false)]
			public string DescriptionDetail
			{
				get
				{
					return FDescriptionDetail;
				}
			}
			//* TMetaDataItem2 Property: IsQuick
			//: property TMetaDataItem2.IsQuick: bool;
			[System.ComponentModel.Browsable(false)]
			public bool IsQuick
			{
				get
				{
					return FIsQuick;
				}
			}
			//* TMetaDataItem2 Property: IsDetail
			//: property TMetaDataItem2.IsDetail: bool;
			[System.ComponentModel.Browsable(false)]
			public bool IsDetail
			{
				get
				{
					return FIsDetail;
				}
			}
			//* TMetaDataItem2 Property: FileName
			//: property TMetaDataItem2.FileName: string;
			[System.ComponentModel.Browsable(false)]
			public string FileName
			{
				get
				{
					return FFileName;
				}
			}
			
			public void Free()
			{
				// Forwards to TObjectHelper, as do the TObject-style members below.
				TObjectHelper.Free(this);
			}
			
			[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			#region Class methods
			
			[TMethodAttribute(4)]
			public new static string ClassName(
				MetaClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool ClassNameIs(
				MetaClass Self,
				[In] string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[TMethodAttribute(4)]
			[return: 
				TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public new static __na21253d601aa31a4612b438b ClassParent(
				MetaClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			[TMethodAttribute(4)]
			public new static Type ClassInfo(
				MetaClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool InheritsFrom(
				MetaClass Self,
				__na21253d601aa31a4612b438b AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[TMethodAttribute(4)]
			public new static System.Reflection.MemberInfo MethodAddress(
				MetaClass Self,
				[In] string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[TMethodAttribute(4)]
			public new static string MethodName(
				MetaClass Self,
				System.Reflection.MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			#endregion
			
			public object FieldAddress([In] string AName)
			{
				return TObjectHelper.FieldAddress(this,AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TMetaDataItem2()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ForestReportUnit.Units.ForestReportUnit).TypeHandle);
			}
			
		} //* class TMetaDataItem2
		
		[TUnitNameAttribute("ForestReportUnit")]
		public partial class TForestMetadataList: IForestMetadataList, IDisposable
		{
			/// <summary>
			/// Holds references to records owned by TForestManager2's FMetadata.
			/// </summary>
			internal TObjectList FList;
			
			protected internal bool Disposed_;
			
			public TForestMetadataList()
			{
				FList = new TObjectList();
				// Because the list does not own its objects, freeing it leaves the manager's
				// records in place.
				FList.OwnsObjects = false;
			}

			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					// Frees only the container, not the records it references.
					FList.Free();
					Disposed_ = true;
				}
			}
			
			[System.Runtime.CompilerServices.IndexerName("Items")]
			public TMetaDataItem2 this[int I] //* TForestMetadataList Method: GetItems
			{
				get
				{
					// The as cast gives null for an entry of another type; Add takes only
					// TMetaDataItem2, so entries are always that type.
					return FList[I] as TMetaDataItem2;
				}
			}
			
			public int Count //* TForestMetadataList Method: GetCount
			{
				get
				{
					return FList.Count;
				}
			}

			public void Add(TMetaDataItem2 MetaData) //* TForestMetadataList Method: Add
			{
				// Appends in call order, so GetFormMetadata's matches keep their metadata order.
				FList.Add(MetaData);
			}
			
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType()
			{
				return TObjectHelper.ClassType(this);
			}
			
			#region Class methods
			
			[TMethodAttribute(4)]
			public new static string ClassName(
				MetaClass Self)
			{
				return TObjectHelper.ClassName(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool ClassNameIs(
				MetaClass Self,
				[In] string Name)
			{
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[TMethodAttribute(4)]
			[return: 
				TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
			public new static __na21253d601aa31a4612b438b ClassParent(
				MetaClass Self)
			{
				return TObjectHelper.ClassParent(Self);
			}
			
			[TMethodAttribute(4)]
			public new static Type ClassInfo(
				MetaClass Self)
			{
				return TObjectHelper.ClassInfo(Self);
			}
			
			[TMethodAttribute(4)]
			public new static bool InheritsFrom(
				MetaClass Self,
				__na21253d601aa31a4612b438b AClass)
			{
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[TMethodAttribute(4)]
			public new static System.Reflection.MemberInfo MethodAddress(
				MetaClass Self,
				[In] string AName)
			{
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[TMethodAttribute(4)]
			public new static string MethodName(
				MetaClass Self,
				System.Reflection.MemberInfo ACode)
			{
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			#endregion
			
			public object FieldAddress([In] string AName)
			{
				return TObjectHelper.FieldAddress(this,AName);
			}
			
			public void Dispatch(ref object Message)
			{
				TObjectHelper.Dispatch(this, ref Message);
			}
			
			static TForestMetadataList()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ForestReportUnit.Units.ForestReportUnit).TypeHandle);
			}
			
		} //* class TForestMetadataList
} //* namespace ForestReportUnit
