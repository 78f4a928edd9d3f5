using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using WordProcessorModelUnit.Units;
using WordProcessorModelManagerUnit.Units;
using StorageTypes;
using StorageXmlIndexUnit;
using PelviZo;
using WordProcessorAttributes;

namespace WordProcessorModelManagerUnit
{

	internal partial class TWordProcessorModelManagerReadEntry : TStorageReadEntry
	{
		internal bool FUseSumFieldAddress;
		static TWordProcessorModelManagerReadEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
		}

		protected internal override void ReadFromIndex(IXMLNode aNode)
		{
			base.ReadFromIndex(aNode);
		}

		public override bool ReadChildren(IReadManager aReadManager, object aInfo)
		{
			bool Result = false;
			TWordProcessorModelManager Manager = null;
			// When read under a storage unit, the manager is created or found through the unit.
			// Otherwise aInfo must already be the manager; any other type throws an invalid cast.
			if (aInfo is TMEPStorageUnit)
			{
				Manager = (TWordProcessorModelManager) ((TMEPStorageUnit) aInfo).InsertModelManager(typeof(TWordProcessorModelManager));
			}
			else
			{
				Manager = (TWordProcessorModelManager) aInfo;
			}
			int Counter = 0;
			// With no children, stop is -1 and the loop is skipped. The entry still returns true,
			// so an empty manager counts as read successfully.
			int stop = ChildCount - 1;
			if (0 <= stop)
			{
				stop++;
				for (int index = Counter; index != stop; index++)
				{
					// Each child model entry gets the manager as its aInfo. The model entry's
					// ReadData casts it back to create its model.
					aReadManager.ReadEntry(this[index], Manager);
				}
			}
			Result = true;
			return Result;
		}

		public TWordProcessorModelManagerReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode: aIndexNode, MetaData: MetaData)
		{}
	}

}

namespace WordProcessorModelUnit
{

	internal partial class TWordProcessorModelReadEntry : TStorageReadEntry
	{
		internal int FVersion;
		internal int FIdentifier;
		internal TStringList FAttributeIds;
		internal TWordProcessorModel FModel;
		static TWordProcessorModelReadEntry()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
		}

		protected internal override void ReadFromIndex(IXMLNode aNode)
		{
			// The list is reused if this entry reads from an index more than once, so it is
			// cleared and the old names do not carry over.
			if (FAttributeIds == null)
			{
				FAttributeIds = new TStringList();
			}
			else
			{
				FAttributeIds.Clear();
			}
			// StrToInt throws if the version or ID attribute is missing or not a number, so a
			// damaged index entry stops the read.
			FVersion = SysUtils.StrToInt(Convert.ToString(aNode.GetAttribute("version")));
			FIdentifier = SysUtils.StrToInt(Convert.ToString(aNode.GetAttribute("ID")));
			// The attribute names are stored as comma text. One name belongs to each attribute
			// stream, starting at index 6.
			FAttributeIds.CommaText = aNode.GetChildNodes().GetNode("attributes").GetText();
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				// Destroy can be called more than once, but the Disposed_ flag makes sure the list
				// is freed only once.
				FAttributeIds.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		public override TStream GetInputStream([In] int aIndex, object aInfo)
		{
			TStream Result = null;
			// Index 4 is the only stream not read into memory: it is sent straight to a new file
			// at FModel.RTFFileName. fmCreate overwrites any file already there. FModel must have
			// been set by index 0 before this runs, otherwise this throws.
			if (aIndex == 4)
			{
				Result = new TFileStream(FModel.RTFFileName, Classes.fmCreate);
			}
			else
			{
				Result = base.GetInputStream(aIndex, aInfo);
			}
			return Result;
		}

		public override void ReadData(ref TStream aStream, [In] int aIndex, object aInfo)
		{
			// The stream indexes are read in a fixed order. Index 0 must come first because it
			// creates FModel, and indexes 1 to 5 all use it. Indexes 1 to 3 skip empty streams, so
			// the defaults from InsertModel stay in place. Index 5 reads the header logo and then
			// the footer logo from the same stream, so that order must match how they were
			// written.
			switch (aIndex)
			{
				case 0 :
					// InsertModel receives the identifier taken from the index node by
					// ReadFromIndex, so ReadFromIndex must run before ReadData.
					FModel = ((WordProcessorModelManagerUnit.TWordProcessorModelManager) aInfo).InsertModel(FIdentifier);
					if (aStream.Size > 0L)
					{
						FModel.ReadMiscData(aStream);
					}
					break;
				case 1 :
					if (aStream.Size > 0L)
					{
						FModel.PageNoObj.Read(aStream);
					}
					break;
				case 2 :
					if (aStream.Size > 0L)
					{
						FModel.TextLogoObj.Read(aStream);
					}
					break;
				case 3 :
					if (aStream.Size > 0L)
					{
						FModel.TitleObj.Read(aStream);
					}
					break;
				case 4 :
					// Stream index 4 was opened in GetInputStream as a TFileStream that creates
					// the model's RTF file, so the storage layer has already written the RTF data
					// into it. Freeing it here closes the file so it is complete on disk, and
					// aInfo is set back to null so the caller does not use a freed stream.
					object Stream = aStream;
					SysUtils.FreeAndNil(ref Stream);
					aStream = Stream as TStream;
					break;
				case 5 :
					FModel.GraphicLogoHeaderObj.Read(aStream);
					FModel.GraphicLogoFooterObj.Read(aStream);
					break;
				default :
					// Every index above 5 is an extra attribute. Each call uses up the next name
					// in FAttributeIds, so the order of the names in the index must match the
					// order of the attribute streams. For example, with three names there are
					// streams 6, 7 and 8.
					ReadNextAttribute(ref aStream, this);
					break;
			}
		}

		public TWordProcessorModelReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode: aIndexNode, MetaData: MetaData)
		{}

