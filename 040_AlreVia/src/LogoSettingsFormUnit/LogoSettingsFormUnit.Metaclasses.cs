using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;

namespace LogoSettingsFormUnit
{
	/// <summary>
	/// Wrapper class for unit LogoSettingsFormUnit
	/// </summary>
	[TUnitNameAttribute("LogoSettingsFormUnit")]
	public partial class TLogoVerticalPositionExtended
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gs : __na21253d601aa31a4612b438b
		{
			public gs()
			{
				FInstanceTypeHandle = typeof(TLogoVerticalPositionExtended).TypeHandle;
			}

			static gs()
			{
				ud = new gs();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLogoVerticalPositionExtended).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(TLogoVerticalPosition aLogoVerticalPosition, int aIndex)
			{
				return new TLogoVerticalPositionExtended(aLogoVerticalPosition, aIndex);
			}
		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit LogoSettingsFormUnit
	/// </summary>
	[TUnitNameAttribute("LogoSettingsFormUnit")]
	public partial class TLogoHorizontalPositionExtended
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gt : __na21253d601aa31a4612b438b
		{
			public gt()
			{
				FInstanceTypeHandle = typeof(TLogoHorizontalPositionExtended).TypeHandle;
			}

			static gt()
			{
				ue = new gt();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLogoHorizontalPositionExtended).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(TLogoHorizontalPosition aLogoHorizontalPosition, int aIndex)
			{
				return new TLogoHorizontalPositionExtended(aLogoHorizontalPosition, aIndex);
			}
		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit LogoSettingsFormUnit
	/// </summary>
	[TUnitNameAttribute("LogoSettingsFormUnit")]
	public partial class TLogoSettings
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gu : __na21253d601aa31a4612b438b
		{
			public gu()
			{
				FInstanceTypeHandle = typeof(TLogoSettings).TypeHandle;
			}

			static gu()
			{
				uf = new gu();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLogoSettings).TypeHandle);
			}


			public virtual object __n44d8890f883820620ec58307([In] string ReportRegistrySection)
			{
				return new TLogoSettings(ReportRegistrySection);
			}
		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit LogoSettingsFormUnit
	/// </summary>
	[TUnitNameAttribute("LogoSettingsFormUnit")]
	public partial class TLogoSettingsForm : TForm
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gv : TForm.__n5b1e0a34e8ae09a62a0eb5a3
		{
			public gv()
			{
				FInstanceTypeHandle = typeof(TLogoSettingsForm).TypeHandle;
				FClassParent = __n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
			}

			static gv()
			{
				ug = new gv();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLogoSettingsForm).TypeHandle);
			}


			public override object __n44d8890f883820620ec58307(Component AOwner)
			{
				return new TLogoSettingsForm(AOwner);
			}

			public override object __n031d950c2947446590b0e203(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(__n0be0df517a220723ab663310.WindowDefaultPosition)] __n0be0df517a220723ab663310 i)
			{
				return new TLogoSettingsForm(AOwner, Dummy, i);
			}

		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit LogoSettingsFormUnit
	/// </summary>
	[TUnitNameAttribute("LogoSettingsFormUnit")]
	public partial class TPrintNodeCoverPage : PrintTreeUnit.TPrintNode
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gw : PrintTreeUnit.TPrintNode.gm
		{
			public gw()
			{
				FInstanceTypeHandle = typeof(TPrintNodeCoverPage).TypeHandle;
				FClassParent = PrintTreeUnit.TPrintNode.gm.tx;
			}

			static gw()
			{
				uh = new gw();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintNodeCoverPage).TypeHandle);
			}


			public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, TLogoSettings aCoverPageLogoSettings, [DefaultParameterValue(true)] bool PrintSettingsString)
			{
				return new TPrintNodeCoverPage(aCaption, aIsHeadline, aNumberOfPrintOuts, aCoverPageLogoSettings, PrintSettingsString);
			}
		}

		#endif
	}
}
