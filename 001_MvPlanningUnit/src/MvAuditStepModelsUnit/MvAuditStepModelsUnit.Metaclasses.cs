/*
 * Provides class-reference objects for TWhen, TStepMd and the internal TGuiReadList. TStepMd's
 * metaclass derives from TMd's and overrides the XML factory, so models loaded through a TMd
 * reference can become steps. TWhen's factories take the owning TStepMd first, either with
 * explicit field values or with an XML element. TGuiReadList has only a parameterless factory.
 */
namespace MvAuditStepModelsUnit
{
	using MvNavigationTreeUnit;
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Delphi;
	using MvModelUnit;
	using DataModelTypes;


	[Borland.Delphi.TUnitNameAttribute("MvAuditStepModelsUnit")]
	public partial class TWhen
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class fo : Borland.Delphi.__na21253d601aa31a4612b438b
		{

			public fo()
			{
				// Records TWhen's TypeHandle; no parent metaclass is set, because fo derives
				// directly from the common base.
				this.FInstanceTypeHandle = typeof(TWhen).TypeHandle;
			}
			static fo()
			{
				// bmu holds the shared fo instance; it is set before TWhen's static constructor is
				// forced.
				TWhen.fo.bmu = new TWhen.fo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TWhen).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(TStepMd Owner, string WhenRef, string Note, string PeriodNumber, string Amount, ReTypes.TWhenStatusSet Status, string Referens, bool SpecialRisk)
			{
				// Forwards the eight arguments in order. PeriodNumber and Amount are strings here,
				// so any number conversion happens inside TWhen, not in this call.
				return new TWhen(Owner, WhenRef, Note, PeriodNumber, Amount, Status, Referens, SpecialRisk);
			}
			public virtual object __n566f5a29dca06cb94da5635f(TStepMd Owner, Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TWhen.aeq.__n31b70e07c9f9bbd8e36c504f)]TWhen.aeq a)
			{
				// The XML path also takes the owning step. This method is declared virtual rather
				// than as an override, because fo's base is not the TMd metaclass.
				return new TWhen(Owner, ModelElement, FileVersion, a);
			}

		}
	}
	[Borland.Delphi.TUnitNameAttribute("MvAuditStepModelsUnit")]
	public partial class TStepMd : MvModelUnit.TMd
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fp : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			public fp()
			{
				this.FInstanceTypeHandle = typeof(TStepMd).TypeHandle;
				// Links TStepMd's metaclass to TMd's metaclass instance, the same parent that
				// TItemMd.fl and TAuditFormMd.gb use.
				this.FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			static fp()
			{
				// Sets bmv, then forces TStepMd's static constructor.
				TStepMd.fp.bmv = new TStepMd.fp();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStepMd).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In]string Guid, [System.Runtime.InteropServices.In]string GuidRef, [System.Runtime.InteropServices.In]string Header, [System.Runtime.InteropServices.In]string Text, TActiveStages Active, string PostTypeRefs, string AuditTypeRef, string RevType, bool ShowWhenServeyExamine, bool ShowOnFR, bool ShowOnRR)
			{
				// Passes all eleven values to the TStepMd constructor in the order they arrive.
				// Guid, GuidRef, Header and Text are strings, followed by Active, then the three
				// reference strings, then the three show flags. Swapping two string arguments
				// compiles without error but stores the wrong field.
				return new TStepMd(Guid, GuidRef, Header, Text, Active, PostTypeRefs, AuditTypeRef, RevType, ShowWhenServeyExamine, ShowOnFR, ShowOnRR);
			}

			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.__nc2bddfe52801e65e35bc1261)]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				// Overrides TMd's XML factory, so loading a model element through a TMd metaclass
				// reference that holds fp produces a TStepMd.
				return new TStepMd(ModelElement, FileVersion, a);
			}
		}
	}

	internal partial class TGuiReadList
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fq : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public fq()
			{
				// Records TGuiReadList's TypeHandle; the class is internal, but its metaclass is
				// public.
				this.FInstanceTypeHandle = typeof(TGuiReadList).TypeHandle;

			}
			static fq()
			{
				TGuiReadList.fq.bmw = new TGuiReadList.fq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGuiReadList).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns a new TGuiReadList typed as object.
				return new TGuiReadList();
			}
		}
	}

}