		private static void ReadNextAttribute([In] ref TStream aStream, [In] TWordProcessorModelReadEntry Self)
		{
			// Throws if there are more attribute streams than names in the index, because
			// FAttributeIds is empty by then.
			string AttrName = Self.FAttributeIds[0];
			Self.FAttributeIds.Delete(0);
			// An attribute the model already has is read in place. Otherwise the factory creates
			// one from the name. If the factory gives null, the stream data is skipped, but the
			// name is still used up so the next stream gets the next name.
			IWordProcessorAttribute Attribute = Self.FModel.GetAttribute(AttrName);
			bool IsNewAttribute = Attribute == null;
			if (Attribute == null)
			{
				Attribute = TWordProcessorAttributeFactory.CreateAttribute(AttrName);
			}
			if (Attribute != null)
			{
				Attribute.Read(aStream);
				// Only an attribute created by the factory is added; one from GetAttribute is
				// already held by the model.
				if (IsNewAttribute)
				{
					Self.FModel.Attributes.Add(Attribute);
				}
			}
		}
	}

}

namespace Wptxtlog
{

	[TUnitName("Wptxtlog")]
	public class TWP_TEXTLOGO : TForm
	{
		public TCheckBox FirstPageCheckBox;
		public TCheckBox RestOfPagesCheckBox;
		public TEdit Text1Edit;
		public TEdit Text2Edit;
		public TEdit Text3Edit;
		public TEdit Text4Edit;
		public TButton OKButton;
		public TButton CancelButton;

		[TIdentifier("CreateNew")]
		public TWP_TEXTLOGO(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, Optional] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
		{}

		public TWP_TEXTLOGO(Component AOwner) : base(AOwner)
		{}

		static TWP_TEXTLOGO()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Wptxtlog.Units.Wptxtlog).TypeHandle);
		}
	}

}

namespace Wppageno
{

	[TUnitName("Wppageno")]
	public class TWP_SIDA : TForm
	{
		public TLabel Frstasidnummer;
		public TLabel Text;
		public TButton OK;
		public TButton Avbryt;
		public TButton Hjlp;
		public TEdit FirstPageNoEdit;
		public TCheckBox ShowFirstPageCheckBox;
		public TEdit TextEdit;

		public void HjlpClick(object Sender)
		{
			HelpSystemUnit.THelpSystem.ShowHelp("OD40");
		}

		[TIdentifier("CreateNew")]
		public TWP_SIDA(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, Optional] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
		{}

		public TWP_SIDA(Component AOwner) : base(AOwner)
		{}

		static TWP_SIDA()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Wppageno.Units.Wppageno).TypeHandle);
		}
	}

}

namespace Wptitle
{

