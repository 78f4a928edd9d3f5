using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlPackageTypes.Units;
using XbrlPackageTypes;
using XbrlUtilsUnit;

namespace XbrlLinkbaseItemUnit
{
	/// <summary>
	/// A labelled node of a link network; arcs attached to it are collected in the order they are
	/// added.
	/// </summary>
	[TUnitName("XbrlLinkbaseItemUnit")]
	public partial class TXbrlLinkbaseItem : TXbrlBaseObject, IXbrlLinkbaseItem
	{
		internal String FAddressLabel;
		internal IInterfaceList FArcList;

		internal IXbrlArc GetArcs(int Index)
		{
			return (IXbrlArc)FArcList.Get(Index);
		}


		[IndexerName("Arcs")]
		public IXbrlArc this[int Index]
		{
			get { return GetArcs(Index); }
		}

		internal int GetArcsCount()
		{
			return FArcList.GetCount();
		}


		public int ArcsCount
		{
			get { return GetArcsCount(); }
		}


		/// <summary>
		/// Orders items by label with a case-sensitive wide-string comparison.
		/// </summary>
		protected internal virtual int Compare(TXbrlLinkbaseItem Item)
		{
			return SysUtils.WideCompareStr(AddressLabel, Item.AddressLabel);
		}

		/// <summary>
		/// Builds a bare search key with only a label; the arc list is not created, so arc members
		/// must not be used on it.
		/// </summary>
		protected internal TXbrlLinkbaseItem(string aAddressLabel, [Optional, DefaultParameterValue(TSearchKeyTag.skDefault)] TSearchKeyTag Tag)
			: base()
		{
			FAddressLabel = aAddressLabel;
		}

		public enum TSearchKeyTag : byte
		{
			skDefault = 0
		} //TSearchKeyTag

		/// <summary>
		/// The arc list is created before the label check, but a missing label still throws and
		/// ends construction.
		/// </summary>
		public TXbrlLinkbaseItem(IXMLNode aNode)
			: base()
		{
			FAddressLabel = TXbrlUtils.GetAttributeStr(aNode, "label");
			FArcList = new TInterfaceList();

			if (FAddressLabel == "")
			{
				throw new Exception("TXbrlLinkbaseItem.Create: Missing xlink.label");
			}
		}

		/// <summary>
		/// Drops the item's hold on its arcs; afterwards the arc members must not be used.
		/// </summary>
		public void RemoveReferences()
		{
			FArcList = null;
		}

		/// <summary>
		/// The base item has nothing to resolve; locators override this.
		/// </summary>
		public virtual void Locate(IXbrlSchema Schema, String BasePath)
		{
		}

		public void AddArc(IXbrlArc Arc)
		{
			FArcList.Add(Arc);
		}

		protected internal object GetInstance()
		{
			return base.GetInstance();
		}


		object IXbrlLinkbaseItem.GetInstance()
		{
			return GetInstance();
		}

		public String AddressLabel
		{
			get
			{
				return FAddressLabel;
			}
		}

	} // TXbrlLinkbaseItem

} // XbrlLinkbaseItemUnit

#if XBRL_UNIT_REPEAT // repeat of Units/XbrlLinkbaseItemUnit.cs
namespace XbrlLinkbaseItemUnit.Units
{
	using XbrlLinkbaseItemUnit;
	using XbrlPackageTypes.Units;
	using Borland.Vcl.Units;
	using System;

	static public class XbrlLinkbaseItemUnit
	{
	} // XbrlLinkbaseItemUnit

} // XbrlLinkbaseItemUnit.Units
#endif
