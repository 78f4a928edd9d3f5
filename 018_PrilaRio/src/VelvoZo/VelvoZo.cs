/*
 * Defines the AkReg XML node classes through nested meta-classes. Each meta-class records its
 * instance type and parent meta-class, gives the XML tag, and builds instances for an owner. Each
 * static constructor stores a new meta-class object in its fm field and then runs the class's own
 * type constructor. Parent links are set by reading the parent's fm field, which forces the parent
 * meta-class to exist first, so the chain resolves up to MetaVelvoZoObject and then to the
 * XmlObject base. A derived meta-class constructor first runs its base constructor and then
 * overwrites both fields. Gender and status enums sit alongside.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XmlObject;

namespace VelvoZo
{
	#region Types
	
	/// <summary>
	/// Undetermined is 0, the default of an unset byte field of this type.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public enum TAkRegPersonGender : byte
	{
		Undetermined = 0,
		Male = 1,
		Female = 2
	}
	
	/// <summary>
	/// OK is 0 and the other codes run from 1 to 9; Unknown (10) is the last value.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public enum TAkRegStatus : byte
	{
		OK = 0,
		InvalidSystem = 1,
		InvalidModule = 2,
		AccessDenied = 3,
		UseExceeded = 4,
		InternalError = 5,
		NotFound = 6,
		MultipleFound = 7,
		TooManyFound = 8,
		InvalidCriteria = 9,
		Unknown = 10
	}
	#endregion
	
	#region Classes
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegBoardMemberXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegBoardMemberXml : TVelvoZoObject.MetaVelvoZoObject
		{
			/// <summary>
			/// Links this meta-class to its instance type and to the parent meta-class, the same
			/// way the class derives from TVelvoZoObject. Reading the parent's fm field runs that
			/// meta-class's static constructor, so the parent is built first.
			/// </summary>
			public MetaAkRegBoardMemberXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// MetaVelvoZoObject's constructor has already set the TVelvoZoObject type and
					// the XmlObject base parent; these two lines replace both with this class's
					// values.
					FInstanceTypeHandle = typeof(TAkRegBoardMemberXml).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegBoardMemberXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					// The fm field is set before the class's type constructor runs, so that
					// constructor can already read it.
					fmAkRegBoardMemberXml = new TAkRegBoardMemberXml.MetaAkRegBoardMemberXml();
					// Runs TAkRegBoardMemberXml's type constructor now rather than at first use,
					// so both the class and the meta-class are initialized once
					// fmAkRegBoardMemberXml can be read.
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegBoardMemberXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					// The tag is AkReg: followed by the class name without its leading T and
					// trailing Xml; for example, TAkRegBoardMemberXml gives AkReg:BoardMember.
					// Every tag here follows that rule.
					return "AkReg:BoardMember";
				}
			}
			
			/// <summary>
			/// Returns the new node typed as Object, so callers cast it;
			/// DefaultParameterValue(null) records null as AOwner's default in metadata.
			/// </summary>
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegBoardMemberXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegChairmanXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegChairmanXml : TVelvoZoObject.MetaVelvoZoObject
		{
			public MetaAkRegChairmanXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// If this named a different class, the meta-class would describe that class
					// while its factory still builds a TAkRegChairmanXml.
					FInstanceTypeHandle = typeof(TAkRegChairmanXml).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegChairmanXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegChairmanXml = new TAkRegChairmanXml.MetaAkRegChairmanXml();
					// RunClassConstructor does nothing if TAkRegChairmanXml's type constructor has
					// already run or is running on this thread.
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegChairmanXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					return "AkReg:Chairman";
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegChairmanXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegCompanyXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegCompanyXml : TVelvoZoObject.MetaVelvoZoObject
		{
			public MetaAkRegCompanyXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(TAkRegCompanyXml).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegCompanyXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegCompanyXml = new TAkRegCompanyXml.MetaAkRegCompanyXml();
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegCompanyXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					// The company tag; the owner-company and subsidiary classes give their own
					// tags and do not use this one.
					return "AkReg:Company";
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegCompanyXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegEmploeesXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegEmploeesXml : TVelvoZoObject.MetaVelvoZoObject
		{
			public MetaAkRegEmploeesXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// Like every meta-class here except the subsidiary one, this meta-class takes
					// the VelvoZoObject meta-class as its parent.
					FInstanceTypeHandle = typeof(TAkRegEmploeesXml).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegEmploeesXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegEmploeesXml = new TAkRegEmploeesXml.MetaAkRegEmploeesXml();
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegEmploeesXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					return "AkReg:Emploees";
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegEmploeesXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegKeyPersonXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegKeyPersonXml : TVelvoZoObject.MetaVelvoZoObject
		{
			public MetaAkRegKeyPersonXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(TAkRegKeyPersonXml).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegKeyPersonXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegKeyPersonXml = new TAkRegKeyPersonXml.MetaAkRegKeyPersonXml();
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegKeyPersonXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					return "AkReg:KeyPerson";
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegKeyPersonXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegOwnerCompanyXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegOwnerCompanyXml : TVelvoZoObject.MetaVelvoZoObject
		{
			public MetaAkRegOwnerCompanyXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// This meta-class is also the base and the parent of
					// MetaAkRegSubsidiaryCompanyXml, whose constructor runs this one first.
					FInstanceTypeHandle = typeof(TAkRegOwnerCompanyXml).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegOwnerCompanyXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegOwnerCompanyXml = new TAkRegOwnerCompanyXml.MetaAkRegOwnerCompanyXml();
					// Runs after fmAkRegOwnerCompanyXml is set, so when the subsidiary constructor
					// reads that field, the owner-company class is already initialized too.
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegOwnerCompanyXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					return "AkReg:OwnerCompany";
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegOwnerCompanyXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegPersonXml : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegPersonXml : TVelvoZoObject.MetaVelvoZoObject
		{
			public MetaAkRegPersonXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(TAkRegPersonXml).TypeHandle;
					// TAkRegPersonXml is not a base of the board-member, chairman or key-person
					// classes; each of those derives from TVelvoZoObject and takes the
					// VelvoZoObject meta-class as its parent.
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaAkRegPersonXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegPersonXml = new TAkRegPersonXml.MetaAkRegPersonXml();
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegPersonXml).TypeHandle);
				}
			}
			
			public override String TagName()
			{
				unchecked {
					return "AkReg:Person";
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegPersonXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TAkRegSubsidiaryCompanyXml : TAkRegOwnerCompanyXml
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegSubsidiaryCompanyXml : TAkRegOwnerCompanyXml.MetaAkRegOwnerCompanyXml
		{
			/// <summary>
			/// The parent is the owner-company meta-class, not the base one, because the class
			/// inherits TAkRegOwnerCompanyXml. The chain runs SubsidiaryCompany, OwnerCompany,
			/// VelvoZoObject, then the XmlObject base.
			/// </summary>
			public MetaAkRegSubsidiaryCompanyXml()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// The base MetaAkRegOwnerCompanyXml() constructor has already set the
					// owner-company type and the VelvoZoObject parent; both are replaced here.
					FInstanceTypeHandle = typeof(TAkRegSubsidiaryCompanyXml).TypeHandle;
					FClassParent = TAkRegOwnerCompanyXml.MetaAkRegOwnerCompanyXml.fmAkRegOwnerCompanyXml;
				}
			}
			
			static MetaAkRegSubsidiaryCompanyXml()
			{
				// Initialization code for class's meta-class
				unchecked {
					// Creating this object calls the base constructor, which runs the
					// owner-company meta-class's static constructor if it has not run yet, so
					// fmAkRegOwnerCompanyXml is set before this constructor reads it.
					fmAkRegSubsidiaryCompanyXml = new TAkRegSubsidiaryCompanyXml.MetaAkRegSubsidiaryCompanyXml();
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegSubsidiaryCompanyXml).TypeHandle);
				}
			}
			
			/// <summary>
			/// Without this override the inherited owner-company tag would be used, and
			/// subsidiaries would be written as AkReg:OwnerCompany.
			/// </summary>
			public override String TagName()
			{
				unchecked {
					return "AkReg:SubsidiaryCompany";
				}
			}
			
			/// <summary>
			/// This method is also overridden; the inherited factory would build a
			/// TAkRegOwnerCompanyXml instead of a subsidiary.
			/// </summary>
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TAkRegSubsidiaryCompanyXml(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TVelvoZo : TVelvoZoObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaVelvoZo : TVelvoZoObject.MetaVelvoZoObject
		{
			/// <summary>
			/// Neither this class nor MetaVelvoZoObject overrides TagName, so the tag comes from
			/// the XmlObject base meta-class.
			/// </summary>
			public MetaVelvoZo()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// Both fields replace the ones MetaVelvoZoObject's constructor set, which
					// moves the parent from the XmlObject base to the VelvoZoObject meta-class.
					FInstanceTypeHandle = typeof(TVelvoZo).TypeHandle;
					FClassParent = TVelvoZoObject.MetaVelvoZoObject.fmVelvoZoObject;
				}
			}
			
			static MetaVelvoZo()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmVelvoZo = new TVelvoZo.MetaVelvoZo();
					RuntimeHelpers.RunClassConstructor(typeof(TVelvoZo).TypeHandle);
				}
			}
			
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TVelvoZo(AOwner);
				}
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("VelvoZo")]
	public partial class TVelvoZoObject : TXmlObject
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaVelvoZoObject : TXmlObject.__na9547078b6e7f0aadd418a4a
		{
			public MetaVelvoZoObject()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					FInstanceTypeHandle = typeof(TVelvoZoObject).TypeHandle;
					// The chain ends here: the parent is a static field of the XmlObject base
					// meta-class, not a VelvoZo meta-class.
					FClassParent = TXmlObject.__na9547078b6e7f0aadd418a4a.__nb235c1e93c71e7796b98d39c;
				}
			}
			
			/// <summary>
			/// Every other meta-class here reads fmVelvoZoObject in its constructor, which makes
			/// this one run first.
			/// </summary>
			static MetaVelvoZoObject()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmVelvoZoObject = new TVelvoZoObject.MetaVelvoZoObject();
					RuntimeHelpers.RunClassConstructor(typeof(TVelvoZoObject).TypeHandle);
				}
			}
			
			/// <summary>
			/// Each meta-class here overrides this method, so the meta-class object that is chosen
			/// decides the concrete node type that is built.
			/// </summary>
			public override Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.DefaultParameterValue(null)] TXmlObject AOwner)
			{
				unchecked {
					return new TVelvoZoObject(AOwner);
				}
			}
		}
	}
	#endregion
}
