/*
 * Attaches to TMvAptaTestModel, a TAuditFormMd, a metaobject rm that links to the TAuditFormMd
 * metaobject and reports fixed group and form id strings. It creates models either from a
 * navigation-tree form item or from an XML model element with its file version.
 */
using System;
using Borland.Delphi;
using MvModelUnit;
using MvNavigationTreeUnit;
using AuditFormMdUnit;

namespace MvAptaTestUnit
{
	#region TMvAptaTestModel
	[Borland.Delphi.TUnitName("MvAptaTestUnit")]
	public partial class TMvAptaTestModel : TAuditFormMd
	{
		#region rm
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class rm : gb
		{
			static rm()
			{
				byk = new rm();
				// byk is set before the model's static constructor is forced to run, so that
				// static setup can already reach this metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAptaTestModel).TypeHandle);
			}
			public rm()
			{
				FInstanceTypeHandle = typeof(TMvAptaTestModel).TypeHandle;
				FClassParent = TAuditFormMd.gb.bnh;
			}
			/// <summary>
			/// This group string is the same one the diagram analysis metaobject returns, so both
			/// models report the same group.
			/// </summary>
			public override string GroupString()
			{
				const string ___result = "company-description";
				return ___result;
			}
			public override string HardCodedFormId()
			{
				const string ___result = "apta-test";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvAptaTestModel(ItemMd);
			}
			/// <summary>
			/// Options defaults to 0 and is handed unchanged, with the file version, to the loading
			/// constructor.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvAptaTestModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