	[TUnitName("Wptitle")]
	public class TWP_TITEL : TForm
	{
		public TLabel Text;
		public TCheckBox FirstPageCheckBox;
		public TCheckBox RestofPagesCheckBox;
		public TEdit TextEdit;
		public TButton OK;
		public TButton Avbryt;

		[TIdentifier("CreateNew")]
		public TWP_TITEL(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, Optional] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
		{}

		public TWP_TITEL(Component AOwner) : base(AOwner)
		{}

		static TWP_TITEL()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Wptitle.Units.Wptitle).TypeHandle);
		}
	}

}

namespace WordProcessorModelManagerComponentUnit
{

	[TUnitName("WordProcessorModelManagerComponentUnit")]
	public partial class TWordProcessorModelManagerComponent : RalvoTo.TMEPModelManagerComponent
	{
		internal void SetDefaultSettings([In] WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent Value)
		{
			// Stop the free notification on the old component before replacing it. Then when a
			// component that is no longer used is freed, this component does not get a
			// notification it has no use for.
			if (FDefaultSettings != null)
			{
				FDefaultSettings.RemoveFreeNotification(this);
			}
			FDefaultSettings = Value;
			if (FDefaultSettings != null)
			{
				// Ask for a notification when the new component is freed. Notification then clears
				// the reference, so it never points to a freed object.
				FDefaultSettings.FreeNotification(this);
			}
		}

		internal void SetDefaultViewOptions([In] WordProcessorViewOptionsComponentUnit.TWordProcessorViewOptionsComponent Value)
		{
			if (FDefaultViewOptions != null)
			{
				FDefaultViewOptions.RemoveFreeNotification(this);
			}
			FDefaultViewOptions = Value;
			if (FDefaultViewOptions != null)
			{
				FDefaultViewOptions.FreeNotification(this);
			}
		}

		protected internal override void InitModelManager(object Settings)
		{
			base.InitModelManager(Settings);
			// Default settings are applied only when the settings object is the word-processor
			// type. Any other settings object is left as the base class set it up.
			if (Settings is WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings && FDefaultSettings != null)
			{
				FDefaultSettings.UpdateSettings(Settings as WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings);
			}
		}

		protected internal override void Notification(Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			// Only removals matter here: a freed default-options or default-settings component is
			// cleared through its property, which also removes its notification link.
			if (Operation == TOperation.opRemove)
			{
				if (object.Equals(AComponent, FDefaultViewOptions))
				{
					DefaultViewOptions = null;
				}
				else if (object.Equals(AComponent, FDefaultSettings))
				{
					DefaultSettings = null;
				}
			}
		}

		protected internal override void Loaded()
		{
			base.Loaded();
		}

		public TWordProcessorModelManagerComponent(Component AOwner) : base(AOwner)
		{
			FModelManagerClass = typeof(WordProcessorModelManagerUnit.TWordProcessorModelManager);
		}

		public WordProcessorModelManagerUnit.TWordProcessorModelManager GetCurrentModelManager([DefaultParameterValue(true)] bool CreateIfNotExists)
		{
			return (WordProcessorModelManagerUnit.TWordProcessorModelManager) base.GetCurrentModelManager(CreateIfNotExists);
		}

		public WordProcessorModelUnit.TWordProcessorModel FindModel(int aIdentifier)
		{
			WordProcessorModelUnit.TWordProcessorModel Result = null;
			WordProcessorModelManagerUnit.TWordProcessorModelManager Manager = null;
			// false is passed so that looking for a model never creates a manager. When there is
			// no manager, the result is null.
			Manager = this.GetCurrentModelManager(false);
			if (Manager != null)
			{
				Result = Manager.FindModel(aIdentifier);
			}
			else
			{
				Result = null;
			}
			return Result;
		}

		public WordProcessorModelUnit.TWordProcessorModel InsertModel(int aIdentifier)
		{
			WordProcessorModelUnit.TWordProcessorModel Result = null;
			// Creates the current manager if needed. InsertModel on the manager is also used to
			// get or create the model when reading and showing.
			Result = this.GetCurrentModelManager(true).InsertModel(aIdentifier);
			return Result;
		}

		public void DeleteModel(int aIdentifier)
		{
			WordProcessorModelManagerUnit.TWordProcessorModelManager WpModelManager = null;
			// Deleting does nothing when no manager exists, and it never creates one.
			WpModelManager = this.GetCurrentModelManager(false);
			if (WpModelManager != null)
			{
				WpModelManager.DeleteModel(aIdentifier);
			}
		}

