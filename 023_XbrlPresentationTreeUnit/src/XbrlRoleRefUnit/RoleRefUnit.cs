using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using XbrlPackageTypes.Units;
using XbrlPackageTypes;
using XbrlUtilsUnit;
using XbrlRoleTypeUnit;

namespace XbrlRoleRefUnit
{
	/// <summary>
	/// Owns the role references read from a file, kept in the order they were added; the object
	/// list frees them on dispose.
	/// </summary>
	[TUnitName("XbrlRoleRefUnit")]
	public class TXbrlRoleRefList : IDisposable
	{
		internal TObjectList FList;
		protected internal bool Disposed_;

		internal int GetCount()
		{
			return FList.Count;
		}


		public int Count
		{
			get { return GetCount(); }
		}

		/// <summary>
		/// The index must be in range of Count; the list does no check of its own here.
		/// </summary>
		internal TXbrlRoleRef GetItems(int Index)
		{
			return (TXbrlRoleRef)FList[Index];
		}


		[IndexerName("Items")]
		public TXbrlRoleRef this[int Index]
		{
			get { return GetItems(Index); }
		}

		public TXbrlRoleRefList()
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

		/// <summary>
		/// Each node becomes a new reference; duplicates are kept.
		/// </summary>
		public void Add(IXMLNode aNode)
		{
			TXbrlRoleRef aRef;
			aRef = new TXbrlRoleRef(aNode);
			FList.Add(aRef);
		}

		public void IterateAll(TXbrlIterateCallbacks IterateCallbacks)
		{
			int i = default(int);
			for (int _j = 0; _j <= FList.Count - 1; _j++)
			{
				i = _j;
				IterateCallbacks.HandleRoleRef((TXbrlRoleRef)FList[i]);
			}
		}



	} // TXbrlRoleRefList

	[TUnitName("XbrlRoleRefUnit")]
	public class TXbrlRoleRef : TXbrlBaseObject, IXbrlRoleRef
	{


		internal String FHRef;
		internal String FURI;
		internal TXbrlRoleType FRoleType;

		/// <summary>
		/// Only reads href and roleURI; the role type stays unset until ResolveReferences finds it.
		/// </summary>
		public TXbrlRoleRef(IXMLNode aNode)
			: base()
		{
			FHRef = TXbrlUtils.GetAttributeStr(aNode, "href");
			FURI = TXbrlUtils.GetAttributeStr(aNode, "roleURI");
		}

		/// <summary>
		/// Splits the href into file and id, resolves the file against BasePath, and links the
		/// matching role type from the schema.
		/// </summary>
		public void ResolveReferences(IXbrlSchema Schema, String BasePath)
		{
			String aFilename = default(String);
			String aId = default(String);
			TXbrlUtils.SplitXPath(FHRef, out aFilename, out aId);
			IXbrlRoleType aRoleType;
			String aLocalFilename = TXbrlUtils.ValidateFilename(aFilename, BasePath);
			// If the file cannot be resolved, nothing is linked and no error is raised; only a
			// resolved file with no matching role type throws.
			if (aLocalFilename != "")
			{
				aRoleType = Schema.FindRoleType(aLocalFilename, aId);
				if (aRoleType != null)
				{
					FRoleType = (TXbrlRoleType)(aRoleType.GetInstance());
				}
				else
				{
					throw new Exception("TXbrlRoleRef.ResolveReferences: Roletype not found. FileName: " + aFilename + ", ID:" + aId);
				}
			}
		}

		protected internal object GetInstance()
		{
			return base.GetInstance();
		}


		object IXbrlRoleRef.GetInstance()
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

		public TXbrlRoleType RoleType
		{
			get
			{
				return FRoleType;
			}
		}

	} // TXbrlRoleRef

} // XbrlRoleRefUnit

#if XBRL_UNIT_REPEAT // repeat of Borland/Vcl/Units/Types.cs
namespace XbrlRoleRefUnit.Units
{
	using XbrlRoleRefUnit;
	using XbrlPackageTypes.Units;
	using Borland.Vcl.Units;
	using System;

	static public class XbrlRoleRefUnit
	{
	} // XbrlRoleRefUnit

} // XbrlRoleRefUnit.Units
#endif
