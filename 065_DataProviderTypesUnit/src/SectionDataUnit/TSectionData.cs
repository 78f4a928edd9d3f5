/*
 * Holds the provider-id and data pairs recorded for one section, with a flag saying whether a loop
 * iterator was pushed when that section began. Pairs are appended in order and read back by index.
 */
namespace SectionDataUnit
{
	using System;
	using Borland.Delphi;
	using System.ComponentModel;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	using DataUnit;
	public class TSectionData : IDisposable
	{
		internal TObjectList FList;
		internal bool FHasIterator;
		internal TData GetData(int I)
		{
			return FList[I] as TData;
		}

		internal int GetDataCount()
		{
			return FList.Count;
		}

		public TSectionData(bool HasIterator)
		{
			FList = new TObjectList();
			FHasIterator = HasIterator;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated Dispose calls free the list only once.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}

		public void Add(string ProviderId, string Data)
		{
			FList.Add(new TData(ProviderId, Data));
		}


		[Browsable(false)]
		public bool HasIterator
		{
			get
			{
				return this.FHasIterator;
			}
		}


		[Browsable(false), IndexerName("DataList")]
		public TData this[int I]
		{
			get
			{
				return GetData(I);
			}
		}


		[Browsable(false)]
		public int DataCount
		{
			get
			{
				return GetDataCount();
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}
		protected internal bool Disposed_;
	}
}
