using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using XbrlPackageTypes.Units;
using XbrlPackageTypes;
using System.Windows.Forms;
using XbrlLinkbaseItemUnit;
using XbrlUtilsUnit;

namespace XbrlLocatorUnit
{
	[TUnitName("XbrlLocatorUnit")]
	public partial class TXbrlLocator : TXbrlLinkbaseItem
	{
		/// <summary>
		/// Builds a bare search key holding only a reference; it has an empty label and no arc
		/// list.
		/// </summary>
		public TXbrlLocator(string aReference, [Optional, DefaultParameterValue(TLocatorSearchKeyTag.lskDefault)] TLocatorSearchKeyTag Tag)
			: base("", TXbrlLinkbaseItem.TSearchKeyTag.skDefault)
		{
			FReference = aReference;
		}

		public enum TLocatorSearchKeyTag : byte
		{
			lskDefault = 0
		} //TLocatorSearchKeyTag

		/// <summary>
		/// A locator must carry an href as well as the label the base constructor already requires.
		/// </summary>
		public TXbrlLocator(IXMLNode aNode)
			: base(aNode)
		{
			FHref = TXbrlUtils.GetAttributeStr(aNode, "href");
			if (FHref == "")
			{
				throw new Exception("TXbrlLocator.Create: Missing xlink:href");
			}
		}

		internal String FHref;
		internal String FFullPath;
		internal String FId;
		internal String FReference;

		/// <summary>
		/// Resolves the href to a full path and id, and sets the reference to "path:id", e.g.
		/// "C:\t\a.xsd" and "x1" give "C:\t\a.xsd:x1".
		/// </summary>
		public override void Locate(IXbrlSchema Schema, String BasePath)
		{
			String aElementName = default(String);
			String aId = default(String);
			TXbrlUtils.SplitXPath(FHref, out aElementName, out aId);

			FFullPath = TXbrlUtils.ValidateFilename(aElementName, BasePath);
			// When the file cannot be resolved, id and reference keep their previous values.
			if (FFullPath != "")
			{
				FId = aId;
				FReference = FFullPath + ":" + FId;
			}
		}

		public String FullPath
		{
			get
			{
				return FFullPath;
			}
		}

		public String Id
		{
			get
			{
				return FId;
			}
		}

		public String Reference
		{
			get
			{
				return FReference;
			}
		}

	} // TXbrlLocator

} // XbrlLocatorUnit

#if XBRL_UNIT_REPEAT // repeat of Borland/Vcl/Units/Types.cs
namespace XbrlLocatorUnit.Units
{
	using XbrlLocatorUnit;

	static public class XbrlLocatorUnit
	{
	} // XbrlLocatorUnit

} // XbrlLocatorUnit.Units
#endif
