/*
 * A years model built on TIndLstMd. Each of its four constructors only passes its arguments to the
 * matching base constructor: by id, by id and caption, from an XML node and file version, or with
 * none.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using Borland.Vcl.Units;
using KeyRatioEngineModelUnit;
using KeyRatioResourceStrings;
using KeyRatioUtilityClassesUnit;

namespace KeyRatioEngineModelUnit
{
	public partial class TKeyRatioYearsModel : TIndLstMd
	{
		public TKeyRatioYearsModel([In] string Id) : base(Id)
		{
		}
		
		public TKeyRatioYearsModel([In] string Id, [In] string Caption) : base(Id, Caption)
		{
		}
		
		[TIdentifier("CreateXml")]
		public TKeyRatioYearsModel(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa aCreateKind = default(TMd.__n61fe8b8c67aa6043a72eb7fa)) : base(ModelElement, FileVersion, aCreateKind)
		{
		}
		
		public TKeyRatioYearsModel()
		{
		}
	}
}
