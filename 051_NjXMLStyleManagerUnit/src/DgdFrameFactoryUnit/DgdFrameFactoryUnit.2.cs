using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WordprocessingML;
using IxdezoCast;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;
using Borland.VclRtl.Win32;
using DocumentGeneratorTypes;
using NjXMLStyleManagerUnit;
using NjXMLLineFieldDataUnit;
using NjXMLStyleListFormUnit;
using NjXMLTabListUnit;
using NjXMLParagraphStyleListFormUnit;
using TreeViewManagerUnit;
using NjXMLBlockFieldDataUnit;
using NjXMLCellFieldDataUnit;
using NjXMLFieldListInterfaceUnit;
using NjXMLFieldManagerUnit;
using NjXMLFieldFormatManagerUnit;
using DGDStreamUnit;
using XLSPageSetupManagerUnit;
using NJUtilsUnit;
using ProgressEventsUnit;
using NJXMLDocCreateInterfaceUnit;
using NJXMLStyleInterfaceUnit;
using NjXMLDocFieldListInterfaceUnit;
using CYVEVIAMessageUnit;
using NjXMLParagraphVisualUnit;
using WordCharStyleUnit;
using NjXMLLineFieldDataStyleManagerUnit;
using DocumentManagerUnit;
using TreeNodeDataUnit;
using NjXMLStyleTypes;
using MEPXMLGrammar;
using AbstractTreeNodeDataUnit;
using NjXMLTableDataUnit;
using TreeNodeHeaderGroupDataUnit;
using TreeNodeFooterGroupDataUnit;
using TreeNodeGroupDataUnit;
using TreeNodeWordHyperLinkDataUnit;
using TreeNodeWordBookmarkDataUnit;
using TreeNodeWordPageBreakDataUnit;
using FieldFormatTypes;
using NjXMLStyleContainerUnit;
using VectronTypes;
using CYVEVIADataStoreAssemblyItemReferenceUnit;
using FrameworkAlias;
using TreeNodeXmlTableDataUnit;
using MEPDGDWordTableDataUnit;
using TreeNodeTOCDataUnit;
using XmlUtilities;
using AbstractDocumentStructureUnit;
using DocumentStructureUnit;
using DGDDocumentStructureUnit;
using XSDDocumentGeneratorItemsUnit;
using FlatDocumentStructureUnit;
using DGDDataActions;
using DGDStyleTableManagerUnit;
using NjXmlStyleClassificationUnit;
using XlsNjStyleUnit;
using XsdTranslatorUnit;
using XsdTranslatorTypes;
using TorvaVio;
using DGDStyleModelManagerUnit;
using NjXMLTabFormUnit;
using NjXMLStyleParagraphFormUnit;
using NjXMLStyleFormUnit;
using NjXMLStyleCharacterFormUnit;
using NjXMLCellStyleFormUnit;
using NjXMLTabVisualUnit;
using BookmarkActions;
using TreeNodeWordDocumentDataUnit;
using TreeNodeWordXMLDataUnit;
using TreeNodeXMLTableDataUnit;
using ParameterExpandClasses;
using TreeNodeWpToolDataUnit;
using DGDDataTypes;
using TreeNodeTOCDataUnit;
using NjXMLTextVisualStyleManagerUnit;
using NjXMLFieldListUnit;
using NjXMLStepTableManagerUnit;
using SelectDGDStyleFormUnit;
using TextReplaceUnit;
using TemplateDefinitionManagerUnit;
using DGDStyleFrameUnit;
using DGDTemplateDefinitionUnit;
using TemplateDefinitionUnit;
using DGDPrintManagerUnit;
using NjXMLStepTableViewUnit;
using NjXMLTableActionUnit;
using ArtsConstantsInterfaceUnit;
using XMLTemplateDefinitionUnit;



namespace DgdFrameFactoryUnit
{
	[TUnitName("DgdFrameFactoryUnit")]
	public partial class TDgdFrameFactory
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : Borland.Delphi.__Fields
		{
			/// <summary>
			/// Class-reference object for TDgdFrameFactory. It sets no FClassParent, so it stands
			/// as a root with no parent class link.
			/// </summary>
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TDgdFrameFactory).TypeHandle;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				// Forces TDgdFrameFactory's static constructor to run once this class reference
				// exists, so static setup sees a ready __Instance.
				RuntimeHelpers.RunClassConstructor(typeof(TDgdFrameFactory).TypeHandle);
			}
			/// <summary>
			/// Takes no arguments; each call returns a new factory and holds no shared one.
			/// </summary>
			public virtual object __Create()
			{
				return new TDgdFrameFactory();
			}
		}
		internal partial class TFactory
		{
			[CLSCompliant(false), ComVisible(false)]
			public partial class __Fields : Borland.Delphi.__Fields
			{
				/// <summary>
				/// Class-reference object for the nested TFactory. It is internal, so only this
				/// namespace builds it this way.
				/// </summary>
				public __Fields()
				{
					FInstanceTypeHandle = typeof(TFactory).TypeHandle;
				}
				static __Fields()
				{
					__Instance = new __Fields();
					RuntimeHelpers.RunClassConstructor(typeof(TFactory).TypeHandle);
				}
				/// <summary>
				/// Pairs a tree-node class reference with the method that makes its frame. The pair
				/// is stored as given, so a null class or method is not rejected here.
				/// </summary>
				public virtual object __Create(TreeNodeDataUnit.TTreeNodeData.__Fields aNodeClass, TDgdFrameFactoryMethod aFactoryMethod)
				{
					return new TFactory(aNodeClass, aFactoryMethod);
				}
			}
		}
	}


	[TUnitName("DgdFrameFactoryUnit")]
	public partial class TFrameParameters
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : Borland.Delphi.__Fields
		{
			/// <summary>
			/// Class-reference object for TFrameParameters, which bundles what a frame needs to
			/// build itself.
			/// </summary>
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TFrameParameters).TypeHandle;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TFrameParameters).TypeHandle);
			}
			/// <summary>
			/// Passes the document kinds, style manager, field format manager, stream and
			/// page-break setting through in this order; the order must match the constructor.
			/// </summary>
			public virtual object __Create(TStrings aDocumentKinds, TNjXMLStyleManager aStyleManager, TNjXMLFieldFormatManager aFieldFormatManager, TDGDStream aDGDStream, TShowNoPageBreak aShowNoPageBreak)
			{
				return new TFrameParameters(aDocumentKinds, aStyleManager, aFieldFormatManager, aDGDStream, aShowNoPageBreak);
			}
		}
	}
}
