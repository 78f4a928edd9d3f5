using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;
using DgdHistoryUnit.Units;
using HighEditTypes.Units;
using TorvaVio.Units;
using CyveviaSystemUtils.Units;
using PelviZo.Units;
using DocumentGeneratorModelManagerUnit.Units;
using DocumentGeneratorModelUnit.Units;
using StorageTypes.Units;
using StorageEntryFactoryUnit.Units;
using StorageXmlIndexUnit.Units;
using TemplateMetadataUnit.Units;
using WordProcessorModelManagerUnit.Units;
using WordProcessorModelUnit.Units;
using WordProcessorAttributes.Units;
using WordProcessorTypes.Units;
using Borland.Vcl.Units;

namespace PreNetWordProcessorModelReadEntryUnit
{
	/// <summary>
	/// Carries the word-processor model manager from ReadMiscData into InitializeModels.
	/// </summary>
	internal struct ManagerContext
	{
		public WordProcessorModelManagerUnit.TWordProcessorModelManager WPMM;
	}
	
	[Borland.Delphi.TUnitNameAttribute("PreNetWordProcessorModelReadEntryUnit")]
	public class TWordProcessorModelReadEntry_PreNet : StorageTypes.TStorageReadEntry
	{
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class EntryFactory : StorageTypes.TStorageReadEntry.__Class
		{
			public EntryFactory() : base()
			{
				FInstanceTypeHandle = typeof(TWordProcessorModelReadEntry_PreNet).TypeHandle;
				FClassParent = StorageTypes.TStorageReadEntry.__Class.Instance;
			}
			
			public static TWordProcessorModelReadEntry_PreNet.EntryFactory Instance = new TWordProcessorModelReadEntry_PreNet.EntryFactory();
			
			/// <summary>
			/// Running the outer class constructor here runs the unit initialization, which
			/// registers this factory under aedt_WP_DOCUMENT.
			/// </summary>
			static EntryFactory()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWordProcessorModelReadEntry_PreNet).TypeHandle);
			}
			
			public override global::System.Object CreateEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
			{
				return new TWordProcessorModelReadEntry_PreNet(aIndexNode, MetaData);
			}
		}
		
		internal Borland.Vcl.TStringList FAttributeIds;
		internal WordProcessorModelUnit.TWordProcessorModel FWpModel;
		internal DocumentGeneratorModelUnit.TDocumentGeneratorModel FDgdModel;
		internal int FIdentifier;
		internal bool FReadMetaData;
		internal bool FReadNodeVersions;
		internal bool FReadHistory;
		internal bool FReadGraphLogo;
		internal string FDataFileName_In_MetaData;
		internal WordProcessorTypes.TWPDocumentKind FDocumentKind;
		
		public override void Dispose()
		{
			// Disposed_ makes sure FAttributeIds is freed once, even if Destroy is called again.
			if (!Disposed_)
			{
				this.FAttributeIds.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override Borland.Vcl.TStream GetInputStream(int aIndex, System.Object aInfo)
		{
			Borland.Vcl.TStream result;
			// Index 4 is the RTF file of the word-processor model, and HighEdit sources have none.
			// Index 5 is the dgd file, only when a document-generator model exists. Index 6 never
			// has a stream.
			if (aIndex == 4)
			{
				if (IsHighEditSource(TWordProcessorModelReadEntry_PreNet.EntryFactory.Instance, FDocumentKind))
				{
					result = null;
				}
				else
				{
					result = FWpModel != null ? new Borland.Vcl.TFileStream(this.FWpModel.RTFFileName, 65535) : null;
				}
			}
			else if (aIndex == 5)
			{
				if (FDgdModel != null)
				{
					result = new Borland.Vcl.TFileStream(this.FDgdModel.DgdFileName, 65535);
				}
				else if (IsHighEditSource(TWordProcessorModelReadEntry_PreNet.EntryFactory.Instance, FDocumentKind))
				{
					result = null;
				}
				else
				{
					result = null;
				}
			}
			else if (aIndex == 6)
			{
				if (FDgdModel != null)
				{
					result = null;
				}
				else if (IsHighEditSource(TWordProcessorModelReadEntry_PreNet.EntryFactory.Instance, FDocumentKind))
				{
					result = null;
				}
				else
				{
					result = null;
				}
			}
			else
			{
				result = base.GetInputStream(aIndex, aInfo);
			}
			return result;
		}
		
		public override void ReadData(ref Borland.Vcl.TStream aStream, int aIndex, System.Object aInfo)
		{
			switch (aIndex)
			{
				case 0:
				{
					// Section 0 must be read before the others. Sections 1 to 3, 7, 8 and 9 rely
					// on the models that ReadMiscData creates here. An empty section 0 leaves both
					// models null.
					FWpModel = null;
					FDgdModel = null;
					
					WordProcessorModelManagerUnit.TWordProcessorModelManager WPMM;
					WPMM = (WordProcessorModelManagerUnit.TWordProcessorModelManager)aInfo;
					
					if (aStream.Size > 0)
					{
						ReadMiscData(aStream, aInfo);
					}
					
					break;
				}
				
				case 1:
				{
					if (aStream.Size > 0 && FWpModel != null)
					{
						FWpModel.PageNoObj.Read(aStream);
					}
					
					break;
				}
				
				case 2:
				{
					if (aStream.Size > 0 && FWpModel != null)
					{
						FWpModel.TextLogoObj.Read(aStream);
					}
					
					break;
				}
				
				case 3:
				{
					if (aStream.Size > 0 && FWpModel != null)
					{
						FWpModel.TitleObj.Read(aStream);
					}
					
					break;
				}
				
				case 4:
				case 5:
				case 6:
				{
					// This frees whatever stream GetInputStream opened for these indexes. Because
					// aStream is passed by ref, the caller's reference ends up null too.
					object StreamObj = aStream;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref StreamObj);
					aStream = StreamObj as Borland.Vcl.TStream;
					break;
				}
				
				case 7:
				{
					if (FReadMetaData)
					{
						if (FDgdModel != null)
						{
							// The old metadata is cleared first, so an empty section leaves no
							// metadata instead of a stale copy.
							FDgdModel.TemplateMetaData = null;
							if (aStream.Size > 0)
							{
								FDgdModel.TemplateMetaData = new TemplateMetadataUnit.TTemplateMetadata(TemplateMetadataUnit.TTemplateKind.tkFile, "");
								FDgdModel.TemplateMetaData.Read(aStream, true);
								if (global::System.String.IsNullOrEmpty(FDataFileName_In_MetaData))
								{
									// When no data file name is given, "data.dgd" is used.
									FDgdModel.DataFileName_In_MetaData = "data.dgd";
								}
								else
								{
									FDgdModel.DataFileName_In_MetaData = FDataFileName_In_MetaData;
								}
							}
						}
					}
					else
					{
						ReadAttribute(ref aStream, this);
					}
					break;
				}
				
				case 8:
				{
					if (FReadHistory)
					{
						if (FDgdModel != null)
						{
							FDgdModel.DgdHistory.ReadData(aStream);
						}
					}
					else if (!FReadNodeVersions)
					{
						ReadAttribute(ref aStream, this);
					}
					break;
				}
				
				case 9:
				{
					// The header logo and then the footer logo are read from the same stream, in
					// that order.
					if (FReadGraphLogo)
					{
						if (FWpModel != null)
						{
							FWpModel.GraphicLogoHeaderObj.Read(aStream);
							FWpModel.GraphicLogoFooterObj.Read(aStream);
						}
					}
					else
					{
						ReadAttribute(ref aStream, this);
					}
					break;
				}
				
				default:
				{
					ReadAttribute(ref aStream, this);
					break;
				}
				
			}
		} //ReadData
		
		public void ReadMiscData(Borland.Vcl.TStream Stream, System.Object aInfo)
		{
			ManagerContext T;
			T.WPMM = (WordProcessorModelManagerUnit.TWordProcessorModelManager)aInfo;
			
			// Field order here must match the stream exactly, since nothing marks field
			// boundaries. After this version string come 17 fixed bytes (1+1+1+4+2+2+2+2+2) before
			// the title.
			string Version = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			
			bool DocumentCompiled = false, UserChanges = false;
			int DefaultCompileInstance = 0;
			HighEditTypes.TNrOfHEFieldsRec NrOfFields = new HighEditTypes.TNrOfHEFieldsRec();
			short DocTemplate_DocKind = 0, HF_Flags = 0, HF_GraphicMode = 0;
			string Title;
			bool DoNotCompile = false, HF_Enabled = false;
			byte DontCompile = 0;
			// The first byte holds the document kind, borrowed into DontCompile. It has to be read
			// before InitializeModels, because the kind decides which models exist for all later
			// sections.
			Stream.ReadBuffer(ref DontCompile, 1);
			{
				FDocumentKind = (WordProcessorTypes.TWPDocumentKind)DontCompile;
			}
			
			InitializeModels(ref T, this, FDocumentKind);
			Stream.ReadBuffer(ref DocumentCompiled, 1);
			if (FDgdModel != null)
			{
				FDgdModel.DocumentCompiled = DocumentCompiled;
			}
			Stream.ReadBuffer(ref UserChanges, 1);
			if (this.FWpModel != null)
			{
				FWpModel.UserChanges = UserChanges;
			}
			Stream.ReadBuffer(ref DefaultCompileInstance, 4);
			if (FDgdModel != null)
			{
				FDgdModel.DefaultCompileInstance = DefaultCompileInstance;
			}
			// These five values are read only to move the stream on to the title; none of them is
			// stored.
			Stream.ReadBuffer(ref NrOfFields.NrOfFields, 2);
			Stream.ReadBuffer(ref NrOfFields.NrOfSections, 2);
			
			Stream.ReadBuffer(ref DocTemplate_DocKind, 2);
			Stream.ReadBuffer(ref HF_Flags, 2);
			Stream.ReadBuffer(ref HF_GraphicMode, 2);
			
			Title = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			if (FWpModel != null)
			{
				FWpModel.Title = Title;
			}
			if (FDgdModel != null)
			{
				FDgdModel.Title = Title;
			}
			
			Stream.ReadBuffer(ref HF_Enabled, 1);
			// Versions are compared as strings by ordinal order. For example, "3" passes the "2"
			// and "3" checks but not the "4" check.
			if (global::System.String.CompareOrdinal(Version, "2") >= 0)
			{
				Stream.ReadBuffer(ref DoNotCompile, 1);
				if (FDgdModel != null)
				{
					FDgdModel.DoNotCompile = DoNotCompile;
				}
			}
			
			if (global::System.String.CompareOrdinal(Version, "3") >= 0)
			{
				// This byte is consumed so that the locale id for version "4" and later starts at
				// the right position. Its value is not kept.
				Stream.ReadBuffer(ref DontCompile, 1);
			}
			
			uint LocaleID = 0;
			if (global::System.String.CompareOrdinal(Version, "4") >= 0)
			{
				Stream.ReadBuffer(ref LocaleID, 4);
				if (FDgdModel != null)
				{
					FDgdModel.CurrentDGDLanguage = LocaleID;
				}
			}
		} //ReadMiscData
		
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool IsHighEditSource(TWordProcessorModelReadEntry_PreNet.EntryFactory Self, WordProcessorTypes.TWPDocumentKind DocumentKind)
		{
			bool result;
			// True for wpkTemplateHighEdit and the two kinds after it: if that kind is n, then n,
			// n+1 and n+2 pass and n+3 does not.
			result = (((int)(DocumentKind) >= (int)(WordProcessorTypes.TWPDocumentKind.dkFEDocument)) && ((int)(DocumentKind) < ((int)(WordProcessorTypes.TWPDocumentKind.dkFEDocument) + 3)));
			return result;
		} //IsHighEditSource
		
		static TWordProcessorModelReadEntry_PreNet()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PreNetWordProcessorModelReadEntryUnit.Units.PreNetWordProcessorModelReadEntryUnit).TypeHandle);
		}
		
		public TWordProcessorModelReadEntry_PreNet(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) : base(aIndexNode, MetaData)
		{
		}
		
		static void InitializeModels(ref ManagerContext Context, TWordProcessorModelReadEntry_PreNet Self, WordProcessorTypes.TWPDocumentKind DocumentKind)
		{
			DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DGDMM;
			
			// Only plain documents and the two template kinds get models here. Every other kind,
			// HighEdit sources included, leaves both models null, so later sections skip their
			// model updates.
			switch (Self.FDocumentKind)
			{
				case WordProcessorTypes.TWPDocumentKind.dkNormal:
				{
					Self.FWpModel = Context.WPMM.InsertModel(Self.FIdentifier);
					break;
				}
				
				case WordProcessorTypes.TWPDocumentKind.dkDGDocument:
				case WordProcessorTypes.TWPDocumentKind.dkDGDocument + 1:
				{
					Self.FWpModel = Context.WPMM.InsertModel(Self.FIdentifier);
					DGDMM = (Context.WPMM.StorageUnit.InsertModelManager(typeof(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)) as DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager);
					Self.FDgdModel = DGDMM.InsertModel(Self.FIdentifier, "");
					// Pre-compilation is enabled only for wpkTemplate, not for the kind that
					// follows it.
					Self.FDgdModel.UsePreCompile = Self.FDocumentKind == WordProcessorTypes.TWPDocumentKind.dkDGDocument;
					// This attribute ties the word-processor model to the document-generator model
					// by the shared identifier.
					Self.FWpModel.Attributes.Add(new DocumentGeneratorModelManagerUnit.TDocumentGeneratorWordProcessorAttribute(Self.FIdentifier));
					break;
				}
				
				default:
				{
					IsHighEditSource(TWordProcessorModelReadEntry_PreNet.EntryFactory.Instance, Self.FDocumentKind);
					break;
				}
				
			}
		}
		
		static void ReadAttribute(ref Borland.Vcl.TStream aStream, TWordProcessorModelReadEntry_PreNet Self)
		{
			// Ids are taken in order, one per call, even when there is no word-processor model.
			// That keeps the remaining ids lined up with the sections that follow. One id must
			// remain for each section that reaches this method.
			string S = Self.FAttributeIds[0];
			Self.FAttributeIds.Delete(0);
			if (Self.FWpModel != null)
			{
				// An attribute the model already holds is reused. If neither the model nor the
				// factory supplies one, the section is not read.
				WordProcessorAttributes.IWordProcessorAttribute Attribute = Self.FWpModel.GetAttribute(S);
				bool IsNewAttribute = Attribute == null;
				if (Attribute == null)
				{
					Attribute = WordProcessorAttributes.TWordProcessorAttributeFactory.CreateAttribute(S);
				}
				if (Attribute != null)
				{
					Attribute.Read(aStream);
					// Only an attribute created by the factory is added; one the model already
					// holds stays once.
					if (IsNewAttribute)
					{
						Self.FWpModel.Attributes.Add(Attribute);
					}
				}
			}
		}
		
	}
}

