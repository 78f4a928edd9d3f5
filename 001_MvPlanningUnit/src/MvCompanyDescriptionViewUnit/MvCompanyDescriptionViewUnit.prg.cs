/*
 * Gives each model, form, frame and helper class listed here one nested companion object that
 * stands for the class itself. The companion records the outer type's handle, links to its parent
 * class's companion where a parent is set, and offers factory methods that construct the outer
 * class from the given arguments. Each companion is built once, in its own static constructor, and
 * kept in a static field. Building it reads the parent companion's field first, so the parent's
 * static constructor has already run. The static constructor then forces the outer class's own
 * static initialiser. Form-model companions also return a fixed form id or group string that needs
 * no instance.
 */
using System;
namespace MvCompanyDescriptionViewUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using AuditMvViewUnit;
	using AuditFormMdUnit;
	using MvModelUnit;
	
	[Borland.Delphi.TUnitNameAttribute("MvCompanyDescriptionViewUnit")]
	public partial class TMvCompanyDescriptionFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class iu : Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6
		{
			/// <summary>
			/// Called once, from the static constructor below. base() runs first, then the two
			/// assignments tie this object to TMvCompanyDescriptionFrame and to the companion of
			/// its frame ancestor.
			/// </summary>
			public iu() : base()
			{
				// Stores the handle of the outer frame type, not of iu, so whoever holds this
				// companion can reach the frame's runtime type without an instance.
				FInstanceTypeHandle = typeof(TMvCompanyDescriptionFrame).TypeHandle;
				// Links to the base frame's companion. Reading that static field runs its class's
				// static constructor first if it has not yet run.
				FClassParent = Borland.Vcl.TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
			}
			
			/// <summary>
			/// Runs at most once, the first time iu is used. The companion is built and stored
			/// before the frame's static constructor is forced, so it already exists when that
			/// initialiser runs.
			/// </summary>
			static iu()
			{
				bpw = new iu();
				// The runtime runs a type initialiser only once, so this call does nothing if the
				// frame's static constructor has already run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvCompanyDescriptionFrame).TypeHandle);
			}
			
			/// <summary>
			/// Factory for building the frame through its companion rather than with new. The owner
			/// component goes straight to the frame's constructor, and the Object return type lets
			/// one signature serve every frame class.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvCompanyDescriptionFrame(AOwner);
			}
		}
	}
}
namespace MvCompanyDescriptionUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using AuditFormMdUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("MvCompanyDescriptionUnit")]
	public partial class TInformationSystemCompanyDescriptionModel : TMvCompanyDescriptionModel
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class iv : TMvCompanyDescriptionModel.ie
		{
			/// <summary>
			/// Makes the information-system model's companion a child of the general
			/// company-description model's companion stored in ie.bpj.
			/// </summary>
			public iv() : base()
			{
				FInstanceTypeHandle = typeof(TInformationSystemCompanyDescriptionModel).TypeHandle;
				FClassParent = TMvCompanyDescriptionModel.ie.bpj;
			}
			
			static iv()
			{
				// Creates the single companion for TInformationSystemCompanyDescriptionModel, then
				// forces that model's static initialiser.
				bpx = new iv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInformationSystemCompanyDescriptionModel).TypeHandle);
			}
			
			/// <summary>
			/// Fixed id, identical for every call and every instance. The customer-knowledge model
			/// returns its own string through the same override, so the two models' companions
			/// differ only in this value and in the type their factories build.
			/// </summary>
			public override string HardCodedFormId()
			{
				return "information-system";
			}
			
			/// <summary>
			/// Builds a new model around the given form item metadata. ItemMd is handed on
			/// unchanged, and nothing is checked here.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
			{
				return new TInformationSystemCompanyDescriptionModel(ItemMd);
			}
			
			/// <summary>
			/// Second construction path, from an XML element and its file version. The last
			/// argument records zero as its default, and all three values go to the constructor
			/// unchanged.
			/// </summary>
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				return new TInformationSystemCompanyDescriptionModel(ModelElement, FileVersion, a);
			}
		}
		
	}
}
namespace CheckListAnswer_InfoSystBaseUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using MvModelUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("CheckListAnswer_InfoSystBaseUnit")]
	abstract public partial class TChLiAnswer_InfoSysBase
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class iw : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// Sets no FClassParent, unlike the derived companions, so this is the root of the
			/// checklist-answer chain. The Sve, Nor, Dan and Dan2 companions all point at the
			/// single instance kept in bpy.
			/// </summary>
			public iw()
			{
				FInstanceTypeHandle = typeof(TChLiAnswer_InfoSysBase).TypeHandle;
			}
			
			static iw()
			{
				// The four answer companions read this field in their constructors, so by C# rules
				// this static constructor has finished before any of them gets its parent link.
				bpy = new iw();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChLiAnswer_InfoSysBase).TypeHandle);
			}
			
			/// <summary>
			/// Returns null because TChLiAnswer_InfoSysBase is abstract and cannot be constructed.
			/// A caller of this method on the base companion gets no object back.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				return null;
			}
		}
		
	}
}
namespace CheckListAnswer_InfoSystSveUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using CheckListAnswer_InfoSystBaseUnit;
	using MvModelUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("CheckListAnswer_InfoSystSveUnit")]
	public partial class TChLiAnswer_InfoSysSve : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class ix : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw
		{
			/// <summary>
			/// Points the Sve companion at the base companion in bpy. Reading bpy first runs iw's
			/// static constructor if it has not yet run.
			/// </summary>
			public ix() : base()
			{
				FInstanceTypeHandle = typeof(TChLiAnswer_InfoSysSve).TypeHandle;
				FClassParent = CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw.bpy;
			}
			
			static ix()
			{
				// Keeps the one Sve companion and then forces TChLiAnswer_InfoSysSve's static
				// initialiser, in that order.
				bpz = new ix();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChLiAnswer_InfoSysSve).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TChLiAnswer_InfoSysSve made with its parameterless constructor. Each
			/// call yields a separate object.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				return new TChLiAnswer_InfoSysSve();
			}
		}
		
	}
}
namespace CheckListAnswer_InfoSystNorUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using CheckListAnswer_InfoSystBaseUnit;
	using MvModelUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("CheckListAnswer_InfoSystNorUnit")]
	public partial class TChLiAnswer_InfoSysNor : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class iy : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw
		{
			/// <summary>
			/// Same parent as the other answer companions: the base companion in bpy. All four sit
			/// side by side under it.
			/// </summary>
			public iy() : base()
			{
				FInstanceTypeHandle = typeof(TChLiAnswer_InfoSysNor).TypeHandle;
				FClassParent = CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw.bpy;
			}
			
			static iy()
			{
				// Keeps the one Nor companion before forcing the Nor class's static initialiser.
				bqa = new iy();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChLiAnswer_InfoSysNor).TypeHandle);
			}
			
			/// <summary>
			/// Builds a TChLiAnswer_InfoSysNor with no arguments. Any setup happens in that class's
			/// constructor.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				return new TChLiAnswer_InfoSysNor();
			}
		}
		
	}
}
namespace CheckListAnswer_InfoSystDanUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using CheckListAnswer_InfoSystBaseUnit;
	using MvModelUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("CheckListAnswer_InfoSystDanUnit")]
	public partial class TChLiAnswer_InfoSysDan : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class iz : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw
		{
			/// <summary>
			/// The Dan companion also links to bpy, so walking parents from here reaches iw in one
			/// step.
			/// </summary>
			public iz() : base()
			{
				FInstanceTypeHandle = typeof(TChLiAnswer_InfoSysDan).TypeHandle;
				FClassParent = CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw.bpy;
			}
			
			static iz()
			{
				// Stores the Dan companion, then makes sure TChLiAnswer_InfoSysDan's static
				// constructor has run.
				bqb = new iz();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChLiAnswer_InfoSysDan).TypeHandle);
			}
			
			/// <summary>
			/// Returns a fresh TChLiAnswer_InfoSysDan with no arguments.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				return new TChLiAnswer_InfoSysDan();
			}
		}
		
	}
}
namespace MvCompanyDescriptionUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using AuditFormMdUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("MvCompanyDescriptionUnit")]
	public partial class TCustomerKnowledgeDescriptionModel : TMvCompanyDescriptionModel
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class ja : TMvCompanyDescriptionModel.ie
		{
			/// <summary>
			/// The customer-knowledge model companion shares ie.bpj as its parent with the
			/// information-system model companion above.
			/// </summary>
			public ja() : base()
			{
				FInstanceTypeHandle = typeof(TCustomerKnowledgeDescriptionModel).TypeHandle;
				FClassParent = TMvCompanyDescriptionModel.ie.bpj;
			}
			
			static ja()
			{
				// Single companion for TCustomerKnowledgeDescriptionModel, created before that
				// class's static initialiser is forced.
				bqc = new ja();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomerKnowledgeDescriptionModel).TypeHandle);
			}
			
			/// <summary>
			/// Fixed id that is independent of any instance. It is the only value in this companion
			/// besides the two factories.
			/// </summary>
			public override string HardCodedFormId()
			{
				return "customer-knowledge";
			}
			
			/// <summary>
			/// Wraps the form item metadata in a new customer-knowledge model. The argument is
			/// passed on as is.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
			{
				return new TCustomerKnowledgeDescriptionModel(ItemMd);
			}
			
			/// <summary>
			/// Rebuilds the model from an XML element and file version. The trailing argument
			/// defaults to zero in metadata and is forwarded untouched.
			/// </summary>
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				return new TCustomerKnowledgeDescriptionModel(ModelElement, FileVersion, a);
			}
		}
		
	}
}
namespace CheckListAnswer_InfoSystDan2Unit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using CheckListAnswer_InfoSystBaseUnit;
	using MvModelUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("CheckListAnswer_InfoSystDan2Unit")]
	public partial class TChLiAnswer_InfoSysDan2 : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class jb : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw
		{
			/// <summary>
			/// The Dan2 companion is a fourth sibling under bpy. It does not sit under the Dan
			/// companion, because it reads bpy, not bqb.
			/// </summary>
			public jb() : base()
			{
				FInstanceTypeHandle = typeof(TChLiAnswer_InfoSysDan2).TypeHandle;
				FClassParent = CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase.iw.bpy;
			}
			
			static jb()
			{
				// Stores the Dan2 companion, then forces TChLiAnswer_InfoSysDan2's static
				// constructor.
				bqd = new jb();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChLiAnswer_InfoSysDan2).TypeHandle);
			}
			
			/// <summary>
			/// Parameterless construction of TChLiAnswer_InfoSysDan2. Each call makes a new object.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				return new TChLiAnswer_InfoSysDan2();
			}
		}
		
	}
}
namespace ControlUtilsUnit
{
	using System.ComponentModel;
	using Borland.Vcl;
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("ControlUtilsUnit")]
	public partial class TCtrlUtils
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class jc : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// No parent link is set. Like the other companions built on the shared root base here,
			/// it stands alone.
			/// </summary>
			public jc()
			{
				FInstanceTypeHandle = typeof(TCtrlUtils).TypeHandle;
			}
			
			static jc()
			{
				// Creates the one TCtrlUtils companion and then runs TCtrlUtils's static
				// initialiser.
				bqe = new jc();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCtrlUtils).TypeHandle);
			}
			
			/// <summary>
			/// TCtrlUtils is concrete, unlike the checklist base, so this factory returns a real
			/// instance rather than null.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				return new TCtrlUtils();
			}
		}
		
	}
}
namespace MvRichEditFormUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("MvRichEditFormUnit")]
	public partial class TMvRichEditForm : Borland.Vcl.TForm
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class jd : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			/// <summary>
			/// The form companion links to the companion of the plain VCL form class, so
			/// TMvRichEditForm's chain leads straight to TForm.
			/// </summary>
			public jd() : base()
			{
				FInstanceTypeHandle = typeof(TMvRichEditForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			
			static jd()
			{
				// Stored once, before TMvRichEditForm's static constructor is forced, so the
				// companion exists while that initialiser runs.
				bqf = new jd();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRichEditForm).TypeHandle);
			}
			
			/// <summary>
			/// Owner-only factory. The form is constructed with just AOwner.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TMvRichEditForm(AOwner);
			}
			
			/// <summary>
			/// Overload with a Dummy integer and a form option, both recorded with a default of
			/// zero. They are forwarded untouched, so the caller picks which constructor runs by
			/// picking this factory or the owner-only one.
			/// </summary>
			public override System.Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]  int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)]  Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
			{
				return new TMvRichEditForm(AOwner, Dummy, a);
			}
		}
		
	}
}
namespace MvRoutineDescriptionUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using AuditFormMdUnit;
	using MvAuditStepModelsUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial class TMvRoutineDescription_Model : TMvRoutineDescriptionModel
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class je : TMvRoutineDescriptionModel.jf
		{
			/// <summary>
			/// The parent is jf.bqh, the companion of the routine-description model further down.
			/// Reading it runs jf's static constructor first if needed, even though jf is declared
			/// after je.
			/// </summary>
			public je() : base()
			{
				FInstanceTypeHandle = typeof(TMvRoutineDescription_Model).TypeHandle;
				FClassParent = TMvRoutineDescriptionModel.jf.bqh;
			}
			
			static je()
			{
				// Keeps the TMvRoutineDescription_Model companion, then forces that model's static
				// initialiser.
				bqg = new je();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRoutineDescription_Model).TypeHandle);
			}
			
			/// <summary>
			/// Only the form id is overridden here. GroupString comes from jf, so this model
			/// reports "routine-description" as its group and "Routine" as its id. That id is
			/// capitalised, unlike the lowercase ids of the company-description models.
			/// </summary>
			public override string HardCodedFormId()
			{
				return "Routine";
			}
			
			/// <summary>
			/// Builds the specific routine model from form item metadata. ItemMd is passed on
			/// unchanged.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
			{
				return new TMvRoutineDescription_Model(ItemMd);
			}
			
			/// <summary>
			/// XML path for the specific routine model. The element, the version string and the
			/// zero-default argument all reach the constructor as given.
			/// </summary>
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				return new TMvRoutineDescription_Model(ModelElement, FileVersion, a);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial class TMvRoutineDescriptionModel : AuditFormMdUnit.TAuditFormMd
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class jf : AuditFormMdUnit.TAuditFormMd.gb
		{
			/// <summary>
			/// Links the routine-description model companion to the audit-form companion in
			/// TAuditFormMd.gb.bnh. This places it one level below the general audit form.
			/// </summary>
			public jf() : base()
			{
				FInstanceTypeHandle = typeof(TMvRoutineDescriptionModel).TypeHandle;
				FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
			}
			
			static jf()
			{
				// This field is read by je's constructor, so it is filled before je's companion
				// can link to it.
				bqh = new jf();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRoutineDescriptionModel).TypeHandle);
			}
			
			/// <summary>
			/// Group string shared by this model and, through inheritance, by
			/// TMvRoutineDescription_Model.
			/// </summary>
			public override string GroupString()
			{
				return "routine-description";
			}
			
			/// <summary>
			/// Builds the base routine-description model itself, not the specific subclass, from
			/// form item metadata.
			/// </summary>
			public override System.Object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
			{
				return new TMvRoutineDescriptionModel(ItemMd);
			}
			
			/// <summary>
			/// XML construction path for the base routine-description model. The arguments are
			/// passed on as received.
			/// </summary>
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				return new TMvRoutineDescriptionModel(ModelElement, FileVersion, a);
			}
		}
		
	}
}
namespace MvAuditStepModelsUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using MvModelUnit;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("MvAuditStepModelsUnit")]
	public partial class TProcessMd : MvModelUnit.TMd
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jg : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			/// <summary>
			/// The four step-metadata companions below all link to the same TMd companion field, so
			/// they are siblings at one level.
			/// </summary>
			public jg() : base()
			{
				FInstanceTypeHandle = typeof(TProcessMd).TypeHandle;
				FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			
			static jg()
			{
				// Keeps the TProcessMd companion and then forces TProcessMd's static initialiser.
				bqi = new jg();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TProcessMd).TypeHandle);
			}
			
			/// <summary>
			/// Builds process metadata from an id, a caption and a post type reference. The In
			/// attributes only mark the strings as inputs and do not change how C# passes them.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption, [System.Runtime.InteropServices.In] string PostTypeRef)
			{
				return new TProcessMd(Id, Caption, PostTypeRef);
			}
			
			/// <summary>
			/// Rebuilds process metadata from its XML element and file version. The zero-default
			/// argument is forwarded as given.
			/// </summary>
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				return new TProcessMd(ModelElement, FileVersion, a);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("MvAuditStepModelsUnit")]
	public partial class TCtrlMd : MvModelUnit.TMd
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jh : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			public jh() : base()
			{
				FInstanceTypeHandle = typeof(TCtrlMd).TypeHandle;
				FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			
			static jh()
			{
				bqj = new jh();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCtrlMd).TypeHandle);
			}
			
			/// <summary>
			/// The seven values go to the constructor in this exact order. Two strings and several
			/// bools sit next to each other, so a swapped pair would still compile and silently mix
			/// up the fields.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Guid, [System.Runtime.InteropServices.In] string Text, bool IsOn, bool SpecialRisk, TTypeOfControl TypeOfControl, bool TestIsOn, [System.Runtime.InteropServices.In] string TestOfControl)
			{
				return new TCtrlMd(Guid, Text, IsOn, SpecialRisk, TypeOfControl, TestIsOn, TestOfControl);
			}
			
			/// <summary>
			/// XML path for control metadata, with the same three forwarded arguments as the other
			/// TMd companions.
			/// </summary>
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				return new TCtrlMd(ModelElement, FileVersion, a);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("MvAuditStepModelsUnit")]
	public partial class TWcgwMd : MvModelUnit.TMd
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class ji : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			public ji() : base()
			{
				FInstanceTypeHandle = typeof(TWcgwMd).TypeHandle;
				FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			
			static ji()
			{
				bqk = new ji();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWcgwMd).TypeHandle);
			}
			
			/// <summary>
			/// AccountClaimRefs arrives as one string and is passed on whole. Nothing here splits
			/// or checks it.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Guid, [System.Runtime.InteropServices.In] string Text, bool IsOn, bool SpecialRisk, [System.Runtime.InteropServices.In] string AccountClaimRefs)
			{
				return new TWcgwMd(Guid, Text, IsOn, SpecialRisk, AccountClaimRefs);
			}
			
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				// Rebuilds TWcgwMd from its XML element and version, as the sibling companions do.
				return new TWcgwMd(ModelElement, FileVersion, a);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("MvAuditStepModelsUnit")]
	public partial class TPostTypeMd : MvModelUnit.TMd
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public partial class jj : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			public jj() : base()
			{
				FInstanceTypeHandle = typeof(TPostTypeMd).TypeHandle;
				FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			
			static jj()
			{
				bql = new jj();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostTypeMd).TypeHandle);
			}
			
			/// <summary>
			/// Sort and Multiple are adjacent bools, so their order must match the constructor's. A
			/// swap compiles without complaint.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] string Caption, [System.Runtime.InteropServices.In] string Guid, bool Sort, bool Multiple)
			{
				return new TPostTypeMd(Id, Caption, Guid, Sort, Multiple);
			}
			
			public override System.Object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				// XML construction of post type metadata. The arguments are passed on unchanged.
				return new TPostTypeMd(ModelElement, FileVersion, a);
			}
		}
		
	}
}
namespace PostConnectionUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MvAuditStepModelsUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	using MvRoutineDescriptionUnit;
	
	[Borland.Delphi.TUnitNameAttribute("PostConnectionUnit")]
	public partial class TFormMemoList : IFormMemoList, System.IDisposable
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jk : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// No parent link. TFormMemoList implements IDisposable, so each object this
			/// companion's factory returns must be disposed by whoever takes it.
			/// </summary>
			public jk()
			{
				FInstanceTypeHandle = typeof(TFormMemoList).TypeHandle;
			}
			
			static jk()
			{
				bqm = new jk();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormMemoList).TypeHandle);
			}
			
			public virtual System.Object __n44d8890f883820620ec58307()
			{
				// Builds an empty TFormMemoList with its parameterless constructor.
				return new TFormMemoList();
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("PostConnectionUnit")]
	public partial class TFormMemo
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jl : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public jl()
			{
				FInstanceTypeHandle = typeof(TFormMemo).TypeHandle;
			}
			
			static jl()
			{
				bqn = new jl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormMemo).TypeHandle);
			}
			
			/// <summary>
			/// Makes a TFormMemo from a form caption and its memo text. Both strings are handed on
			/// unchanged.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string FormCaption, [System.Runtime.InteropServices.In] string Memo)
			{
				return new TFormMemo(FormCaption, Memo);
			}
		}
		
	}
}
namespace MvRoutineDescriptionUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial class TPostSum
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jm : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public jm()
			{
				FInstanceTypeHandle = typeof(TPostSum).TypeHandle;
			}
			
			static jm()
			{
				bqo = new jm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPostSum).TypeHandle);
			}
			
			/// <summary>
			/// Pairs a post and a text with an amount passed as a double, then returns the new
			/// TPostSum.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Post, [System.Runtime.InteropServices.In] string Text, double Sum)
			{
				return new TPostSum(Post, Text, Sum);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("MvRoutineDescriptionUnit")]
	public partial class TApplicationManager : IApplicationProcessList, System.IDisposable
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jn : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public jn()
			{
				FInstanceTypeHandle = typeof(TApplicationManager).TypeHandle;
			}
			
			static jn()
			{
				bqp = new jn();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TApplicationManager).TypeHandle);
			}
			
			/// <summary>
			/// Builds an application manager over the given storage unit for one process id.
			/// IsItProcess is forwarded as is, and the result is IDisposable.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [System.Runtime.InteropServices.In] string ProcessId, bool IsItProcess)
			{
				return new TApplicationManager(AppStorageUnit, ProcessId, IsItProcess);
			}
		}
		
	}
}
namespace ApplicationsConnectedToProcessFormUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MvModelUnit;
	using MvRoutineDescriptionUnit;
	
	[Borland.Delphi.TUnitNameAttribute("ApplicationsConnectedToProcessFormUnit")]
	public partial class TApplicationToProcessEditForm : Borland.Vcl.TForm
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jo : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public jo() : base()
			{
				// Links this edit form's companion to the plain form companion, like the rich edit
				// form above.
				FInstanceTypeHandle = typeof(TApplicationToProcessEditForm).TypeHandle;
				FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}
			
			static jo()
			{
				// Keeps the TApplicationToProcessEditForm companion before forcing that form's
				// static initialiser.
				bqq = new jo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TApplicationToProcessEditForm).TypeHandle);
			}
			
			public override System.Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
			{
				return new TApplicationToProcessEditForm(AOwner);
			}
			
			/// <summary>
			/// Same three-argument form overload as the rich edit form. Dummy and the form option
			/// default to zero in metadata and are forwarded untouched.
			/// </summary>
			public override System.Object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]  int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)]  Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a)
			{
				return new TApplicationToProcessEditForm(AOwner, Dummy, a);
			}
		}
		
	}
}
namespace RiskFrameUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using MvModelUnit;
	using MvRoutineDescriptionUnit;
	
	[Borland.Delphi.TUnitNameAttribute("RiskFrameUnit")]
	public partial class TFormRisks : System.IDisposable
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jp : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			/// <summary>
			/// TFormRisks implements IDisposable and gets no parent link.
			/// </summary>
			public jp()
			{
				FInstanceTypeHandle = typeof(TFormRisks).TypeHandle;
			}
			
			static jp()
			{
				bqr = new jp();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormRisks).TypeHandle);
			}
			
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption)
			{
				// Creates a TFormRisks from a caption, and nothing else.
				return new TFormRisks(Caption);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("RiskFrameUnit")]
	public partial class TRiskObj
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jq : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public jq()
			{
				// Root companion of the risk chain. The inherent and control risk companions both
				// read bqs as their parent.
				FInstanceTypeHandle = typeof(TRiskObj).TypeHandle;
			}
			
			static jq()
			{
				bqs = new jq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRiskObj).TypeHandle);
			}
			
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string TypeOfRisk, [System.Runtime.InteropServices.In] string RiskNote)
			{
				// Builds a plain TRiskObj from a risk type and a note.
				return new TRiskObj(TypeOfRisk, RiskNote);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("RiskFrameUnit")]
	public partial class TInherentRiskObj : TRiskObj
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jr : TRiskObj.jq
		{
			public jr() : base()
			{
				FInstanceTypeHandle = typeof(TInherentRiskObj).TypeHandle;
				// Links the inherent risk companion to the TRiskObj companion in bqs. Reading it
				// runs jq's static constructor first if needed.
				FClassParent = TRiskObj.jq.bqs;
			}
			
			static jr()
			{
				bqt = new jr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInherentRiskObj).TypeHandle);
			}
			
			/// <summary>
			/// Takes four values, the note, the special-risk flag and two connection strings,
			/// unlike the two-string factory on the risk base. All four are passed through in
			/// order.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Note, bool SpecialRisk, [System.Runtime.InteropServices.In] string PostConnections, [System.Runtime.InteropServices.In] string AccountClaimConnections)
			{
				return new TInherentRiskObj(Note, SpecialRisk, PostConnections, AccountClaimConnections);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("RiskFrameUnit")]
	public partial class TControlRiskObj : TRiskObj
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class js : TRiskObj.jq
		{
			public js() : base()
			{
				FInstanceTypeHandle = typeof(TControlRiskObj).TypeHandle;
				// The control risk companion shares bqs as its parent with the inherent risk
				// companion, so the two are siblings.
				FClassParent = TRiskObj.jq.bqs;
			}
			
			static js()
			{
				bqu = new js();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlRiskObj).TypeHandle);
			}
			
			public virtual System.Object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string TypeOfRisk, [System.Runtime.InteropServices.In] string RiskNote)
			{
				// Builds a TControlRiskObj from the same two strings the base risk factory takes.
				return new TControlRiskObj(TypeOfRisk, RiskNote);
			}
		}
		
	}
	
	[Borland.Delphi.TUnitNameAttribute("RiskFrameUnit")]
	public partial class TFormRiskList : IFormRiskList, System.IDisposable
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class jt : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public jt()
			{
				// The risk list companion has no parent link. Its class implements IFormRiskList
				// and IDisposable.
				FInstanceTypeHandle = typeof(TFormRiskList).TypeHandle;
			}
			
			static jt()
			{
				bqv = new jt();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormRiskList).TypeHandle);
			}
			
			/// <summary>
			/// Parameterless factory under a different method name from the other companions'
			/// factories. It returns a new, empty TFormRiskList.
			/// </summary>
			public virtual System.Object __n1049ec8bca7661586f504ffd()
			{
				return new TFormRiskList();
			}
		}
		
	}
}
namespace AccountClaimConnectionUnit
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Cyvevia.Utils.Exchange;
	
	[Borland.Delphi.TUnitNameAttribute("AccountClaimConnectionUnit")]
	public partial class TAccountClaimConnection
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		new public partial class ju : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public ju()
			{
				// Stand-alone companion for TAccountClaimConnection, with no parent link.
				FInstanceTypeHandle = typeof(TAccountClaimConnection).TypeHandle;
			}
			
			static ju()
			{
				bqw = new ju();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountClaimConnection).TypeHandle);
			}
			
			/// <summary>
			/// Passes the storage unit, the owning TAccountClaimConnections, an id, a short and a
			/// full name, and the initial Checked state to the constructor, in that order. Short
			/// and full name are adjacent strings, so swapping them would still compile.
			/// </summary>
			public virtual System.Object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TAccountClaimConnections Owner, string Id, string ShortName, string Name, bool Checked)
			{
				return new TAccountClaimConnection(AppStorageUnit, Owner, Id, ShortName, Name, Checked);
			}
		}
		
	}
}
