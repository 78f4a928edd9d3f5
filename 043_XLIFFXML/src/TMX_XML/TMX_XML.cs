/*
 * Describes a TMX document as typed XML node interfaces. The root has a Version attribute, a
 * Header and a Body. The Body indexes translation units, each unit indexes its variants, and each
 * variant carries a language and a segment. TXMLTmxType backs the root interface. Its nested
 * metaclass records the parent metaclass and builds root nodes either from an existing DOM node or
 * for a host node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
namespace TMX_XML
{
	[TUnitName("TMX_XML")]
	[Guid("DC709A1D-71FB-469E-937F-784EC8F4202E")]
	public interface IXMLTmxType : IXMLNode
	{
		/// <summary>
		/// Browsable(false) hides the property from designer property grids. Every property in
		/// these TMX interfaces carries it.
		/// </summary>
		[Browsable(false)]
		string Version
		{
			get;
			set;
		}
		[Browsable(false)]
		IXMLHeaderType Header
		{
			get;
		}
		[Browsable(false)]
		IXMLBodyType Body
		{
			get;
		}
	}
	
	[TUnitName("TMX_XML")]
	[Guid("3FB3D61C-7CE8-4CC2-808B-70F894694BF2")]
	public interface IXMLBodyType : IXMLNodeCollection, IXMLNode
	{
		/// <summary>
		/// IndexerName makes the indexer visible to other .NET languages as an indexed property
		/// named Tu. Add and Insert return the typed unit so it can be filled in directly.
		/// </summary>
		[IndexerName("Tu")]
		[Browsable(false)]
		IXMLTuType this[int Index]
		{
			get;
		}
		IXMLTuType Add();
		IXMLTuType Insert([In] int Index);
	}
	
	[TUnitName("TMX_XML")]
	[Guid("00315C57-4841-46E7-8860-144DF0A05B58")]
	public interface IXMLTuvType : IXMLNode
	{
		[Browsable(false)]
		string Lang
		{
			get;
			set;
		}
		[Browsable(false)]
		string Seg
		{
			get;
			set;
		}
	}
	
	[TUnitName("TMX_XML")]
	[Guid("F317E354-2727-4031-9D6B-10D52AE543F9")]
	public interface IXMLTuType : IXMLNodeCollection, IXMLNode
	{
		[IndexerName("Tuv")]
		[Browsable(false)]
		IXMLTuvType this[int Index]
		{
			get;
		}
		IXMLTuvType Add();
		IXMLTuvType Insert([In] int Index);
	}
	
	[TUnitName("TMX_XML")]
	[Guid("62B2FAF0-4B53-4EFC-BC35-F6A855B9DA46")]
	public interface IXMLHeaderType : IXMLNode
	{
		[Browsable(false)]
		string CreationTool
		{
			get;
			set;
		}
		[Browsable(false)]
		string CreationToolVersion
		{
			get;
			set;
		}
		[Browsable(false)]
		string SegType
		{
			get;
			set;
		}
		[Browsable(false)]
		string DataType
		{
			get;
			set;
		}
		[Browsable(false)]
		string CreationDate
		{
			get;
			set;
		}
		[Browsable(false)]
		string AdminLang
		{
			get;
			set;
		}
		[Browsable(false)]
		string SrcLang
		{
			get;
			set;
		}
		[Browsable(false)]
		string ChangeDate
		{
			get;
			set;
		}
	}
	
	[TUnitName("TMX_XML")]
	public partial class TXMLTmxType : TXMLNode, IXMLTmxType, IXMLNode
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLTmxType : TXMLNode.__n17bedd6b75175d1b5022f6ee
		{
			
			
			/// <summary>
			/// Stores the shared Instance before forcing TXMLTmxType's class constructor, so
			/// Instance is set while that constructor runs.
			/// </summary>
			static MetaTXMLTmxType()
			{
				Instance = new TXMLTmxType.MetaTXMLTmxType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLTmxType).TypeHandle);
			}
			
			public MetaTXMLTmxType()
			{
				FInstanceTypeHandle = typeof(TXMLTmxType).TypeHandle;
				// Takes the class parent from a static field of the base node metaclass, linking
				// this metaclass to its base.
				FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
			}
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLTmxType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Builds a root node for HostNode. Callers that honor the recorded default get
			/// AutoNodeType's Default member.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLTmxType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
}
