/*
 * Provides the class-reference object for TItemMd, derived from TMd's metaclass. It offers six
 * factories that forward to the matching TItemMd constructors: full caption-based creation with or
 * without an active-stage string, loading from XML, an id alone, an id with a caption, or no
 * arguments.
 */
namespace MvNavigationTreeUnit
{
	using System;
	using System.Runtime.InteropServices;
	using ReTypes;
	using AccountsManagerUIInterfaceUnit;
	using Borland.Vcl;
	using AccountsManagerInterfaceUnit;
	using Borland.Delphi;
	using System.Windows.Forms;
	using MvAuditStepModelsUnit;


	[Borland.Delphi.TUnitNameAttribute("MvNavigationTreeUnit")]
	public partial class TItemMd : MvModelUnit.TMd
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class fl : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			public fl()
			{
				this.FInstanceTypeHandle = typeof(TItemMd).TypeHandle;
				// Uses TMd's metaclass instance as parent, the same one used by TStepMd.fp and
				// TAuditFormMd.gb.
				this.FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			static fl()
			{
				// Stores the shared fl instance in bmr before forcing TItemMd's static
				// constructor.
				TItemMd.fl.bmr = new TItemMd.fl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TItemMd).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			{
				// Caption comes before Guid here. The attributes record IsMenu and IsDefault as
				// false, Signable as true and IsManuallyChecked as vsNotSet as defaults.
				return new TItemMd(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
			}
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Caption, [System.Runtime.InteropServices.In]string ActiveStageStr, string Guid, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsMenu, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool IsDefault, [System.Runtime.InteropServices.DefaultParameterValue(true)] bool Signable, [System.Runtime.InteropServices.DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
			{
				// Same as the previous factory, with ActiveStageStr inserted between Caption and
				// Guid. The inserted string shifts the positions, so the two forms cannot be
				// swapped by position.
				return new TItemMd(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.__nc2bddfe52801e65e35bc1261)]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				// Overrides TMd's XML factory, so a TMd metaclass reference holding fl loads a
				// TItemMd from ModelElement.
				return new TItemMd(ModelElement, FileVersion, a);
			}
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In]string Id)
			{
				// Builds an item from an identifier alone, using the single-string TItemMd
				// constructor.
				return new TItemMd(Id);
			}
			public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In]string Id, [System.Runtime.InteropServices.In]string Caption)
			{
				// Note the order: Id comes first here, whereas the caption-based factory above
				// takes Caption first and Guid second.
				return new TItemMd(Id, Caption);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Builds an item through TItemMd's parameterless constructor.
				return new TItemMd();
			}
		}
	}
}
