/*
 * Builds a presentation tree over a loaded taxonomy and keeps its captions in one language.
 * TXbrlPresentationTree.Load clears the tree and walks every schema's linkbases of one kind. It
 * gathers linkbase contents that share a role definition under one top-level row, then sorts by
 * order. TPresentationRow is the node for one element, and its caption is a label looked up in its
 * schema for the tree's current Language. Changing Language therefore rebuilds every row's
 * caption. Rows read that setting through RowManager, so a TPresentationRow must be owned by a
 * TXbrlPresentationTree.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RowUnit;
using XbrlElementUnit;
using XbrlLinkbaseContentUnit;
using XbrlLinkbaseUnit;
using XbrlPackageTypes;
using XbrlSchemaUnit;
using XbrlTaxonomyUnit;

namespace XbrlPresentationTreeUnit
{
	[TUnitName("XbrlPresentationTreeUnit")]
	public class TPresentationRow : TPresentationBaseRow
	{
		internal IXbrlSchema FSchema;
		
		internal TXbrlElement FElement;
		
		internal string FFullPath;
		
		protected internal override void UpdateCaption()
		{
			base.UpdateCaption();
			// The label is looked up by the row's full path and element Id in the tree's language,
			// and a failed lookup leaves an empty caption.
			if (!FSchema.FindLabel(FFullPath, FElement.Id, ((TXbrlPresentationTree)RowManager).Language, out FCaption))
			{
				FCaption = "";
			}
		}
		
		public TPresentationRow(TRowManager aRowManager, [In] IXbrlSchema aSchema, [In] IXbrlElement aElement, double aOrder, [In] string aFullPath)
		: base(aRowManager)
		{
			// The concrete element object behind the interface is stored, not the interface
			// itself.
			FElement = ((TXbrlElement)(aElement.GetInstance()));
			FFullPath = aFullPath;
			FSchema = aSchema;
			FOrder = aOrder;
			// Runs last, because it reads FSchema, FFullPath and FElement.
			UpdateCaption();
		}
		
		public override string GetInfo()
		{
			TStringList I = new TStringList();
			I.Add("Element:");
			I.Add(" Id:" + FElement.Id);
			I.Add(" Name:" + FElement.Name);
			I.Add(" RefName:" + FElement.GetRefName());
			// Booleans print as 1 or 0; an abstract, non-nillable element gives " Abstract:1" and
			// " Nillable:0".
			I.Add(" Abstract:" + SysUtils.IntToStr(FElement.Abstract ? 1 : 0));
			I.Add(" Nillable:" + SysUtils.IntToStr(FElement.Nillable ? 1 : 0));
			I.Add(" Type:" + FElement._Type);
			GetArcInfo(I);
			// Text is read before the list is freed, and holds one line per entry, arc data last.
			string result = I.Text;
			I.Free();
			return result;
		}
		
		[Browsable(false)]
		public IXbrlSchema Schema
		{
			get
			{
				return this.FSchema;
			}
		}
		
		[Browsable(false)]
		public TXbrlElement Element
		{
			get
			{
				return this.FElement;
			}
		}
		
		static TPresentationRow()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlPresentationTreeUnit).TypeHandle);
		}
	}

	[TUnitName("XbrlPresentationTreeUnit")]
	public class TXbrlPresentationTree : TRowManager
	{
		internal TXbrlTaxonomy FTaxonomy;
		
		internal TPresentationBaseRow FCurrentRow;
		
		internal string FLanguage;
		
		internal TXbrlLinkbaseKind FLinkbaseKind;
		
		internal void SetLanguage([In] string Value)
		{
			TPresentationBaseRow aRow = null;
			// Null and empty count as equal, so going from null to "" refreshes nothing. Otherwise
			// every row returned by GetNextRow, starting from null, has its caption rebuilt.
			if ((FLanguage ?? "") != (Value ?? ""))
			{
				FLanguage = Value;
				aRow = ((TPresentationBaseRow)GetNextRow(null));
				if (aRow != null)
				{
					do
					{
						aRow.UpdateCaption();
						aRow = ((TPresentationBaseRow)GetNextRow(aRow));
					}
					while (aRow != null);
				}
			}
		}
		
		internal TLinkbaseContentRow FindLinkbaseContentRow(TXbrlLinkbaseContent LinkbaseContent)
		{
			TLinkbaseContentRow result = null;
			// A content without a RoleType never matches, so Load gives each such content its own
			// row.
			if (LinkbaseContent.RoleType != null)
			{
				int Count = Root.ChildCount;
				for (int I = 0; I < Count; I++)
				{
					if (Root.get_Children(I) is TLinkbaseContentRow)
					{
						// Only direct children of Root are compared, by role-type definition text
						// with null read as empty, and the first match wins.
						if ((((TLinkbaseContentRow)Root.get_Children(I)).FRoleType.GetDefinition() ?? "") == (LinkbaseContent.RoleType.GetDefinition() ?? ""))
						{
							result = ((TLinkbaseContentRow)Root.get_Children(I));
							break;
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// The root is a plain base row, not a TPresentationRow, so an upward search from a
		/// top-level row ends at null.
		/// </summary>
		protected internal override TRow CreateRoot()
		{
			return new TPresentationBaseRow(this);
		}
		
		protected internal override void RowChanged(TRowCommand Command, TRow aRow)
		{
			base.RowChanged(Command, aRow);
		}
		
		public TXbrlPresentationTree()
		: base()
		{
		}
		
		public override void Destroy()
		{
			// Guarded by Disposed_, so a second call does nothing.
			if (!Disposed_)
			{
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void Load(TXbrlTaxonomy aTaxonomy, TXbrlLinkbaseKind aLinkbaseKind)
		{
			TLinkbaseContentRow aRow = null;
			TXbrlLinkbaseContent aLinkbaseContent = null;
			TXbrlLinkbase aLinkbase = null;
			TXbrlSchema aSchema = null;
			// Drops any earlier tree, so Load can run again with another taxonomy or kind.
			DeleteRoot();
			FLinkbaseKind = aLinkbaseKind;
			FTaxonomy = aTaxonomy;
			int SchemaCount = FTaxonomy.SchemaList.Count;
			for (int L = 0; L < SchemaCount; L++)
			{
				aSchema = FTaxonomy.SchemaList[L];
				int LinkbaseCount = aSchema.LinkbaseList.Count;
				for (int N = 0; N < LinkbaseCount; N++)
				{
					aLinkbase = aSchema.LinkbaseList[N];
					if (aLinkbase.Kind == FLinkbaseKind)
					{
						int ContentCount = aLinkbase.LinkbaseContents.Count;
						for (int M = 0; M < ContentCount; M++)
						{
							aLinkbaseContent = aLinkbase.LinkbaseContents[M];
							aRow = FindLinkbaseContentRow(aLinkbaseContent);
							if (aRow == null)
							{
								// A new content row starts at order 0.0 and is placed directly
								// under the root.
								aRow = new TLinkbaseContentRow(this, aSchema, 0.0);
								Root.AddChild(aRow);
							}
							// Runs even when the row already existed, so contents with the same
							// role definition in several schemas add to one row.
							aRow.Load(aLinkbaseContent);
							aRow.AddLostChilds();
						}
					}
				}
			}
			// Sorting runs once, after all contents are loaded.
			SortChildren(new TListSortCompare(Units.XbrlPresentationTreeUnit.CompareOnOrder));
		}
		
		[Browsable(false)]
		public TXbrlTaxonomy Taxonomy
		{
			get
			{
				return this.FTaxonomy;
			}
		}
		
		[Browsable(false)]
		public TPresentationBaseRow CurrentRow
		{
			get
			{
				return this.FCurrentRow;
			}
			set
			{
				this.FCurrentRow = value;
			}
		}
		
		[Browsable(false)]
		public string Language
		{
			get
			{
				return this.FLanguage;
			}
			[param: In]
			set
			{
				this.SetLanguage(value);
			}
		}
		
		[Browsable(false)]
		public TXbrlLinkbaseKind LinkbaseKind
		{
			get
			{
				return this.FLinkbaseKind;
			}
		}
		
		static TXbrlPresentationTree()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlPresentationTreeUnit).TypeHandle);
		}
	}
}