		public void ShowModel(int aIdentifier)
		{
			if (ViewManager != null)
			{
				// A new options object is made for each call, with the defaults copied in when
				// they exist, so one view's changes do not affect the shared default component.
				WordProcessorViewOptionsUnit.TWordProcessorViewOptions Options = new WordProcessorViewOptionsUnit.TWordProcessorViewOptions();
				if (DefaultViewOptions != null)
				{
					DefaultViewOptions.UpdateOptions(Options);
				}
				// InsertModel creates the model for this identifier if it is not there, so showing
				// an unknown identifier adds a model.
				ViewManager.ShowView(InsertModel(aIdentifier), Options);
			}
			else
			{
				throw new Exception("TWordProcessorModelManagerComponent.ShowModel called with property ViewManager=nil");
			}
		}

		[Browsable(true)]
		public WordProcessorViewOptionsComponentUnit.TWordProcessorViewOptionsComponent DefaultViewOptions
		{
			get
			{
				return FDefaultViewOptions;
			}
			[param: In]
			set
			{
				SetDefaultViewOptions(value);
			}
		}
		[Browsable(true)]
		public WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent DefaultSettings
		{
			get
			{
				return FDefaultSettings;
			}
			[param: In]
			set
			{
				SetDefaultSettings(value);
			}
		}
		static TWordProcessorModelManagerComponent()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerComponentUnit.Units.WordProcessorModelManagerComponentUnit).TypeHandle);
		}

		public TWordProcessorModelManagerComponent() : base()
		{}
	}

}

#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units
{

	internal sealed class Windows
	{
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists);

		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Init();
		}

		internal static uint RGB(byte r, byte g, byte b)
		{
			// Packs the colour as 0x00BBGGRR. For example, RGB(255, 128, 0) gives 0x000080FF.
			uint Result = r | ((uint) g << 8) | ((uint) b << 16);
			return Result;
		}

		internal static void Init()
		{
		}
	}

}
#endif

namespace WordProcessorTypes.Units
{

	public sealed class WordProcessorTypes
	{
		public const sbyte WPID_LoadingDoc = -2;
		public const sbyte WPID_JoinDoc = -3;
		public const sbyte WPID_AddDoc = -4;
		public const byte nFieldValues = 20;
		static WordProcessorTypes()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			Init();
		}

		public static void Init()
		{
		}
	}

}

namespace WPProVar.Units
{

	public sealed class WPProVar 
	{
		public const byte nOwnFields = 6;
		public const string sWpPreviewSection = "WpPreview";
		public const string sWpPreviewHeight = "PreviewHeight";
		public const string sWpPreviewWidth = "PreviewWidth";
		public const string sWpPreviewZoomMode = "ZoomMode";
		public const byte nOldFieldValues = 10;
		public const byte tf_WpGetData = 1;
		public const byte tf_WpSetData = 2;
		/// <summary>
		/// The pattern for page number text. It is kept as it stands because stored page-number
		/// settings may use it.
		/// </summary>
		public const string PageNoFormat = "#(%)";
		public static char TgEndData;
		public static char TgEmptyData;
		static WPProVar()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WPProVar).TypeHandle);
			// These marker characters are set in the static constructor, which runs before any
			// code of this unit uses them.
			TgEndData = '*';
			TgEmptyData = '@';
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAParserUnit.Units.CYVEVIAParserUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
			Init();
		}

		public static void Init()
		{
		}
	}

}

namespace WordProcessorAttributes.Units
{

	public sealed class WordProcessorAttributes
	{
		static WordProcessorAttributes()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorAttributes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// The attribute factory singleton is freed at unit finalization and then set back to
			// null, so a later access never sees a freed instance.
			Borland.Delphi.Units.System.AddFinalization(Finalization);
			Init();
		}

		public static void Finalization()
		{
			object Instance = TWordProcessorAttributeFactory.FInstance;
			SysUtils.FreeAndNil(ref Instance);
			TWordProcessorAttributeFactory.FInstance = Instance as TWordProcessorAttributeFactory;
		}

		public static void Init()
		{
		}
	}

}

namespace WPWatermark.Units
{

