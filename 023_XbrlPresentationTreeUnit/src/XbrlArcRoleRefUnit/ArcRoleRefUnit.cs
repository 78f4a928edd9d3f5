using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using XbrlPackageTypes.Units;
using XbrlPackageTypes;
using XbrlUtilsUnit;

namespace XbrlArcRoleRefUnit
{
	/// <summary>
	/// Owns the arc-role references read from a file; the object list frees them when the list is
	/// disposed.
	/// </summary>
	[TUnitName("XbrlArcRoleRefUnit")]
	public class TXbrlArcRoleRefList : IDisposable
	{
		public TXbrlArcRoleRefList()
			: base()
		{
			FList = new TObjectList();
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				FList.Free();
				this.Disposed_ = true;
			}
		}

		internal TObjectList FList;
		protected internal bool Disposed_;

		/// <summary>
		/// Each node becomes a new reference in document order; duplicates are kept.
		/// </summary>
		public void Add(IXMLNode aNode)
		{
			TXbrlArcRoleRef aRef = new TXbrlArcRoleRef(aNode);
			FList.Add(aRef);
		}

		/// <summary>
		/// Hands every reference to the callback in the order they were added.
		/// </summary>
		public void IterateAll(TXbrlIterateCallbacks IterateCallbacks)
		{
			int i = default(int);
			for (int _j = 0; _j <= FList.Count - 1; _j++)
			{
				i = _j;
				IterateCallbacks.HandleArcRoleRef((TXbrlArcRoleRef)FList[i]);
			}
		}



	} // TXbrlArcRoleRefList

	[TUnitName("XbrlArcRoleRefUnit")]
	public class TXbrlArcRoleRef : TXbrlBaseObject, IXbrlArcRoleRef
	{


		internal String FHRef;
		internal String FURI;

		/// <summary>
		/// Only reads the href and arcroleURI attributes; missing ones are not checked here.
		/// </summary>
		public TXbrlArcRoleRef(IXMLNode aNode)
			: base()
		{
			FHRef = TXbrlUtils.GetAttributeStr(aNode, "href");
			FURI = TXbrlUtils.GetAttributeStr(aNode, "arcroleURI");
		}

		protected internal object GetInstance()
		{
			return base.GetInstance();
		}


		object IXbrlArcRoleRef.GetInstance()
		{
			return GetInstance();
		}

		public String HRef
		{
			get
			{
				return FHRef;
			}
		}

		public String URI
		{
			get
			{
				return FURI;
			}
		}

	} // TXbrlArcRoleRef

} // XbrlArcRoleRefUnit

#if XBRL_UNIT_REPEAT // repeat of Borland/Vcl/Units/Types.cs
namespace XbrlArcRoleRefUnit.Units
{
	using XbrlArcRoleRefUnit;
	using XbrlPackageTypes.Units;
	using Borland.Vcl.Units;
	using System;

	static public class XbrlArcRoleRefUnit
	{
	} // XbrlArcRoleRefUnit

} // XbrlArcRoleRefUnit.Units
#endif
