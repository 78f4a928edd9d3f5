/*
 * Provides class-reference objects for TAuditMvViewOptions and the internal TViewGui. Each keeps a
 * shared instance and a factory method. The TViewGui factory takes a frame metaclass and a
 * TAuditFormMd metaclass. Any metaclass derived from those two can be passed in, such as
 * TAuditMvView.gc or TMvFundamentalDataModel.ga.
 */
namespace AuditMvViewUnit
{
	using System;
	using System.Windows.Forms;
	using Borland.Vcl;
	using DataModelTypes;
	using System.ComponentModel;
	using StorageTypes;
	using PrintTreeUnit;
	using Borland.Delphi;
	using MvFundamentalDataUnit;
	using MvAuditStepModelsUnit;


	using SruRowAttributeUnit;
	using AuditStorageUnitList;
	using ReTypes;





	using MvNavigationTreeUnit;



	[Borland.Delphi.TUnitNameAttribute("AuditMvViewUnit")]
	public partial class TAuditMvViewOptions
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class ge : Borland.Delphi.__na21253d601aa31a4612b438b
		{

			public ge()
			{
				// Records TAuditMvViewOptions' TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TAuditMvViewOptions).TypeHandle;

			}

			static ge()
			{
				// The shared instance goes into bnk before TAuditMvViewOptions' static constructor
				// is forced.
				TAuditMvViewOptions.ge.bnk = new TAuditMvViewOptions.ge();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditMvViewOptions).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(bool ReadOnly)
			{
				// The ReadOnly flag is the only input and is passed unchanged to the options
				// constructor.
				return new TAuditMvViewOptions(ReadOnly);
			}
		}
	}

	internal partial class TViewGui
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gf : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public gf()
			{
				// Records TViewGui's TypeHandle, although TViewGui itself is internal to this
				// assembly.
				this.FInstanceTypeHandle = typeof(TViewGui).TypeHandle;
			}
			static gf()
			{
				// Sets bnl, then forces TViewGui's static constructor.
				TViewGui.gf.bnl = new TViewGui.gf();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TViewGui).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307([Borland.Delphi.TAliasTypeAttribute(typeof(TFrame.__nfdc455896f880c51fe8dffc6))]TFrame.__nfdc455896f880c51fe8dffc6 GuiType, AuditFormMdUnit.TAuditFormMd.gb AnyAuditFormMd)
			{
				// GuiType is a TFrame metaclass, so a TAuditMvView.gc instance qualifies.
				// AnyAuditFormMd is typed as gb, so TMvFundamentalDataModel.ga also qualifies
				// because it derives from gb. Both are passed to TViewGui unchanged.
				return new TViewGui(GuiType, AnyAuditFormMd);
			}
		}
	}
}
