/*
 * Runs DocGenViewUnit's unit setup and teardown. The class constructor clears DocGenViewCreator,
 * forces the static constructors of the platform units and of each listed document generator unit
 * in a fixed order, hands Finalization to Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75,
 * and calls Initialization last. Finalization takes DocGenViewCreator out of
 * TDocumentGeneratorViewFactory, clears it, and then calls TDgdFrameFactory.UnregisterFrame once
 * for each of ten tree node data classes. Besides these two methods the class holds only the
 * creator field and one resource key constant.
 */
#pragma warning disable 1591

namespace DocGenViewUnit.Units
{
	using Borland.Delphi;
	using System;
	
	
	public sealed partial class DocGenViewUnit
	{
		
		/// <summary>
		/// The steps run in a set order: the field is cleared, every dependency unit is forced,
		/// Finalization is handed over, and only then does Initialization run. Moving the
		/// Initialization call above the list would let it run against units whose static
		/// constructors have not been forced yet.
		/// </summary>
		static DocGenViewUnit()
		{
			// This class constructor is already running on the current thread, so the runtime
			// returns from this call at once instead of running it a second time.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocGenViewUnit).TypeHandle);
			// The creator starts out null here; Finalization later passes whatever value the field
			// then holds to RemoveFactory, and clears it again.
			DocGenViewUnit.DocGenViewCreator = null;
			// The Delphi System unit is forced first, followed by the VCL units Windows through
			// Dialogs, each in the order written.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			// After the platform units the list mixes this program's own units with more VCL units
			// such as ActnList, ImgList, Menus, ExtCtrls, ComCtrls, ToolWin and Math; each is
			// forced where it appears.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DataModelTypes.Units.DataModelTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAEventUnit.Units.CYVEVIAEventUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ActnList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ImgList).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDataUnit.Units.TreeNodeDataUnit).TypeHandle);
			// IdBaseFrameUnit, which holds the abstract TIdBaseFrame that the WpTool and XML table
			// OCX frames derive from, is forced well before those two frame units further down.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::IdBaseFrameUnit.Units.IdBaseFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ToolWin).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorViewOptionsUnit.Units.DocumentGeneratorViewOptionsUnit).TypeHandle);
			// TreeNodeDocumentInfoDataUnit is the first of the ten node data units whose classes
			// Finalization hands to UnregisterFrame; the other nine come after
			// DgdFrameFactoryUnit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeDocumentInfoDataUnit.Units.TreeNodeDocumentInfoDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocGenViewCommandsUnit.Units.DocGenViewCommandsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorViewFactoryUnit.Units.DocumentGeneratorViewFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::GradientPanelUnit.Units.GradientPanelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RenmeNo.Units.RenmeNo).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WPXMLUnit.Units.WPXMLUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AddGroupFormUnit.Units.AddGroupFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AddNodeFormUnit.Units.AddNodeFormUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.Units.DocumentGeneratorTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DGDStyleModelManagerUnit.Units.DGDStyleModelManagerUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorUIStrings.Units.DocumentGeneratorUIStrings).TypeHandle);
			// DgdFrameFactoryUnit, which holds TDgdFrameFactory, is forced ahead of
			// DocumentInfoFrameUnit and the nine node data and frame unit pairs that follow.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DgdFrameFactoryUnit.Units.DgdFrameFactoryUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentInfoFrameUnit.Units.DocumentInfoFrameUnit).TypeHandle);
			// From here each node data unit is followed by its frame unit: group, external group,
			// footer group, header group, import group, XML table, WpTool, head-foot group and
			// TOC, nine pairs in all.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeGroupDataUnit.Units.TreeNodeGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::GroupFrameUnit.Units.GroupFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeExternalGroupDataUnit.Units.TreeNodeExternalGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ExternalGroupFrameUnit.Units.ExternalGroupFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeFooterGroupDataUnit.Units.TreeNodeFooterGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FooterGroupFrameUnit.Units.FooterGroupFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeHeaderGroupDataUnit.Units.TreeNodeHeaderGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::HeaderGroupFrameUnit.Units.HeaderGroupFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeImportGroupDataUnit.Units.TreeNodeImportGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ImportGroupFrameUnit.Units.ImportGroupFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeXMLTableDataUnit.Units.TreeNodeXMLTableDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::XmlTableOCXFrameUnit.Units.XmlTableOCXFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeWpToolDataUnit.Units.TreeNodeWpToolDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::WpToolOCXFrameUnit.Units.WpToolOCXFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeHeadFootGroupDataUnit.Units.TreeNodeHeadFootGroupDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::HeadFootGroupFrameUnit.Units.HeadFootGroupFrameUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TreeNodeTOCDataUnit.Units.TreeNodeTOCDataUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TOCFrameUnit.Units.TOCFrameUnit).TypeHandle);
			// The tail of the list, DGDStreamUnit through TorvaVio, also returns before
			// Finalization is handed over on the next step.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DGDStreamUnit.Units.DGDStreamUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorModelManagerSettingsUnit.Units.DocumentGeneratorModelManagerSettingsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TorvaVio.Units.TorvaVio).TypeHandle);
			// Finalization is wrapped in a _FinalizeHandler and passed on before Initialization
			// runs, so the handoff has already taken place even if Initialization throws.
			global::Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(DocGenViewUnit.Finalization));
			// Called last, once every forced class constructor call above has returned.
			DocGenViewUnit.Initialization();
		}
		
