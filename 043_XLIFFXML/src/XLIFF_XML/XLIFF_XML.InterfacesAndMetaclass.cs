/*
 * Defines the XLIFF document model as typed XML node interfaces, plus a metaclass for each
 * implementing node class. The tree runs from the root (Version, File_) to a file element with its
 * attributes, a Header and a Body. The Header and each trans-unit hold a prop-group, the Body
 * indexes trans-units, and a prop-group indexes props. Each metaclass stores a shared Instance and
 * names its instance type and class parent. It exposes two factories: one wraps an existing DOM
 * node with its parent and owning document, and the other creates a node for a host node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi;
using System.ComponentModel;
namespace XLIFF_XML
{
	[TUnitName("XLIFF_XML")]
	[Guid("146FB639-D916-4DB2-8A3F-1035F20BCB13")]
	public interface IXMLXliffType : IXMLNode
	{
		[Browsable(false)]
		string Version
		{
			get;
			set;
		}
		/// <summary>
		/// A read-only accessor, not an indexer, so only one file element is reachable from the
		/// root through this interface.
		/// </summary>
		[Browsable(false)]
		IXMLFileType File_
		{
			get;
		}
	}
	
	[Guid("54C0BA51-1D4A-4CB3-BDA1-884E4287406E")]
	[TUnitName("XLIFF_XML")]
	public interface IXMLFileType : IXMLNode
	{
		/// <summary>
		/// Original, the source and target languages, Datatype, Tool and Ts are settable string
		/// attributes. Header and Body are read-only child accessors.
		/// </summary>
		[Browsable(false)]
		string Original
		{
			get;
			set;
		}
		[Browsable(false)]
		string Sourcelanguage
		{
			get;
			set;
		}
		[Browsable(false)]
		string Targetlanguage
		{
			get;
			set;
		}
		[Browsable(false)]
		string Datatype
		{
			get;
			set;
		}
		[Browsable(false)]
		string Tool
		{
			get;
			set;
		}
		[Browsable(false)]
		string Ts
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
	
	[Guid("6C516056-0991-4D63-B023-3EF56AAD9E2C")]
	[TUnitName("XLIFF_XML")]
	public interface IXMLHeaderType : IXMLNode
	{
		/// <summary>
		/// The header's only member is its prop-group child.
		/// </summary>
		[Browsable(false)]
		IXMLPropGroupType Propgroup
		{
			get;
		}
	}
	
	[TUnitName("XLIFF_XML")]
	[Guid("498FE00B-08B0-4898-BC60-13C156FCD67D")]
	public interface IXMLBodyType : IXMLNodeCollection, IXMLNode
	{
		/// <summary>
		/// Exposed to other .NET languages as an indexed property named Transunit. Add and Insert
		/// return the typed trans-unit so callers can fill it in directly.
		/// </summary>
		[IndexerName("Transunit")]
		[Browsable(false)]
		IXMLTransUnitType this[int Index]
		{
			get;
		}
		IXMLTransUnitType Add();
		IXMLTransUnitType Insert([In] int Index);
	}
	
	[TUnitName("XLIFF_XML")]
	[Guid("B5D63950-5835-4120-B004-C18A5D4CCACB")]
	public interface IXMLTransUnitType : IXMLNode
	{
		/// <summary>
		/// Id, Resname, Source and Target are read and written as strings. Propgroup is a read-only
		/// child accessor.
		/// </summary>
		[Browsable(false)]
		string Id
		{
			get;
			set;
		}
		[Browsable(false)]
		string Resname
		{
			get;
			set;
		}
		[Browsable(false)]
		string Source
		{
			get;
			set;
		}
		[Browsable(false)]
		IXMLPropGroupType Propgroup
		{
			get;
		}
		[Browsable(false)]
		string Target
		{
			get;
			set;
		}
	}
	
	/// <summary>
	/// A prop-group is both a named node and a collection. Name is its own string value, while the
	/// indexer, Add and Insert work on its Prop children.
	/// </summary>
	[Guid("FE33A9C0-B337-419B-88B7-7510EB5A04D7")]
	[TUnitName("XLIFF_XML")]
	public interface IXMLPropGroupType : IXMLNodeCollection, IXMLNode
	{
		[Browsable(false)]
		string Name
		{
			get;
			set;
		}
		[IndexerName("Prop")]
		[Browsable(false)]
		IXMLPropType this[int Index]
		{
			get;
		}
		IXMLPropType Add();
		IXMLPropType Insert([In] int Index);
	}
	
	[TUnitName("XLIFF_XML")]
	[Guid("5F0857E1-08CD-41BB-97A9-557F09B70D81")]
	public interface IXMLPropType : IXMLNode
	{
		/// <summary>
		/// Proptype is the prop's only settable string.
		/// </summary>
		[Browsable(false)]
		string Proptype
		{
			get;
			set;
		}
	}
	
	[TUnitName("XLIFF_XML")]
	public partial class TXMLXliffType : TXMLNode, IXMLXliffType, IXMLNode
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLXliffType : TXMLNode.__n17bedd6b75175d1b5022f6ee
		{
			
			
			/// <summary>
			/// Assigns the shared Instance first and then forces TXMLXliffType's class constructor,
			/// so Instance is set by the time that constructor runs.
			/// </summary>
			static MetaTXMLXliffType()
			{
				Instance = new TXMLXliffType.MetaTXMLXliffType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLXliffType).TypeHandle);
			}
			
			/// <summary>
			/// FInstanceTypeHandle names the class this metaclass creates. FClassParent is taken
			/// from a static field of the base node metaclass.
			/// </summary>
			public MetaTXMLXliffType()
			{
				FInstanceTypeHandle = typeof(TXMLXliffType).TypeHandle;
				FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Wraps an existing DOM node as a TXMLXliffType, passing its parent node and owning
			/// document to the constructor. The result is returned as object.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLXliffType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Creates a TXMLXliffType for HostNode. AutoNodeType defaults to its Default member
			/// for callers that honor the recorded default value.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLXliffType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}

	[TUnitName("XLIFF_XML")]
	public partial class TXMLFileType : TXMLNode, IXMLFileType, IXMLNode
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLFileType : TXMLNode.__n17bedd6b75175d1b5022f6ee
		{
			
			
			/// <summary>
			/// Same setup as the root metaclass, for TXMLFileType.
			/// </summary>
			static MetaTXMLFileType()
			{
				Instance = new TXMLFileType.MetaTXMLFileType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLFileType).TypeHandle);
			}
			
			public MetaTXMLFileType()
			{
				FInstanceTypeHandle = typeof(TXMLFileType).TypeHandle;
				// The file node's class parent is the plain node metaclass, not the collection
				// one.
				FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Returns a TXMLFileType bound to the given DOM node, parent and owner document.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLFileType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Returns a TXMLFileType created for HostNode with the given AutoNodeType.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLFileType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
	[TUnitName("XLIFF_XML")]
	public partial class TXMLHeaderType : TXMLNode, IXMLHeaderType, IXMLNode
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLHeaderType : TXMLNode.__n17bedd6b75175d1b5022f6ee
		{
			
			
			/// <summary>
			/// Sets the header metaclass's Instance before TXMLHeaderType's class constructor runs.
			/// </summary>
			static MetaTXMLHeaderType()
			{
				Instance = new TXMLHeaderType.MetaTXMLHeaderType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLHeaderType).TypeHandle);
			}
			
			public MetaTXMLHeaderType()
			{
				FInstanceTypeHandle = typeof(TXMLHeaderType).TypeHandle;
				FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Factory for header nodes bound to an existing DOM node.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLHeaderType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Factory for header nodes created for HostNode.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLHeaderType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
	[TUnitName("XLIFF_XML")]
	public partial class TXMLPropgroupType : TXMLNodeCollection, IXMLPropGroupType, IXMLNode, IXMLNodeCollection
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLPropgroupType : TXMLNodeCollection.__n571777957b6ffe8ddc66c3be
		{
			
			
			/// <summary>
			/// This metaclass derives from the collection metaclass rather than the plain node one,
			/// unlike most metaclasses here. That matches TXMLPropgroupType's TXMLNodeCollection
			/// base.
			/// </summary>
			static MetaTXMLPropgroupType()
			{
				Instance = new TXMLPropgroupType.MetaTXMLPropgroupType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLPropgroupType).TypeHandle);
			}
			
			public MetaTXMLPropgroupType()
			{
				FInstanceTypeHandle = typeof(TXMLPropgroupType).TypeHandle;
				// The class parent comes from the collection metaclass's static field, so the
				// chain runs through the collection base.
				FClassParent = TXMLNodeCollection.__n571777957b6ffe8ddc66c3be.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Wraps a DOM node as a prop-group collection.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLPropgroupType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Creates a prop-group for HostNode.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLPropgroupType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
	[TUnitName("XLIFF_XML")]
	public partial class TXMLPropType : TXMLNode, IXMLPropType, IXMLNode
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLPropType : TXMLNode.__n17bedd6b75175d1b5022f6ee
		{
			
			
			/// <summary>
			/// Sets Instance for the prop metaclass, then initializes TXMLPropType.
			/// </summary>
			static MetaTXMLPropType()
			{
				Instance = new TXMLPropType.MetaTXMLPropType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLPropType).TypeHandle);
			}
			
			public MetaTXMLPropType()
			{
				FInstanceTypeHandle = typeof(TXMLPropType).TypeHandle;
				FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Factory for prop nodes bound to an existing DOM node, parent and owner document.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLPropType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Factory for prop nodes created for HostNode.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLPropType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
	[TUnitName("XLIFF_XML")]
	public partial class TXMLBodyType : TXMLNodeCollection, IXMLBodyType, IXMLNode, IXMLNodeCollection
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLBodyType : TXMLNodeCollection.__n571777957b6ffe8ddc66c3be
		{
			
			
			/// <summary>
			/// Like the prop-group metaclass, this one derives from the collection metaclass to
			/// match TXMLBodyType's base.
			/// </summary>
			static MetaTXMLBodyType()
			{
				Instance = new TXMLBodyType.MetaTXMLBodyType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLBodyType).TypeHandle);
			}
			
			public MetaTXMLBodyType()
			{
				FInstanceTypeHandle = typeof(TXMLBodyType).TypeHandle;
				// The class parent is taken from the collection metaclass, not the plain node one.
				FClassParent = TXMLNodeCollection.__n571777957b6ffe8ddc66c3be.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Returns a TXMLBodyType wrapping the given DOM node.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLBodyType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Returns a TXMLBodyType created for HostNode.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLBodyType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
	[TUnitName("XLIFF_XML")]
	public partial class TXMLTransunitType : TXMLNode, IXMLTransUnitType, IXMLNode
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTXMLTransunitType : TXMLNode.__n17bedd6b75175d1b5022f6ee
		{
			
			
			/// <summary>
			/// Sets the shared trans-unit metaclass before TXMLTransunitType's class constructor
			/// runs.
			/// </summary>
			static MetaTXMLTransunitType()
			{
				Instance = new TXMLTransunitType.MetaTXMLTransunitType();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLTransunitType).TypeHandle);
			}
			
			public MetaTXMLTransunitType()
			{
				FInstanceTypeHandle = typeof(TXMLTransunitType).TypeHandle;
				// The class parent is the plain node metaclass even though a trans-unit holds a
				// prop-group child, because TXMLTransunitType derives from TXMLNode.
				FClassParent = TXMLNode.__n17bedd6b75175d1b5022f6ee.__nb235c1e93c71e7796b98d39c;
			}
			/// <summary>
			/// Returns a TXMLTransunitType wrapping the DOM node, with its parent and owner
			/// document.
			/// </summary>
			public override object __n44d8890f883820620ec58307([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
			{
				object result;
				object @as = new TXMLTransunitType(ADOMNode, AParentNode, OwnerDoc);
				result = @as;
				return result;
			}
			/// <summary>
			/// Returns a TXMLTransunitType created for HostNode with the given AutoNodeType.
			/// </summary>
			public override object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, [In] [DefaultParameterValue(__n067d0dea821bcc8cf9e4e63a.Default)] __n067d0dea821bcc8cf9e4e63a AutoNodeType)
			{
				object result;
				object @by = new TXMLTransunitType(HostNode, AutoNodeType);
				result = @by;
				return result;
			}
		}
		
	}
	
}
