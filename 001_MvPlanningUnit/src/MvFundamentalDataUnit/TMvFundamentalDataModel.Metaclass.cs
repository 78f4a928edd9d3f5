/*
 * Provides the class-reference object for TMvFundamentalDataModel. Its metaclass ga derives from
 * TAuditFormMd.gb and overrides both form factories and the two identifier methods. gb's versions
 * of those two methods throw, so this override is what lets fundamental data forms work.
 */
namespace MvFundamentalDataUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using StorageTypes;
	using Borland.Delphi;
	using AccountsManagerUnit;

	using MvNavigationTreeUnit;





	[Borland.Delphi.TUnitNameAttribute("MvFundamentalDataUnit")]
	public partial class TMvFundamentalDataModel : AuditFormMdUnit.TAuditFormMd
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class ga : AuditFormMdUnit.TAuditFormMd.gb
		{
			public ga()
			{
				this.FInstanceTypeHandle = typeof(TMvFundamentalDataModel).TypeHandle;
				// Chains to the shared TAuditFormMd metaclass, giving the parent path ga, then
				// gb.bnh, then TMd's metaclass instance.
				this.FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
			}
			static ga()
			{
				// Sets bng, then forces TMvFundamentalDataModel's static constructor.
				TMvFundamentalDataModel.ga.bng = new TMvFundamentalDataModel.ga();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvFundamentalDataModel).TypeHandle);
			}
			public override string GroupString()
			{
				// Overrides gb's throwing default; the literal returned here is the group key for
				// this form type.
				return "fundamentaldata";
			}
			public override string HardCodedFormId()
			{
				// Also replaces a throwing default. This id, "fundamental data", contains a space,
				// while GroupString's value "fundamentaldata" does not, so the two are not
				// interchangeable.
				return "fundamental data";
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				// Overrides gb's item factory, so code holding a gb reference that contains ga
				// builds this subclass from the form item.
				return new TMvFundamentalDataModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.__nc2bddfe52801e65e35bc1261)]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				// Overrides the XML factory in the same way, producing a TMvFundamentalDataModel
				// from the model element.
				return new TMvFundamentalDataModel(ModelElement, FileVersion, a);
			}

		}
	}
}
