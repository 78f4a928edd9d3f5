/*
 * Adds no behaviour of its own: every constructor forwards its arguments unchanged to pz.TColMd,
 * so id, caption, default value and XML loading all behave as in that base column model.
 */
using pz = global::MvModelUnit;

using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace MvAuditStepModelsUnit
{
	/// <summary>
	/// The class TGuidColMd declares a model for a guid column
	/// </summary>
	[global::Borland.Delphi.TUnitName("MvAuditStepModelsUnit")]
	public partial class TGuidColMd : pz.TColMd
	{
		/// <summary>
		/// Running the unit type's class constructor first makes unit-level setup complete before
		/// any column of this kind is created.
		/// </summary>
		static TGuidColMd()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
		}
		
		public TGuidColMd(string Id, pz.TFldMd DefaultValue) : base(Id, DefaultValue)
		{
		}
		
		public TGuidColMd(string Id, [In] string Caption, pz.TFldMd DefaultValue) : base(Id, Caption, DefaultValue)
		{
		}
		
		[global::Borland.Delphi.TIdentifier("CreateXml")]
		public TGuidColMd(IXMLNode ModelElement, string FileVersion, [In, global::System.Runtime.InteropServices.DefaultParameterValue(default(pz.TMd.__n61fe8b8c67aa6043a72eb7fa))] pz.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
		
		public TGuidColMd([In] string Id) : base(Id)
		{
		}
		
		public TGuidColMd([In] string Id, [In] string Caption) : base(Id, Caption)
		{
		}
		
		public TGuidColMd() : base()
		{
		}
	}
}
