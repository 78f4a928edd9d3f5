using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using ReportTypesUnit;

namespace PrintTreeUnit
{
	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TPrintTreeGroupManager
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gl : __na21253d601aa31a4612b438b
		{
			public gl()
			{
				FInstanceTypeHandle = typeof(TPrintTreeGroupManager).TypeHandle;
			}

			static gl()
			{
				tw = new gl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintTreeGroupManager).TypeHandle);
			}

			public virtual string GroupId()
			{
				return "";
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TPrintTreeGroupManager();
			}

		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TPrintNode : TObjectList
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gm : TObjectList.__nbc038c68219c841419d8eb42
		{
			public gm()
			{
				FInstanceTypeHandle = typeof(TPrintNode).TypeHandle;
				FClassParent = __nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
			}

			static gm()
			{
				tx = new gm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintNode).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TPrintNode();
			}

			public virtual object __n44d8890f883820620ec58307(string aCaption)
			{
				return new TPrintNode(aCaption);
			}

			public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline)
			{
				return new TPrintNode(aCaption, aIsHeadline);
			}

			public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts)
			{
				return new TPrintNode(aCaption, aIsHeadline, aNumberOfPrintOuts);
			}

			public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, [In] string aGroupId)
			{
				return new TPrintNode(aCaption, aIsHeadline, aNumberOfPrintOuts, aGroupId);
			}

			public virtual object __n44d8890f883820620ec58307(bool AOwnsObjects)
			{
				return new TPrintNode(AOwnsObjects);
			}

		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TReportGeneratorPrintTreeGroupManager : TPrintTreeGroupManager
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gn : TPrintTreeGroupManager.gl
		{
			public gn()
			{
				FInstanceTypeHandle = typeof(TReportGeneratorPrintTreeGroupManager).TypeHandle;
                FClassParent = TPrintTreeGroupManager.gl.tw;
            }

			static gn()
			{
				ty = new gn();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TReportGeneratorPrintTreeGroupManager).TypeHandle);
			}

			public override string GroupId()
			{
				return "{DCE73FFE-A4F8-4626-8F97-668F2AEF0DF3}";
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TReportGeneratorPrintTreeGroupManager();
			}
		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TPrintTreeGroupList : IDisposable
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class go : __na21253d601aa31a4612b438b
		{
			public go()
			{
				FInstanceTypeHandle = typeof(TPrintTreeGroupList).TypeHandle;
			}

			static go()
			{
				tz = new go();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintTreeGroupList).TypeHandle);
			}
			
			public virtual object __n44d8890f883820620ec58307()
			{
				return new TPrintTreeGroupList();
			}

		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TPrintTreeRoot : TPrintNode
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gp : TPrintNode.gm
		{
			public gp()
			{
				FInstanceTypeHandle = typeof(TPrintTreeRoot).TypeHandle;
				FClassParent = gm.tx;
			}

			static gp()
			{
				ua = new gp();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPrintTreeRoot).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TPrintTreeRoot();
			}
		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TStandardPrintTreeGroupManager : TPrintTreeGroupManager
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gq : TPrintTreeGroupManager.gl
		{
			public gq()
			{
				FInstanceTypeHandle = typeof(TStandardPrintTreeGroupManager).TypeHandle;
                FClassParent = TPrintTreeGroupManager.gl.tw;
            }

			static gq()
			{
				ub = new gq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TStandardPrintTreeGroupManager).TypeHandle);
			}

			public override string GroupId()
			{
				return "{57E13053-4925-4B06-98C3-31CB8A3A7E6B}";
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TStandardPrintTreeGroupManager();
			}
		}

		#endif
	}

	/// <summary>
	/// Wrapper class for unit PrintTreeUnit
	/// </summary>
	[TUnitNameAttribute("PrintTreeUnit")]
	public partial class TExternalDocPrintTreeGroupManager : TPrintTreeGroupManager
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gr : TPrintTreeGroupManager.gl
		{
			public gr()
			{
				FInstanceTypeHandle = typeof(TExternalDocPrintTreeGroupManager).TypeHandle;
                FClassParent = TPrintTreeGroupManager.gl.tw;
            }

			static gr()
			{
				uc = new gr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExternalDocPrintTreeGroupManager).TypeHandle);
			}

			public override string GroupId()
			{
				return "{c0526852-6325-489b-a60c-cbece49ca0d5}";
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TExternalDocPrintTreeGroupManager();
			}
		}

		#endif
	}
}
