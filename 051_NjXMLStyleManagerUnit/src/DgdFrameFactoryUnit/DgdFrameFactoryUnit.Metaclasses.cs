/*
 * Provides class objects for the frame factory, its nested TFactory entry and the frame parameter
 * holder. TFactory's creator takes a tree-node data class object, the kind of __Fields singleton
 * the TreeNode units define, together with a TDgdFrameFactoryMethod, pairing one node class with
 * one factory method per entry. TFrameParameters' creator passes the document kinds, style
 * manager, field format manager, stream and page-break display setting straight to its
 * constructor. All three derive from the root Borland.Delphi __Fields, so none of them sets
 * FClassParent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;
using DocumentGeneratorTypes;
using NjXMLStyleManagerUnit;
using NjXMLFieldFormatManagerUnit;
using DGDStreamUnit;
using TreeNodeDataUnit;
using TreeNodeHeaderGroupDataUnit;
using TreeNodeFooterGroupDataUnit;
using TreeNodeGroupDataUnit;
using TreeNodeTOCDataUnit;
using TorvaVio;
using DGDStyleModelManagerUnit;
using NjXMLTabFormUnit;
using NjXMLStyleParagraphFormUnit;
using NjXMLStyleCharacterFormUnit;
using NjXMLCellStyleFormUnit;
using BookmarkActions;
using TreeNodeXMLTableDataUnit;
using TreeNodeWpToolDataUnit;
using TreeNodeTOCDataUnit;
using SelectDGDStyleFormUnit;
using DGDStyleFrameUnit;



namespace DgdFrameFactoryUnit
{
	[TUnitName("DgdFrameFactoryUnit")]
	public partial class TDgdFrameFactory
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : Borland.Delphi.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TDgdFrameFactory).TypeHandle;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TDgdFrameFactory).TypeHandle);
			}
			public virtual object __Create()
			{
				// The factory has only a parameterless creator, so no state is supplied at
				// creation time.
				return new TDgdFrameFactory();
			}
		}
		internal partial class TFactory
		{
			[CLSCompliant(false), ComVisible(false)]
			public partial class __Fields : Borland.Delphi.__Fields
			{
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
				/// aNodeClass is a class object, not a node. Pass, for example, the
				/// TTreeNodeTOCData class object rather than a TTreeNodeTOCData instance. Any
				/// tree-node __Fields deriving from TTreeNodeData.__Fields is accepted.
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
			/// Nothing is checked here; all five arguments go to the constructor unchanged and in
			/// the same order.
			/// </summary>
			public virtual object __Create(TStrings aDocumentKinds, TNjXMLStyleManager aStyleManager, TNjXMLFieldFormatManager aFieldFormatManager, TDGDStream aDGDStream, TShowNoPageBreak aShowNoPageBreak)
			{
				return new TFrameParameters(aDocumentKinds, aStyleManager, aFieldFormatManager, aDGDStream, aShowNoPageBreak);
			}
		}
	}
}
