/*
 * Keeps an ordered list of TSavePos records by wrapping a TObjectList, with append, delete by
 * index, delete-newest, count and read-only indexed access. Dispose frees the inner list once; the
 * Disposed_ flag turns any later Dispose call into a no-op.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using ReportTypesUnit;

namespace AlreVia
{	
	[TUnitNameAttribute("AlreVia")]
	public class TPgBreakPageList : IDisposable
	{	
		internal Borland.Vcl.TObjectList FList;
		
		protected internal bool Disposed_;

		internal int GetCount()
		{
			return FList.Count;
		}
		
		internal TSavePos GetItem(int I)
		{
			return FList.get_Items(I) as TSavePos;
		}
		
        public TPgBreakPageList() : base()
		{
			FList = new Borland.Vcl.TObjectList();
		}
		
		public virtual void Dispose()
		{
			if (Disposed_)
			{
				return;
			}
			FList.Free();
			Disposed_ = true;
		}

		public void Add(TSavePos SavePos)
		{
			FList.Add(SavePos);
		}

		public void Delete(int I)
		{
			FList.Delete(I);
		}

		/// <summary>
		/// Removes the entry appended most recently by Add, which sits at index Count - 1.
		/// </summary>
		public void DeleteLast()
		{
			Delete(this.Count - 1);
		}	
		
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}
		
		[Browsable(false)]
		[System.Runtime.CompilerServices.IndexerName("Items")]
		public TSavePos this[int I]
		{
			get
			{
				return GetItem(I);
			}
		}
	}
}