	public sealed partial class WPWatermark 
	{
		static WPWatermark()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WPWatermark).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			Init();
		}

		public static void Init()
		{
		}
	}

}

namespace WordProcessorModelManagerSettingsUnit.Units
{

	public sealed class WordProcessorModelManagerSettingsUnit 
	{
		static WordProcessorModelManagerSettingsUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorTypes.Units.WordProcessorTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			Init();
		}

		public static void Init()
		{
		}
	}

}

namespace WordProcessorViewOptionsUnit.Units
{

	public sealed class WordProcessorViewOptionsUnit
	{
		static WordProcessorViewOptionsUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorViewOptionsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			Init();
		}

		public static void Init()
		{
		}
	}

}

namespace WordProcessorStrings.Units
{

	public sealed class WordProcessorStrings
	{
		[TResourceKeyString]
		public const string ImportGraphicHeader = "WordProcessorStrings:ImportGraphicHeader";
		[TResourceKeyString]
		public const string ImportGraphicFilter = "WordProcessorStrings:ImportGraphicFilter";
		[TResourceKeyString]
		public const string ImportGraphicLogoFilter = "WordProcessorStrings:ImportGraphicLogoFilter";
		[TResourceKeyString]
		public const string ImportTextHeader = "WordProcessorStrings:ImportTextHeader";
		[TResourceKeyString]
		public const string ImportTextFilter = "WordProcessorStrings:ImportTextFilter";
		[TResourceKeyString]
		public const string ImportTextDefaultExt = "WordProcessorStrings:ImportTextDefaultExt";
		[TResourceKeyString]
		public const string ErrNoPageNumber = "WordProcessorStrings:ErrNoPageNumber";
		[TResourceKeyString]
		public const string GotoPageMessage = "WordProcessorStrings:GotoPageMessage";
		[TResourceKeyString]
		public const string GotoPageHeader = "WordProcessorStrings:GotoPageHeader";
		[TResourceKeyString]
		public const string WpManagerStorageDescription = "WordProcessorStrings:WpManagerStorageDescription";
		[TResourceKeyString]
		public const string WpModelStorageDescription = "WordProcessorStrings:WpModelStorageDescription";
		[TResourceKeyString]
		public const string ErrorInCopyFile = "WordProcessorStrings:ErrorInCopyFile";
		[TResourceKeyString]
		public const string BoolFieldTrueText = "WordProcessorStrings:BoolFieldTrueText";
		[TResourceKeyString]
		public const string BoolFieldFalseText = "WordProcessorStrings:BoolFieldFalseText";
		[TResourceKeyString]
		public const string DateFieldDefaultFormat = "WordProcessorStrings:DateFieldDefaultFormat";
		[TResourceKeyString]
		public const string TimeFieldDefaultFormat = "WordProcessorStrings:TimeFieldDefaultFormat";
		[TResourceKeyString]
		public const string NoEditAllowedStr = "WordProcessorStrings:NoEditAllowedStr";
		[TResourceKeyString]
		public const string AskToEditStr = "WordProcessorStrings:AskToEditStr";
		[TResourceKeyString]
		public const string AskToEditActionStr = "WordProcessorStrings:AskToEditActionStr";
		[TResourceKeyString]
		public const string LeaveEditModeStr = "WordProcessorStrings:LeaveEditModeStr";
		[TResourceKeyString]
		public const string EnterEditgModeStr = "WordProcessorStrings:EnterEditgModeStr";
		[TResourceKeyString]
		public const string NotUndoTableToText = "WordProcessorStrings:NotUndoTableToText";
		[TResourceKeyString]
		public const string FileSavedText = "WordProcessorStrings:FileSavedText";
		[TResourceKeyString]
		public const string RestoreNodeFromTemplateCaptionStr = "WordProcessorStrings:RestoreNodeFromTemplateCaptionStr";
		[TResourceKeyString]
		public const string SetPageMarginsCaptionStr = "WordProcessorStrings:SetPageMarginsCaptionStr";
		[TResourceKeyString]
		public const string AutoGeneratedEmptylineMsg = "WordProcessorStrings:AutoGeneratedEmptylineMsg";
		[TResourceKeyString]
		public const string rsDraft = "WordProcessorStrings:rsDraft";
		static WordProcessorStrings()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WordProcessorStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Init();
		}

		public static void Init()
		{
		}
	}

}