		/// <summary>
		/// All ten UnregisterFrame calls pass the same first argument,
		/// TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, and differ
		/// only in the second, each node data class's own __nb235c1e93c71e7796b98d39c value.
		/// </summary>
		public static void Finalization()
		{
			// RemoveFactory has to receive the creator before the next line clears the field;
			// swapping the two lines would hand it null instead of the stored creator.
			global::DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.RemoveFactory(DocGenViewUnit.DocGenViewCreator);
			DocGenViewUnit.DocGenViewCreator = null;
			// The ten node data classes are unregistered in the same order their units appear in
			// the class constructor list, from document info through TOC.
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData.__ncf27b62ebdff56b1db5c7e39.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeGroupDataUnit.TTreeNodeGroupData.__nf30477d009b19e97c6c4f47c.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeExternalGroupDataUnit.TTreeNodeExternalGroupData.__na37d347eba99610e5544b1d0.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData.__n39a68439a100c434830bac4e.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeHeaderGroupDataUnit.TTreeNodeHeaderGroupData.__n81a3eed1189d6f8381bd99de.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeImportGroupDataUnit.TTreeNodeImportGroupData.__nddcfd70bdbfbe5645d7dea8c.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeXMLTableDataUnit.TTreeNodeXMLTableData.__n839006b39bf0524375b7683b.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeWpToolDataUnit.TTreeNodeWpToolData.__nc25c9811455bf24cc202d979.__nb235c1e93c71e7796b98d39c);
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeHeadFootGroupDataUnit.TTreeNodeHeadFootGroupData.__n81c248ee3b4c5ebe52207f76.__nb235c1e93c71e7796b98d39c);
			// TOC node data is the last class unregistered, with the same frame factory argument
			// as the nine lines above.
			global::DgdFrameFactoryUnit.TDgdFrameFactory.UnregisterFrame(global::DgdFrameFactoryUnit.TDgdFrameFactory.__n5d0c7fddd604bd3d80ab7767.__nb235c1e93c71e7796b98d39c, global::TreeNodeTOCDataUnit.TTreeNodeTOCData.__n74d2ea34dde33d18e20298fb.__nb235c1e93c71e7796b98d39c);
		}
		
		/// <summary>
		/// Static, so one creator is shared by the whole unit; the class constructor nulls it
		/// before Initialization, and Finalization nulls it again after passing it to
		/// RemoveFactory.
		/// </summary>
		internal static TDocGenView.TCreator DocGenViewCreator;
		
		/// <summary>
		/// The value is the unit name and the constant's own name joined by a colon, not message
		/// text; TResourceKeyStringAttribute marks the constant.
		/// </summary>
		[TResourceKeyStringAttribute()]
		public const string rAskMsgErrorSavingNode = "DocGenViewUnit:rAskMsgErrorSavingNode";
	}
}
