/*
 * Gives TMvIncommingBalanceModel, a TAuditFormMd, a metaobject rq. rq links to the TAuditFormMd
 * metaobject, returns a fixed form id and group, and creates the model from a navigation-tree form
 * item or from an XML model element with its file version and options.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AuditFormMdUnit;
using MvNavigationTreeUnit;
using MvModelUnit;
using PrivaRel;
using Microsoft.Win32;

namespace MvIncommingBalanceUnit
{
	#region TMvIncommingBalanceModel
	[Borland.Delphi.TUnitName("MvIncommingBalanceUnit")]
	public partial class TMvIncommingBalanceModel : TAuditFormMd
	{
		#region rq
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rq : gb
		{
			static rq()
			{
				// byo holds the metaobject before the model's static constructor is forced to run.
				byo = new rq();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvIncommingBalanceModel).TypeHandle);
			}
			public rq()
			{
				FInstanceTypeHandle = typeof(TMvIncommingBalanceModel).TypeHandle;
				FClassParent = TAuditFormMd.gb.bnh;
			}
			/// <summary>
			/// The id "Incomming balance", with its space and capital letter, is a different string
			/// from the group "incomming-balance". Code that compares against one of them will not
			/// match the other.
			/// </summary>
			public override string HardCodedFormId()
			{
				const string ___result = "Incomming balance";
				return ___result;
			}
			public override string GroupString()
			{
				const string ___result = "incomming-balance";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvIncommingBalanceModel(ItemMd);
			}
			/// <summary>
			/// Options defaults to 0 when the caller leaves it out.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvIncommingBalanceModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