namespace PreNetWordProcessorModelReadEntryUnit.Units
{
	public sealed class PreNetWordProcessorModelReadEntryUnit
	{
		/// <summary>
		/// Dependent units are initialized before the reader is registered, so the factory is only
		/// added once they have run.
		/// </summary>
		static PreNetWordProcessorModelReadEntryUnit()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PreNetWordProcessorModelReadEntryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorAttributes.Units.WordProcessorAttributes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageEntryFactoryUnit.Units.StorageEntryFactoryUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HighEditTypes.Units.HighEditTypes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DgdHistoryUnit.Units.DgdHistoryUnit).TypeHandle);
			// Finalization removes the registration made by RegisterReadEntry, using the same key.
			Borland.Delphi.Units.System._AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
			RegisterReadEntry();
		}
		
		public static void Finalization()
		{
			StorageEntryFactoryUnit.TStorageEntryFactory.UnregisterEntry(aedt_WP_DOCUMENT);
		}
		
		/// <summary>
		/// Key under which this reader is registered and later unregistered. Both calls must use
		/// the same value.
		/// </summary>
		public const string aedt_WP_DOCUMENT = "WP_Document2";
		
		public static void RegisterReadEntry()
		{
			StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry(aedt_WP_DOCUMENT, global::PreNetWordProcessorModelReadEntryUnit.TWordProcessorModelReadEntry_PreNet.EntryFactory.Instance);
		}
	}
}

#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		static Windows()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			InitializeUnit();
		}
		
		internal static void InitializeUnit()
		{
		}
	}
}
#endif
