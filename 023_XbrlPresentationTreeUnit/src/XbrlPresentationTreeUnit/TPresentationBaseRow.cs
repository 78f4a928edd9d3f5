/*
 * Base node of a presentation tree built on the row framework. It holds a caption, an expanded
 * flag, a sort order and the arc to its parent, and offers recursive walks down the tree (element
 * search, AddLostChilds) and up it (nearest presentation-row ancestor). Subclasses supply the
 * caption through UpdateCaption and a description through GetInfo, both of which do nothing here.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;
using XbrlArcUnit;
using XbrlElementUnit;

namespace XbrlPresentationTreeUnit
{
	[TUnitName("XbrlPresentationTreeUnit")]
	public class TPresentationBaseRow : TRow
	{
		internal string FCaption;
		
		internal bool FExpanded;
		
		internal double FOrder;
		
		internal TXbrlArc FArcToParent;
		
		/// <summary>
		/// Depth-first search. CheckSelf tests this row only at the top call; recursive calls pass
		/// false because each child has already been tested directly. The first hit ends the loop,
		/// so earlier children win, and every child is cast to TPresentationBaseRow.
		/// </summary>
		internal TPresentationRow FindElementRow([In] TXbrlElement aElement, [DefaultParameterValue(false)] bool CheckSelf)
		{
			TPresentationBaseRow C = null;
			int I = 0;
			TPresentationRow result;
			if ((CheckSelf) && (this is TPresentationRow) && (object.Equals(((TPresentationRow)this).Element, aElement)))
			{
				result = ((TPresentationRow)(this));
			}
			else
			{
				result = null;
			}
			for (I = 0; (result == null) && (I < ChildCount); I++)
			{
				C = ((TPresentationBaseRow)(get_Children(I)));
				if ((C is TPresentationRow) && (object.Equals(((TPresentationRow)C).Element, aElement)))
				{
					result = ((TPresentationRow)(C));
				}
				else
				{
					result = C.FindElementRow(aElement, false);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Adds nothing when there is no arc to the parent, and leaves out the TargetRoleRef line
		/// when it is empty.
		/// </summary>
		internal void GetArcInfo(TStringList StrList)
		{
			if (FArcToParent != null)
			{
				StrList.Add("Arc data:");
				if (!string.IsNullOrEmpty(FArcToParent.TargetRoleRef))
				{
					StrList.Add("  TargetRoleRef:" + FArcToParent.TargetRoleRef);
				}
				FArcToParent.GetValuesInfo(StrList);
			}
		}

		protected internal virtual void UpdateCaption()
		{
		}
		
		/// <summary>
		/// Here it only passes the call to each child, with the child count read once before the
		/// loop.
		/// </summary>
		protected internal virtual void AddLostChilds()
		{
			int Count = ChildCount;
			for (int I = 0; I < Count; I++)
			{
				((TPresentationBaseRow)(get_Children(I))).AddLostChilds();
			}
		}
		
		/// <summary>
		/// Skips parents of other row types and returns null when the root is passed without
		/// finding one.
		/// </summary>
		public TPresentationRow GetParentPresentationRow()
		{
			TPresentationRow result;
			if (Parent is TPresentationRow)
			{
				result = ((TPresentationRow)Parent);
			}
			else if (Parent != null)
			{
				result = ((TPresentationBaseRow)Parent).GetParentPresentationRow();
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		public virtual string GetInfo()
		{
			return "";
		}
		
		[Browsable(false)]
		public string Caption
		{
			get
			{
				return this.FCaption;
			}
		}
		
		[Browsable(false)]
		public bool Expanded
		{
			get
			{
				return this.FExpanded;
			}
			set
			{
				this.FExpanded = value;
			}
		}
		
		[Browsable(false)]
		public double Order
		{
			get
			{
				return this.FOrder;
			}
		}
		
		[Browsable(false)]
		public TXbrlArc ArcToParent
		{
			get
			{
				return this.FArcToParent;
			}
		}
		
		static TPresentationBaseRow()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlPresentationTreeUnit).TypeHandle);
		}
		
		public TPresentationBaseRow(TRowManager aRowManager)
		: base(aRowManager)
		{
		}
	}
}
